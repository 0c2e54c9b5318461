/*
 * Converts XML nodes and encoded values into plain text or simple tag markup. ConvertNodeText is
 * the main path: it walks a node's children recursively and builds one string. It maps each
 * element name to a rule, and hands textdisplay children to ConvertTable, which rebuilds a table
 * tag from the node's attributes and sections. The other methods are independent: they clean up a
 * string passed by reference, decode Base64 to text or bytes, or pack a key, value and type into a
 * PelmeVan.NodeDataValue. Nothing is shared between calls, because every result is built in local
 * strings.
 */
using System;
using System.Net.Security;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using Microsoft.Win32;
using System.Xml;
using System.Security.Cryptography;
using System.Text;
namespace NsfConverter
{
    internal partial class DxlHelper
    {
        /// <summary>
        /// Rewrites sVal in place; a null or empty value is left as it is. Any exception is
        /// swallowed, and sVal keeps whatever replacements were made before the failure. For
        /// example, a null m_list throws only after the character replacements, so the value comes
        /// back with spaces but untrimmed.
        /// </summary>
        private static void CleanValue(ref string sVal, List<string> m_list, string s_Replace, string s_Remember)
        {
            try
            {
                if (!string.IsNullOrEmpty(sVal))
                {
                    // Each listed control character and punctuation mark becomes a space rather
                    // than being removed, so the words on either side stay apart until the final
                    // Trim.
                    sVal = sVal.Replace('\b', ' ');
                    sVal = sVal.Replace('\0', ' ');
                    sVal = sVal.Replace('\t', ' ');
                    sVal = sVal.Replace('\r', ' ');
                    sVal = sVal.Replace('\a', ' ');
                    sVal = sVal.Replace('\v', ' ');
                    sVal = sVal.Replace('\x0002', ' ');
                    sVal = sVal.Replace('\x002F', ' ');
                    sVal = sVal.Replace('\x0003', ' ');
                    sVal = sVal.Replace('(', ' ');
                    sVal = sVal.Replace(')', ' ');
                    sVal = sVal.Replace('\x0014', ' ');
                    sVal = sVal.Replace('\x001b', ' ');
                    sVal = sVal.Replace('\x0010', ' ');
                    sVal = sVal.Replace('\x0012', ' ');
                    sVal = sVal.Replace('\x0015', ' ');
                    sVal = sVal.Replace('\x0019', ' ');
                    sVal = sVal.Replace('\x0004', ' ');
                    sVal = sVal.Replace('\x0011', ' ');
                    sVal = sVal.Replace('\x0016', ' ');
                    sVal = sVal.Replace('\x000f', ' ');
                    sVal = sVal.Replace('\x0019', ' ');
                    sVal = sVal.Replace('\x000e', ' ');
                    sVal = sVal.Replace('\x0012', ' ');
                    sVal = sVal.Replace('\x0013', ' ');
                    // Replaces every listed substring with s_Replace, except an entry equal to
                    // s_Remember or to "n". Entries are applied in list order, so an earlier
                    // replacement can create or destroy a match for a later entry.
                    if (m_list.Count > 0)
                    {
                        for (int i = 0; i < m_list.Count; i++)
                        {
                            // A null entry makes Replace throw ArgumentNullException and an empty
                            // entry makes it throw ArgumentException; catching here skips only
                            // that entry and lets the loop go on.
                            try
                            {
                                if (m_list[i] != s_Remember && m_list[i] != "n")
                                {
                                    sVal = sVal.Replace(m_list[i], s_Replace);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    // Trimming runs last, so leading or trailing spaces made by the replacements
                    // above are removed too.
                    sVal = sVal.Trim();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Decodes Base64 into UTF-8 text. Input that is not valid Base64 throws FormatException
        /// from Convert.FromBase64String, and a null argument fails at the first Replace; neither
        /// is caught here.
        /// </summary>
        public string DecodeBase64Text(string val)
        {
            // Convert.FromBase64String skips whitespace, so turning line breaks into spaces keeps
            // wrapped Base64 decodable.
            val = val.Replace('\n', ' ');
            byte[] encodedDataAsBytes = System.Convert.FromBase64String(val);
            string returnValue = System.Text.Encoding.UTF8.GetString(encodedDataAsBytes);
            // NUL characters in the decoded text become spaces, so the string holds no embedded
            // terminators when it is passed on.
            returnValue = returnValue.Replace('\0', ' ');
            return returnValue;
        }
        /// <summary>
        /// Returns the raw decoded bytes with no text decoding; whitespace is handled by
        /// Convert.FromBase64String itself.
        /// </summary>
        public byte[] DecodeBase64Bytes(string val)
        {
            return System.Convert.FromBase64String(val);
        }
        /// <summary>
        /// Only copies the three arguments into a new PelmeVan.NodeDataValue; no value is checked
        /// or changed.
        /// </summary>
        public PelmeVan.NodeDataValue CreateNodeDataValue(string name, string val, string type)
        {
            PelmeVan.NodeDataValue return_val = new PelmeVan.NodeDataValue();
            return_val.Key = name;
            return_val.Value = val;
            return_val.type = type;
            return return_val;
        }
        /// <summary>
        /// Builds an opening table tag plus its sections as one string. Only id and width
        /// attributes are kept, and values are inserted as they stand. For example, id="t1"
        /// width="100%" border="1" becomes &lt;table id="t1" width="100%" &gt;; a node with no
        /// attributes gives &lt;table &gt;.
        /// </summary>
        public string ConvertTable(System.Xml.XmlNode xml)
        {
            string tableMarkup = "<table ";
            string tableAttributes = "";
            if (xml.Attributes.Count > 0)
            {
                for (int i = 0; i < xml.Attributes.Count; i++)
                {
                    System.Xml.XmlAttribute attribute = xml.Attributes[i];
                    string attributeName = attribute.Name;
                    if (attributeName == "id")
                    {
                        tableAttributes += attribute.Name + "=\"" + attribute.Value + "\" ";
                    }
                    else if (attributeName == "width")
                    {
                        tableAttributes += attribute.Name + "=\"" + attribute.Value + "\" ";
                    }
                }
            }
            tableMarkup += tableAttributes + ">";
            // Each child becomes one output section, in document order; the branch is chosen by
            // the child's element name.
            foreach (System.Xml.XmlNode child in xml.ChildNodes)
            {
                if (child.Name == "tbody")
                {
                    // The section's inner XML is copied as markup. Empty size-3 font, div and font
                    // elements are removed first through TextHelper.ReplaceText and then again
                    // with String.Replace. The StringBuilder gets twice the text length as its
                    // starting capacity.
                    string str = child.InnerXml;
                    str = new NsfConverter.TextHelper().ReplaceText(new StringBuilder(str, str.Length * 2), "<font size=\"3\"/>", "");
                    str = str.Replace("<font size=\"3\"/>", "");
                    str = str.Replace("<div/>", "");
                    str = str.Replace("<font/>", "");
                    tableMarkup += "<tbody>" + str + "</tbody>";
                }
                else if (child.Name == "thead")
                {
                    string str = child.InnerXml;
                    str = new NsfConverter.TextHelper().ReplaceText(new StringBuilder(str, str.Length * 2), "<font size=\"3\"/>", "");
                    str = str.Replace("<font size=\"3\"/>", "");
                    str = str.Replace("<div/>", "");
                    str = str.Replace("<font/>", "");
                    tableMarkup += "<thead>" + str + "</thead>";
                }
                else if (child.Name == "tfoot")
                {
                    string str = child.InnerXml;
                    str = new NsfConverter.TextHelper().ReplaceText(new StringBuilder(str, str.Length * 2), "<font size=\"3\"/>", "");
                    str = str.Replace("<font size=\"3\"/>", "");
                    str = str.Replace("<div/>", "");
                    str = str.Replace("<font/>", "");
                    tableMarkup += "<tfoot>" + str + "</tfoot>";
                }
                else if (child.Name == "col")
                {
                    string str = child.InnerXml;
                    str = new NsfConverter.TextHelper().ReplaceText(new StringBuilder(str, str.Length * 2), "<font size=\"3\"/>", "");
                    str = str.Replace("<font size=\"3\"/>", "");
                    str = str.Replace("<div/>", "");
                    str = str.Replace("<font/>", "");
                    tableMarkup += "<col>" + str + "</col>";
                }
                else if (child.Name == "tr")
                {
                    // For a row, only valign is carried over, and its value is copied as it
                    // stands. The row's inner XML goes through unchanged, without the empty-tag
                    // cleanup used for the other sections.
                    string rowAttributes = "";
                    if (child.Attributes.Count > 0)
                    {
                        for (int i = 0; i < child.Attributes.Count; i++)
                        {
                            System.Xml.XmlAttribute attribute = child.Attributes[i];
                            string attributeName = attribute.Name;
                            if (attributeName == "valign")
                            {
                                rowAttributes = " valign=\"" + attribute.Value + "\"";
                            }
                        }
                    }
                    tableMarkup += "<tr" + rowAttributes + ">" + child.InnerXml + "</tr>";
                }
                else
                {
                    // Any other child, including a text or comment node, is wrapped in a tr
                    // element after the same cleanup. A stray text node between rows therefore
                    // becomes its own row.
                    string str = child.InnerXml;
                    str = new NsfConverter.TextHelper().ReplaceText(new StringBuilder(str, str.Length * 2), "<font size=\"3\"/>", "");
                    str = str.Replace("<font size=\"3\"/>", "");
                    str = str.Replace("<div/>", "");
                    str = str.Replace("<font/>", "");
                    tableMarkup += "<tr>" + str + "</tr>";
                }
            }
            return tableMarkup;
        }
        /// <summary>
        /// Recursively flattens a node's children into one string of text mixed with tag markup.
        /// Each recognised element name has its own rule, and text nodes fall through to the final
        /// branch, which is where the actual characters come from. Child results are built by
        /// calling this method again on the child.
        /// </summary>
        public string ConvertNodeText(XmlNode xmlNode)
        {
            string xmlValue = "";
            // NewLine is set to true and never changed here. As a result, each handled child adds
            // an Environment.NewLine after its own output, except a paragraph with no children,
            // which adds nothing at all.
            bool NewLine = true;//enable new line after some nodes
            foreach (XmlNode child in xmlNode.ChildNodes)
            {
                if (child.Name == "paragraph")
                {
                    // A childless paragraph contributes neither text nor a line break, so it
                    // disappears from the output.
                    if (child.HasChildNodes)
                    {
                        xmlValue += ConvertNodeText(child);
                        if (NewLine)
                        {
                            xmlValue += Environment.NewLine;
                        }
                    }
                }
                else if (child.Name == "char")
                {
                    // For char, span and symbol elements, only a line break is emitted; anything
                    // inside them is dropped.
                    if (NewLine)
                    {
                        xmlValue += Environment.NewLine;
                    }
                }
                else if (child.Name == "span")
                {
                    if (NewLine)
                    {
                        xmlValue += Environment.NewLine;
                    }
                }
                else if (child.Name == "symbol")
                {
                    if (NewLine)
                    {
                        xmlValue += Environment.NewLine;
                    }
                }
                else if (child.Name == "bodytext")
                {
                    // The bodytext content is wrapped in paragraph tags. Without children, the
                    // wrapped value is its plain InnerText, which is empty for an element that has
                    // no children.
                    if (child.HasChildNodes)
                    {
                        xmlValue += "<paragraph>" + ConvertNodeText(child) + "</paragraph>";
                    }
                    else
                    {
                        xmlValue += "<paragraph>" + child.InnerText + "</paragraph>";
                    }
                    if (NewLine)
                    {
                        xmlValue += Environment.NewLine;
                    }
                }
                else if (child.Name == "n")
                {
                    if (child.HasChildNodes)
                    {
                        // If the recursive result is empty, InnerText is used instead. Because
                        // every child kind except a childless paragraph adds at least a line
                        // break, an empty result happens only when all the children are childless
                        // paragraphs.
                        string childText = ConvertNodeText(child);
                        if (string.IsNullOrEmpty(childText))
                        {
                            xmlValue += child.InnerText;
                        }
                        else
                        {
                            xmlValue += childText;
                        }
                    }
                    else
                    {
                        xmlValue += child.InnerText;
                    }
                    if (NewLine)
                    {
                        xmlValue += Environment.NewLine;
                    }
                }
                else if (child.Name == "r")
                {
                    if (child.HasChildNodes)
                    {
                        xmlValue += ConvertNodeText(child);
                    }
                    if (NewLine)
                    {
                        xmlValue += Environment.NewLine;
                    }
                }
                else if (child.Name == "textdisplay")
                {
                    // A textdisplay child is rendered as table markup by ConvertTable, not as
                    // text. A childless one adds only the line break.
                    if (child.HasChildNodes)
                    {
                        xmlValue += ConvertTable(child);
                    }
                    if (NewLine)
                    {
                        xmlValue += Environment.NewLine;
                    }
                }
                else if (child.Name == "richtext")
                {
                    if (child.HasChildNodes)
                    {
                        // An empty recursive result falls back to the raw InnerText without
                        // bodytext tags; otherwise the content is wrapped in bodytext.
                        string childText = ConvertNodeText(child);
                        if (string.IsNullOrEmpty(childText))
                        {
                            xmlValue += child.InnerText;
                        }
                        else
                        {
                            xmlValue += "<bodytext>" + childText + "</bodytext>";
                        }
                    }
                    else
                    {
                        // A childless richtext is wrapped as InnerXml, whereas the blob and
                        // ole2link branches below wrap InnerText. Since a childless element has
                        // empty content, this gives <bodytext></bodytext> either way.
                        xmlValue += "<bodytext>" + child.InnerXml + "</bodytext>";
                    }
                    if (NewLine)
                    {
                        xmlValue += Environment.NewLine;
                    }
                }
                else if (child.Name == "blob")
                {
                    if (child.HasChildNodes)
                    {
                        string childText = ConvertNodeText(child);
                        if (string.IsNullOrEmpty(childText))
                        {
                            xmlValue += child.InnerText;
                        }
                        else
                        {
                            xmlValue += "<bodytext>" + childText + "</bodytext>";
                        }
                    }
                    else
                    {
                        xmlValue += "<bodytext>" + child.InnerText + "</bodytext>";
                    }
                    if (NewLine)
                    {
                        xmlValue += Environment.NewLine;
                    }
                }
                else if (child.Name == "ole2link")
                {
                    if (child.HasChildNodes)
                    {
                        string childText = ConvertNodeText(child);
                        if (string.IsNullOrEmpty(childText))
                        {
                            xmlValue += child.InnerText;
                        }
                        else
                        {
                            xmlValue += "<bodytext>" + childText + "</bodytext>";
                        }
                    }
                    else
                    {
                        xmlValue += "<bodytext>" + child.InnerText + "</bodytext>";
                    }
                    if (NewLine)
                    {
                        xmlValue += Environment.NewLine;
                    }
                }
                else if (child.Name == "bitmap")
                {
                    // Keeps only the href and width attributes of a bitmap, each followed by a
                    // space. For example, href="a.gif" width="10" gives <bitmap href="a.gif"
                    // width="10" >.
                    string bitmapAttributes = "";
                    if (child.Attributes.Count > 0)
                    {
                        for (int i1 = 0; i1 < child.Attributes.Count; i1++)
                        {
                            System.Xml.XmlAttribute attribute = child.Attributes[i1];
                            string attributeName = attribute.Name;
                            if (attributeName == "href")
                            {
                                bitmapAttributes += attribute.Name + "=\"" + attribute.Value + "\" ";
                            }
                            else if (attributeName == "width")
                            {
                                bitmapAttributes += attribute.Name + "=\"" + attribute.Value + "\" ";
                            }
                        }
                    }
                    if (child.HasChildNodes)
                    {
                        xmlValue += "<bitmap " + bitmapAttributes + ">" + ConvertNodeText(child) + "</bitmap>";
                    }
                    else
                    {
                        xmlValue += "<bitmap " + bitmapAttributes + ">" + child.InnerText + "</bitmap>";
                    }
                    if (NewLine)
                    {
                        xmlValue += Environment.NewLine;
                    }
                }
                else
                {
                    // This branch handles every other node, including #text nodes. These have no
                    // children, so their InnerText is appended, followed by a line break. A run of
                    // text split by inline elements therefore ends up on separate lines.
                    if (child.HasChildNodes)
                    {
                        string childText = ConvertNodeText(child);
                        if (string.IsNullOrEmpty(childText))
                        {
                            xmlValue += child.InnerText;
                        }
                        else
                        {
                            xmlValue += childText;
                        }
                    }
                    else
                    {
                        xmlValue += child.InnerText;
                    }
                    if (NewLine)
                    {
                        xmlValue += Environment.NewLine;
                    }
                }
            }
            // Clean up string
            xmlValue = xmlValue.Replace("<char/>", "");
            // Removes paragraph wrappers that hold only a line break. For example, a bodytext
            // whose only child is a char yields <paragraph>, NL, </paragraph>, NL; after the
            // removal, only the trailing NL remains.
            xmlValue = xmlValue.Replace("<paragraph>" + Environment.NewLine + "</paragraph>", "");
            return xmlValue;
        }
    }
}
