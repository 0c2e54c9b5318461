/*
 * Converts DXL text, given as lines, into a dxlfiledataobject and then pulls message bodies, dates
 * and raw bytes out of the results. dxltoobjectconverter joins the lines, parses them as XML and
 * walks the children of the top-level document element. It turns item, file and noteinfo children
 * into NodeDataValue entries, and noteinfo sections marked "$Body" into hex-decoded attachments.
 * extractdxldata then filters those entries by key and rebuilds message bodies, reading the
 * content type and encoding from marker lines. The other methods are standalone string helpers, of
 * which striphtml and ParseHexToByte are called here; the instance holds a delimiter array and one
 * DxlHelper that calls reuse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Text.RegularExpressions;
using MarkupConverter;

namespace PelmeVan
{
    internal partial class DXLConverter
    {
        /// <summary>
        /// Split separator for the line-based steps; the call sites also pass RemoveEmptyEntries,
        /// so "a\n\nb" yields two parts and blank lines never reach later checks.
        /// </summary>
        string[] delimete = new string[] { "\n" };
        /// <summary>
        /// One helper instance is shared by every dxltoobjectconverter call on this object, to
        /// build entries, clean rich text and convert html nodes.
        /// </summary>
        NsfConverter.DxlHelper dxlHelper = new NsfConverter.DxlHelper();

        /// <summary>
        /// Builds the data object in one pass: lines are joined, parsed as XML, and each recognised
        /// element under the top-level document element becomes an entry in nodeDatas or an
        /// attachment. Any exception while parsing or decoding, such as malformed XML or a non-hex
        /// pair in attachment data, is swallowed, and the method then returns null rather than a
        /// partly filled object.
        /// </summary>
        public dxlfiledataobject dxltoobjectconverter(string[] Lines)
        {
            List<NodeDataValue> nodeDatas = new List<NodeDataValue>();
            XmlReaderSettings xns = new XmlReaderSettings();
            xns.ValidationType = ValidationType.DTD;
            xns.ProhibitDtd = false;
            XmlSchema schema = new XmlSchema();
            dxlfiledataobject datao = new dxlfiledataobject();
            List<NodeDataValue> monodedatavalues = new List<NodeDataValue>();
            List<AttachmentFal> msattachments = new List<AttachmentFal>();
            // doctype stays "" if there is no type attribute on the document element and no "note"
            // attribute on a top-level "type" element; datao.doctype is then left as created.
            string doctype = "";
            string rawdx = "";
            StringBuilder sb = new StringBuilder();
            foreach (string Line in Lines)
            {
                string dxllineS = Line;
                // The test is case-insensitive and blanks the whole line, so anything else written
                // on the same line as the DOCTYPE declaration is dropped too; the document is then
                // parsed without its DTD.
                if (dxllineS.ToLower().Contains(@"<!doctype"))
                {
                    dxllineS = "";
                }
                // AppendLine restores a break after each input line, so element text that spans
                // lines keeps its breaks for the later "\n" splits in extractdxldata.
                sb.AppendLine(dxllineS);
            }
            rawdx = sb.ToString();

            try
            {
                XmlDocument xd = new XmlDocument();
                // With no resolver set, LoadXml does not fetch external entities or DTD files that
                // the text refers to.
                xd.XmlResolver = null;
                xd.LoadXml(rawdx);

                // Only top-level nodes are examined here; the XML declaration, comments and
                // whitespace nodes match neither name check and are passed over.
                foreach (XmlNode xn in xd.ChildNodes) // Document 
                {

                    // For the root element, the type attribute sets the document type, and its
                    // direct children are dispatched by element name below; children with other
                    // names are ignored.
                    if (xn.Name == "document") // Message
                    {
                        foreach (XmlAttribute xa in xn.Attributes)
                        {
                            if (xa.Name == "type")
                            {
                                doctype = xa.Value;
                                datao.doctype = doctype;
                            }
                        }
                        if (xn.HasChildNodes)
                        {
                            foreach (XmlNode xw in xn.ChildNodes)
                            {
                                // Three child kinds are recognised: item, file and noteinfo.
                                // Entries are appended in document order, so nodeDatas keeps the
                                // order of the source elements.
                                switch (xw.Name)
                                {
                                    // Inside an item, each value element (text, datetime, number,
                                    // richtext, $$html) contributes only its textlist children.
                                    // The helper gets the fixed kind name as its first argument
                                    // and no item name, so two text items produce entries that
                                    // differ only in their text.
                                    case "item":
                                        if (xw.HasChildNodes)
                                        {
                                            foreach (XmlNode nd in xw.ChildNodes)
                                            {
                                                switch (nd.Name)
                                                {
                                                    case "text":
                                                        if (nd.HasChildNodes)
                                                        {
                                                            foreach (XmlNode xchn in nd.ChildNodes)
                                                            {
                                                                if (xchn.Name == "textlist")
                                                                {
                                                                    nodeDatas.Add(dxlHelper.CreateNodeDataValue("text", xchn.InnerText, xchn.Name));
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    case "datetime":
                                                        if (nd.HasChildNodes)
                                                        {
                                                            foreach (XmlNode xchn in nd.ChildNodes)
                                                            {
                                                                if (xchn.Name == "textlist")
                                                                {
                                                                    nodeDatas.Add(dxlHelper.CreateNodeDataValue("datetime", xchn.InnerText, xchn.Name));
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    case "number":
                                                        if (nd.HasChildNodes)
                                                        {
                                                            foreach (XmlNode xchn in nd.ChildNodes)
                                                            {
                                                                if (xchn.Name == "textlist")
                                                                {
                                                                    nodeDatas.Add(dxlHelper.CreateNodeDataValue("number", xchn.InnerText, xchn.Name));
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    case "richtext":
                                                        if (nd.HasChildNodes)
                                                        {
                                                            foreach (XmlNode xchn in nd.ChildNodes)
                                                            {
                                                                if (xchn.Name == "textlist")
                                                                {
                                                                    nodeDatas.Add(dxlHelper.CreateNodeDataValue("richtext", xchn.InnerText, xchn.Name));
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    case "$$html":
                                                        if (nd.HasChildNodes)
                                                        {
                                                            foreach (XmlNode xchn in nd.ChildNodes)
                                                            {
                                                                if (xchn.Name == "textlist")
                                                                {
                                                                    nodeDatas.Add(dxlHelper.CreateNodeDataValue("$$html", xchn.InnerText, xchn.Name));
                                                                }
                                                            }
                                                        }
                                                        break;
                                                }
                                            }
                                        }
                                        break;
                                    // Each filename child of a file element adds one entry
                                    // carrying the file name text; other children of the file
                                    // element are skipped.
                                    case "file":
                                        if (xw.HasChildNodes)
                                        {
                                            foreach (XmlNode xfn in xw.ChildNodes)
                                            {
                                                if (xfn.Name == "filename")
                                                {
                                                    nodeDatas.Add(dxlHelper.CreateNodeDataValue("filename", xfn.InnerText, xfn.Name));
                                                }
                                            }
                                        }
                                        break;
                                    // A noteinfo is judged by its first attribute only: the value
                                    // "$Body" means attachment data under body/richtext, and any
                                    // other value means field values named after that attribute.
                                    case "noteinfo": // Extract attachments
                                        {
                                            // A noteinfo with no attributes adds nothing at all.
                                            if (xw.Attributes.Count > 0)
                                            {
                                                if (xw.Attributes[0].Value == "$Body")
                                                {
                                                    if (xw.HasChildNodes)
                                                    {
                                                        foreach (XmlNode xmln in xw.ChildNodes)
                                                        {
                                                            if (xmln.Name == "body")
                                                            {
                                                                if (xmln.HasChildNodes)
                                                                {
                                                                    foreach (XmlNode xcn in xmln.ChildNodes)
                                                                    {
                                                                        if (xcn.Name == "richtext")
                                                                        {
                                                                            if (xcn.HasChildNodes)
                                                                            {
                                                                                // An attachment without a filename attribute keeps
                                                                                // "" as its name; when one richtext has several data
                                                                                // children, each becomes its own attachment carrying
                                                                                // the same name.
                                                                                string FILENAME = "";
                                                                                foreach (XmlAttribute xa in xcn.Attributes)
                                                                                {
                                                                                    if (xa.Name == "filename")
                                                                                    {
                                                                                        FILENAME = xa.Value;
                                                                                    }
                                                                                }
                                                                                foreach (XmlNode xcln in xcn.ChildNodes)
                                                                                {
                                                                                    if (xcln.Name == "data")
                                                                                    {
                                                                                        NodeDataValue nde = new NodeDataValue();
                                                                                        string attchdata = xcln.InnerText;
                                                                                        // Line breaks are removed before decoding because
                                                                                        // the hex text may be wrapped over lines; for
                                                                                        // example "4142\r\n43" becomes "414243" and decodes
                                                                                        // to three bytes. A pair such as "zz" would make
                                                                                        // ParseHexToByte throw, and the whole conversion
                                                                                        // would return null.
                                                                                        attchdata = attchdata.Replace("\n", "");
                                                                                        attchdata = attchdata.Replace("\r", "");
                                                                                        byte[] b = ParseHexToByte(attchdata);
                                                                                        nde.Value = attchdata;
                                                                                        AttachmentFal att = new AttachmentFal();
                                                                                        att.filename = FILENAME;
                                                                                        att.filedata = b;
                                                                                        msattachments.Add(att);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    if (xw.HasChildNodes)
                                                    {
                                                        // Each richtext, textlist, datetime or html child
                                                        // adds one entry named by the noteinfo's first
                                                        // attribute, with the child's element name passed as
                                                        // the third argument; other children are skipped.
                                                        foreach (XmlNode fieldNode in xw.ChildNodes)
                                                        {
                                                            if (fieldNode.Name == "richtext")
                                                            {
                                                                string fieldValue = "";
                                                                string fieldName = "";
                                                                // CleanRichText runs first, so the marker and quote
                                                                // removal below act on its output rather than on the
                                                                // raw inner text.
                                                                fieldValue = dxlHelper.CleanRichText(fieldNode.InnerText);
                                                                // The rich text is passed through ReplaceText with
                                                                // this fixed marker and an empty replacement. Then
                                                                // the literal "f20" with its quotes is removed.
                                                                fieldValue = new NsfConverter.TextHelper().ReplaceText(new StringBuilder(fieldValue, fieldValue.Length * 2), "DD365DACACF0A05D6F932F20B375B012", "");
                                                                fieldValue = fieldValue.Replace(@"""f20""", "");
                                                                // Only the first non-empty line of the cleaned rich
                                                                // text is stored, or "" when it has none.
                                                                string[] fieldLines = fieldValue.Split(delimete, StringSplitOptions.RemoveEmptyEntries);
                                                                fieldValue = fieldLines.Length > 0 ? fieldLines[0] : "";
                                                                if (xw.Attributes.Count > 0)
                                                                {
                                                                    fieldName = xw.Attributes[0].Value;
                                                                }
                                                                nodeDatas.Add(dxlHelper.CreateNodeDataValue(fieldName, fieldValue, fieldNode.Name));
                                                            }
                                                            else if (fieldNode.Name == "textlist")
                                                            {
                                                                string fieldValue = "";
                                                                string fieldName = "";
                                                                // textlist values are stored as the raw inner text,
                                                                // with no trimming or splitting; several values
                                                                // inside one textlist therefore arrive joined in a
                                                                // single string.
                                                                fieldValue = fieldNode.InnerText;
                                                                if (xw.Attributes.Count > 0)
                                                                {
                                                                    fieldName = xw.Attributes[0].Value;
                                                                }
                                                                nodeDatas.Add(dxlHelper.CreateNodeDataValue(fieldName, fieldValue, fieldNode.Name));
                                                            }
                                                            else if (fieldNode.Name == "datetime")
                                                            {
                                                                string fieldValue = "";
                                                                string fieldName = "";
                                                                // The date text is kept exactly as written; any
                                                                // normalising is left to cleandate, which is not
                                                                // called here.
                                                                fieldValue = fieldNode.InnerText;
                                                                if (xw.Attributes.Count > 0)
                                                                {
                                                                    fieldName = xw.Attributes[0].Value;
                                                                }
                                                                nodeDatas.Add(dxlHelper.CreateNodeDataValue(fieldName, fieldValue, fieldNode.Name));
                                                            }
                                                            else if (fieldNode.Name == "html")
                                                            {
                                                                string fieldValue = "";
                                                                string fieldName = "";
                                                                // The raw inner XML is kept as a fallback. It is
                                                                // used only when ConvertNodeText yields an empty
                                                                // string.
                                                                fieldValue = fieldNode.InnerXml;
                                                                if (xw.Attributes.Count > 0)
                                                                {
                                                                    fieldName = xw.Attributes[0].Value;
                                                                }
                                                                // Concatenating onto "" turns a null result from
                                                                // ConvertNodeText into "", so the inner-XML fallback
                                                                // is taken in that case as well as for an empty
                                                                // string.
                                                                string msgbody = "";
                                                                msgbody += dxlHelper.ConvertNodeText(fieldNode);
                                                                if (!String.IsNullOrEmpty(msgbody))
                                                                {
                                                                    nodeDatas.Add(dxlHelper.CreateNodeDataValue(fieldName, msgbody, fieldNode.Name));
                                                                }
                                                                else
                                                                {
                                                                    nodeDatas.Add(dxlHelper.CreateNodeDataValue(fieldName, fieldValue, fieldNode.Name));
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            break;
                                        }

                                }
                            }
                        }

                    }
                    else if (xn.Name == "type")
                    {
                        // doctype becomes "note" only when some attribute of a top-level element
                        // named "type" has exactly the value "note"; any other value leaves
                        // doctype unchanged.
                        foreach (XmlAttribute xa in xn.Attributes)
                        {
                            if (xa.Value == "note")
                            {
                                doctype = xa.Value;
                                datao.doctype = doctype;
                            }
                        }
                    }
                }
                // Both lists are attached only after the whole walk succeeds; a document with no
                // "document" element still returns an object, with both lists empty.
                datao.dxldata = nodeDatas;
                datao.Attachments = msattachments;
                return datao;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Flattens a value to one line: every CR and LF is removed without adding a space, every
        /// occurrence of sremove is cut, and the ends are trimmed. For example "Hello\r\nWorld [x]
        /// " with sremove "[x]" gives "HelloWorld". An empty sremove makes string.Replace throw
        /// ArgumentException.
        /// </summary>
        public string SetMessageBody(string innervalue, string sremove)
        {
            innervalue = innervalue.Replace("\n", "");
            innervalue = innervalue.Replace("\r", "");
            innervalue = innervalue.Replace(sremove, "");
            innervalue = innervalue.Trim();
            return innervalue;
        }

        /// <summary>
        /// Collects message bodies from entries whose key contains keyword, compared
        /// case-insensitively. Bodies are built only when keyword is exactly "Body" with that
        /// casing, so any other keyword returns an empty list even when keys match. html-typed
        /// entries give a tag-stripped body as they are; other entries are scanned line by line for
        /// an encoding marker and a contenttype marker, and the lines from the contenttype line
        /// onward form the body.
        /// </summary>
        public List<messageBody> extractdxldata(List<NodeDataValue> nodeDataValues, string keyword)
        {
            string[] delimete = new string[] { "\n" };
        NsfConverter.DxlHelper dxlHelper = new NsfConverter.DxlHelper();
            List<messageBody> messageBodies = new List<messageBody>();
            foreach (NodeDataValue nodeDataValue in nodeDataValues)
            {
                // A null Key or Value throws here or in striphtml, since neither is checked, and
                // the exception is not caught in this method.
                string keys = nodeDataValue.Key.ToLower();
                string value = nodeDataValue.Value;
                value = striphtml(value);
                if (keys.Contains(keyword.ToLower()))
                {
                    if (keyword == "Body")
                    {
                        // The emptiness check uses the unstripped value, so a value made only of
                        // tags still yields a body, with an empty MessageBody.
                        if (nodeDataValue.type == "html")
                        {
                            if (!String.IsNullOrEmpty(nodeDataValue.Value))
                            {
                                if (keys != "subject")
                                {
                                    messageBody messageBodye = new messageBody();
                                    messageBodye.messagetype = "html";
                                    messageBodye.encoding = "";
                                    messageBodye.MessageBody = value;
                                    messageBodies.Add(messageBodye);
                                }
                            }
                        }
                        else
                        {
                            value = striphtml(value);
                            // Lines come from splitting on "\n" with blanks dropped, so a CRLF
                            // source leaves a trailing "\r" on each line, and that "\r" is carried
                            // into the body.
                            string[] bodyLines = value.Split(delimete, StringSplitOptions.RemoveEmptyEntries);
                            StringBuilder bodystring = new StringBuilder();
                            // regionfound is set by the first line containing "contenttype:" and
                            // never reset, so only that line decides messagetype and every later
                            // line belongs to the body.
                            bool regionfound = false;
                            string bodyencoding = "";
                            string messagetype = "";
                            foreach (string line in bodyLines)
                            {
                                string bodyLine = line;
                                // The encoding comes from the first bracketed text on any line
                                // containing "@body", before or after the region starts, and a
                                // later such line overwrites an earlier one. The match runs on the
                                // lowercased line, so "[@Body UTF-8]" gives the group "@body
                                // utf-8", which becomes "utf-8" once the marker is removed and the
                                // text trimmed.
                                if (bodyLine.ToLower().Contains("@body"))
                                {
                                    Regex body = new Regex(@"\[(.*?)\](\r\n){1}");
                                    Match m = body.Match(bodyLine.ToLower());
                                    if (!m.Success)
                                    {
                                        body = new Regex(@"\[(.*?)\]");
                                        // When this fallback runs, the added newline stays on the
                                        // stored line, so an "@body" line inside the region is
                                        // followed by two line breaks in the body.
                                        bodyLine = bodyLine + System.Environment.NewLine;
                                        m = body.Match(bodyLine.ToLower());
                                        if (m.Success)
                                        {
                                            string encod = m.Groups[1].Value;
                                            encod = encod.Replace("@body", "");
                                            if (!String.IsNullOrEmpty(encod))
                                            {
                                                encod = encod.Replace("]\r\n", "");
                                                encod = encod.Trim();
                                                bodyencoding = encod;
                                            }
                                        }
                                    }
                                }
                                if (!regionfound && bodyLine.ToLower().Contains(@"contenttype:"))
                                {
                                    // \d and \w each match one character, so only the first
                                    // character after the colon counts: "contenttype:2" gives "2"
                                    // and "Plain/text", while "contenttype:12" gives "1" and
                                    // "Word". A space right after the colon matches neither
                                    // pattern, so messagetype stays "" yet the region still
                                    // starts.
                                    Regex body = new Regex(@"contenttype:\d");
                                    Match m = body.Match(bodyLine.ToLower());
                                    if (!m.Success)
                                    {
                                        body = new Regex(@"contenttype:\w");
                                        bodyLine = bodyLine + System.Environment.NewLine;
                                        m = body.Match(bodyLine.ToLower());
                                    }
                                    if (m.Success)
                                    {
                                        string ctype = m.Value;
                                        ctype = ctype.Replace("contenttype:", "");
                                        ctype = ctype.Replace("]\r\n", "");
                                        ctype = ctype.Trim();
                                        // Codes 1 to 6 map to fixed type names; any other single
                                        // character, such as "7" or a letter, falls to the last
                                        // branch and marks the entry as an image.
                                        if (ctype == "2")
                                        {
                                            messagetype = "Plain/text";
                                        }
                                        else if (ctype == "1")
                                        {
                                            messagetype = "Word";
                                        }
                                        else if (ctype == "3")
                                        {
                                            messagetype = "datetime";
                                        }
                                        else if (ctype == "6")
                                        {
                                            messagetype = "multipart/mixed";
                                        }
                                        else if (ctype == "4")
                                        {
                                            messagetype = "html";
                                        }
                                        else if (ctype == "5")
                                        {
                                            messagetype = "octet-stream";
                                        }
                                        else if (ctype.ToLower().Contains("/"))
                                        {
                                            messagetype = ctype;
                                        }
                                        else
                                        {
                                            messagetype = "image/(.png|.bmp|.jpeg)";
                                        }
                                        // Once matched, the contenttype line is cleared, so it
                                        // adds only an empty line at the start of the body; an
                                        // unmatched contenttype line is kept as text.
                                        bodyLine = "";
                                    }
                                    regionfound = true;
                                }
                                // The image marker suppresses every body line, so bodystring stays
                                // empty and no messageBody is added for that entry.
                                if (regionfound && messagetype != "image/(.png|.bmp|.jpeg)")
                                {
                                    bodystring.Append(bodyLine + System.Environment.NewLine);
                                }
                                
                            }
                            // Entries with no contenttype line, or with the image marker, add
                            // nothing. Example: the lines "[@body utf-8]", "contenttype:2" and
                            // "Hello" give encoding "utf-8", type "Plain/text", and a body made of
                            // a newline, "Hello" and a newline.
                            if (!String.IsNullOrEmpty(bodystring.ToString()))
                            {
                                messageBody messageBode = new messageBody();
                                messageBode.messagetype = messagetype;
                                messageBode.encoding = bodyencoding;
                                messageBode.MessageBody = bodystring.ToString();
                                messageBodies.Add(messageBode);
                            }
                        }
                    }
                }
            }
            return messageBodies;
        }

        /// <summary>
        /// Normalises a date string to DateTime.ToString() in the current culture, or to "" when it
        /// cannot be read. Strings that are null, empty or at most six characters long are returned
        /// unchanged, without any parsing.
        /// </summary>
        public string cleandate(string sdate)
        {
            if (!String.IsNullOrEmpty(sdate) && sdate.Length > 6)
            {
                DateTime dt = new DateTime();
                try
                {
                    try
                    {
                        // The string is cut at the first 'x' and only the part before it is kept.
                        // Letters of month names and of "am" or "pm" are kept for Parse.
                        string[] removes = new string[] { "x" };
                        // If the string is made only of 'x' characters, the split yields no parts
                        // and indexing throws, so the fallback below sees sdate unchanged; if only
                        // Parse fails, the fallback sees sdate already cut at the first 'x'.
                        sdate = sdate.Split(removes, StringSplitOptions.RemoveEmptyEntries)[0];
                        dt = DateTime.Parse(sdate);
                        sdate = dt.ToString();
                    }
                    catch
                    {
                        // The Chinese path needs both a comma and "下午"; it parses only the text
                        // before the first comma, after the afternoon word has been swapped for
                        // the PM designator.
                        if (sdate.Contains(",") && sdate.Contains("下午"))
                        {
                            string dmonth = "";
                            if (sdate.Contains(","))
                            {
                                dmonth = sdate.Split(new char[] { ',' })[0];
                            }
                            if (dmonth.Contains("下午"))
                            {
                                // "tt" in the format matches the invariant culture's PM designator,
                                // so "2021年03月04日 PM:2:05:09" gives 14:05:09 in any culture.
                                dmonth = dmonth.Replace("下午", "PM");
                            }
                            try
                            {
                                dt = DateTime.ParseExact(dmonth, "yyyy年MM月dd日 tt:h:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                            }
                            catch
                            {
                                // The retry reads only the date before the first space. If both
                                // attempts fail, dt stays at the default DateTime and "" is
                                // returned.
                                if (dmonth.Contains(' '))
                                {
                                    // Example: "2021年03月04日 extra" is cut to "2021年03月04日", which
                                    // parses to 4 March 2021 at midnight.
                                    dmonth = dmonth.Split(new char[] { ' ' })[0];
                                    try
                                    {
                                        dt = DateTime.ParseExact(dmonth, "yyyy年MM月dd日", System.Globalization.CultureInfo.InvariantCulture);
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                            // A default DateTime equals DateTime.MinValue, which is how failure of
                            // both exact parses is detected here.
                            sdate = dt == DateTime.MinValue ? "" : dt.ToString();
                        }
                        else
                        {
                            // Other strings get a second culture-dependent Parse of the same text;
                            // if it throws, the outer catch returns "". On success, ToLocalTime
                            // treats a value of unspecified kind as UTC when converting it.
                            DateTime dtime;
                            dtime = DateTime.Parse(sdate);
                            sdate = dtime.ToLocalTime().ToString();
                        }
                    }
                }
                catch
                {
                    // Any failure that escapes the inner handlers, including the second Parse,
                    // makes the result "".
                    sdate = "";
                }
            }
            return sdate;
        }

        /// <summary>
        /// Characters outside ASCII come back as '?' under the default replacement fallback, so
        /// "café" gives "caf?"; a null text throws ArgumentNullException.
        /// </summary>
        public string ToAscii(string text)
        {
            byte[] utf8Bytes = Encoding.UTF8.GetBytes(text);
            byte[] asciiBytes = Encoding.Convert(Encoding.UTF8, Encoding.ASCII, utf8Bytes);

            return Encoding.ASCII.GetString(asciiBytes);
        }

        /// <summary>
        /// Turns hex text such as "4142" into its bytes; an odd last digit is ignored.
        /// </summary>
        public byte[] ParseHexToByte(string hex)
        {
            // Convert.ToByte with base 16 accepts both cases, so "4a" and "4A" both give 74. A
            // pair such as "zz" throws FormatException, and an empty or one-character string gives
            // an empty array.
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return bytes;
        }

        /// <summary>
        /// Removes every markup tag, keeping the text between them.
        /// </summary>
        public string striphtml(string html)
        {
            // "[^>]*" also matches line breaks, so a tag split over lines is removed. A "<" with
            // no later ">" stays, and entities such as "&amp;" are not decoded; for example
            // "<p>Hi</p>" gives "Hi".
            return Regex.Replace(html, "<[^>]*>", "");
        }
    }
}
