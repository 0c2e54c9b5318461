/*
 * Exports the mail documents of a Notes view to separate .eml, .msg, .html or .pdf files, to one
 * .mbox file, or through AddMail when no output folder is given. Reading and writing both happen
 * inside export, once per view row. The message body comes from the document's MIME tree, from a
 * DXL export of the Body item, or from the item's plain text. The header fields and attachments
 * come from a second read of the same row. Each message is first written as an .eml through
 * saveaspose and then turned into the target format. Shared form state (database, dxlExporter,
 * outputFormat, tempPath, isCancelled, the date pickers and the progress controls) must be set
 * before export runs.
 */
namespace PelmeVan
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.IO.Compression;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.Text.RegularExpressions;
    using System.Xml.Linq;


    using MRG.Controls.UI;
    using Aspose.Email;
    using Aspose.Email.Mapi;
    using Aspose.Email.Storage.Mbox;
    using Domino;
    using Microsoft.Win32;

    using System.Security.Cryptography;
    using System.ComponentModel.Design;
    using System.Security.Authentication;
    using LumiSoft.Net.Mime;



    public partial class SaveData : Form
    {

        /// <summary>
        /// Gets a document's Body as text by running it through DXL. The Body item is copied onto a
        /// new temporary document in database, that document is exported with dxlExporter, and the
        /// output is parsed with DXLConverter. The value of the first parsed entry whose key is
        /// "Body" is returned. The result is "" when dxlExporter or database is null, when no Body
        /// entry is parsed, or when any step throws.
        /// </summary>
        public String extactDXLBody(NotesDocument doc)
        {
            // An empty result leaves export's HTML body empty. The message is then treated as
            // plain text, and in the DXL path no plain text is set.
            String returnStr = "";
            try
            {
                if (dxlExporter != null && database!=null)

                {
                    // The temporary document holds only the copied Body item, so the exported DXL
                    // describes just that field and no other field of the source document.
                    NotesDocument tempDoc = database.CreateDocument();
                    tempDoc.CopyItem(doc.GetFirstItem("Body"), "Body");
                    String dxl = dxlExporter.Export(tempDoc);
                    // Removes every character reference for the Unicode line separator before the
                    // DXL is split into lines.
                    dxl = dxl.Replace("&#x2028;", "");
                    // Splitting on LF alone hands the converter one DXL line per array element.
                    // Any CR stays at the end of its line.
                    String[] lines = dxl.Split('\n');

                    DXLConverter dxlConverter = new DXLConverter();
                    dxlfiledataobject dataobj =  dxlConverter.dxltoobjectconverter(lines);

                    try
                    {
                        // Deletes the temporary document once the DXL text is in memory. A failure
                        // here is ignored so the parsed body can still be returned.
                        tempDoc.Remove(true);
                    }
                    catch
                    {
                        
                    }
                    if (dataobj!=null && dataobj.dxldata!=null)
{
                    // Entries are scanned in parsed order. The break keeps the first "Body" value
                    // even if the converter yields more than one.
                    foreach (NodeDataValue itemValue in dataobj.dxldata)

                    {
                        if (itemValue.Key == "Body")
                        {
                            returnStr = itemValue.Value;
                            break;
                            
                        }
                    }
                }
                }

            }
            catch
            {

            }

            return returnStr;
        }
        

        /// <summary>
        /// Returns true only when file resolves to a path with a non-empty file name whose parent
        /// folder is exactly folder, compared without case. For example, folder "C:\T\7" and file
        /// "C:\T\7\a.pdf" give true. File "C:\T\7\.." resolves to "C:\T", whose parent is "C:\", so
        /// it gives false. A file path ending in a separator has an empty file name and also gives
        /// false.
        /// </summary>
        private static bool IsFileDirectlyInFolder(string folder, string file)
        {
            string fullFile = Path.GetFullPath(file);
            // Trailing separators are trimmed because GetDirectoryName returns the parent without
            // one, so "C:\T\7\" must become "C:\T\7" before the comparison.
            string fullFolder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            return Path.GetFileName(fullFile).Length > 0
                && string.Equals(Path.GetDirectoryName(fullFile), fullFolder, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Converts every entry of the named view to the format held in outputFormat and writes the
        /// output under prePath. Each row is wrapped in its own try/catch, so one bad message is
        /// shown and skipped, and the loop moves on.
        /// </summary>
        private void export(string ViewName,string prePath)
        {


            // The body kind for saveaspose. Each row resets it to ".html" or ".eml", depending on
            // whether an HTML body was found.
            string fileType = ".html";


            // The number of view rows to process. It is set below from the entry count and the
            // target software.
            int maxCount = 0;
            // Stays null unless the output is .mbox with a folder. Only the .mbox-to-file branch
            // and the final Dispose use it.
            MboxrdStorageWriter mbsw = null;



            // One PDF creator is shared by every row. It is used only when outputFormat is ".pdf"
            // and works in the system temp folder.
            PDFCreator pdfCreator = new PDFCreator();
            pdfCreator.tempPath = System.IO.Path.GetTempPath();
            try
            {

                if (database != null)
                {                  
                    // The view is looked up by name in the open database. The loop below reads all
                    // of its entries, not only those the user can see.
                    NotesView notesView = database.GetView(ViewName);
                    // This list is replaced with a fresh one for each row once that row's document
                    // has been read for headers.
                    List<AttachmentList> emailAttlist = new List<AttachmentList>();


                    NotesViewEntryCollection notesViewCollection = notesView.AllEntries;
                    // The progress bar maximum is the entry count, but never less than 100. With
                    // 40 entries the maximum is 100 and the bar stops at 40 percent; with 250
                    // entries it is 250. The Invoke branch sets it on the UI thread when export
                    // runs on a worker thread.
                    if (treeView1.InvokeRequired)
                    {
                        treeView1.Invoke((MethodInvoker)delegate
                        {
                            if (notesViewCollection.Count > 100)
                            {
                                progressBar1.Maximum = notesViewCollection.Count;
                            }
                            else
                            {
                                progressBar1.Maximum = 100;
                            }
                        });
                    }
                    else
                    {



                        if (notesViewCollection.Count > 100)
                        {
                            progressBar1.Maximum = notesViewCollection.Count;
                        }
                        else
                        {
                            progressBar1.Maximum = 100;
                        }
                    }





                    // When SoftwareAs is "Gmail IMAP", at most the first 30 rows are exported. A
                    // view of 120 entries gives maxCount 30, and a view of 12 gives 12. Every
                    // other target uses all entries.
                    if (SoftwareAs == "Gmail IMAP")
                    {
                        if (notesViewCollection.Count > 30)
                        {
                            maxCount = 30;
                        }
                        else
                        {
                            maxCount = notesViewCollection.Count;
                        }
                    }
                    else
                    {
                        maxCount = notesViewCollection.Count;
                    }

                    // One mbox writer is shared by the whole view, so every message goes into a
                    // single ViewName.mbox file under prePath (PST mode passes none). It is disposed
                    // after the loop.
                    if (outputFormat == ".mbox" && prePath != "")
                    {
                        // For example, prePath "D:\out" and view "Inbox" give "D:\out\Inbox.mbox".
                        string outputPath = prePath + "\\" + ViewName + ".mbox";
                        mbsw = new MboxrdStorageWriter(outputPath, true);
                    }


                    // Notes view entry positions start at 1, so rowCount runs from 1 to maxCount.
                    // The same number also makes file names unique and drives the progress bar.
                    for (int rowCount = 1; rowCount <= maxCount; rowCount++)
                    {
                        try
                        {
                            
                            // Cancellation is checked only at the start of a row. The current
                            // message finishes, and files written for earlier rows are kept.
                            if (isCancelled)
                            {
                                break;
                            }
                            
                            // The per-row buffers. emailbody collects the HTML body and bodyText
                            // the plain body. A body-read failure leaves both empty, and the
                            // message is still written with headers.
                            string filepath = "";
                            
                            String emailbody = "";
                            String strcontentType = "";
                            String bodyParts = "";
                            String bodyText = "";

                            try
                            {
                                // The entry is fetched here for the body and again further down
                                // for the headers. Each read has its own try/catch, so a body that
                                // cannot be read does not lose the subject, addresses or
                                // attachments.
                                NotesViewEntry viewEntry = notesViewCollection.GetNthEntry(rowCount);
                                if (viewEntry != null)
                                {
                                    NotesDocument notesDoc = viewEntry.Document;
                                    NotesItem emailItem = notesDoc.GetFirstItem("Body");
                                    String emailBody1 = "";
                                    if (emailItem != null)
                                    {
                                        // The MIME entity is null when Body is not stored as MIME.
                                        // Such bodies go to the DXL-or-text branch below.
                                        NotesMIMEEntity entmime = emailItem.GetMIMEEntity();
                                        if (entmime != null)
                                        {
                                            // For a multipart body (Notes gives the bare type), the
                                            // text of every html part is joined into the HTML body
                                            // and every plain part into the text body, at any depth
                                            // the walk reaches; base64 parts are decoded first.
                                            if (entmime.ContentType.ToLower().ToString() == "multipart")
                                            {
                                                NotesMIMEEntity childEntity = null;
                                                NotesMIMEEntity nextChild = null;


                                                // Depth-first walk: go to the first child, else to
                                                // the next sibling, else to the parent's next
                                                // sibling. For a mixed body holding an alternative
                                                // part (plain, html) and then an attachment, the
                                                // walk visits alternative, plain, html and then the
                                                // attachment. It climbs only one level per step, so
                                                // it ends when that parent has no next sibling.
                                                for (childEntity = entmime.GetFirstChildEntity(); childEntity != null; childEntity = nextChild)
                                                {
                                                    // Quoted-printable parts are decoded with
                                                    // decodequotedprintable. Other parts are decoded
                                                    // with DecodeFrom64 when their encoding is base64
                                                    // and are otherwise used as they are.
                                                    if (childEntity.Encoding.ToString() == "quoted-printable")
                                                    {
                                                        if (childEntity.ContentSubType.ToLower().ToString() == "html")
                                                        {
                                                            strcontentType = childEntity.ContentAsText;
                                                            strcontentType = decodequotedprintable(strcontentType);
                                                            // LF is turned into CRLF, and then each CRLF
                                                            // followed by Environment.NewLine is removed. For
                                                            // LF-only text, "a\n\nb" becomes "a\r\n\r\nb" and
                                                            // then "ab", so blank lines disappear from the HTML.
                                                            strcontentType = strcontentType.Replace("\n", "\r\n");
                                                            strcontentType = strcontentType.Replace("\r\n" + Environment.NewLine, "");
                                                            emailBody1 += strcontentType;

                                                        }
                                                        else if (childEntity.ContentSubType.ToLower().ToString() == "plain")
                                                        {
                                                            strcontentType = childEntity.ContentAsText;
                                                            // Plain parts are added to the text body without
                                                            // line-ending changes. If a message has both kinds,
                                                            // the HTML body later takes priority over this text.
                                                            bodyParts += decodequotedprintable(strcontentType);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (childEntity.ContentSubType.ToLower().ToString() == "html")
                                                        {
                                                            strcontentType = childEntity.Encoding.ToString() == "base64" ? DecodeFrom64(childEntity.ContentAsText) : childEntity.ContentAsText;
                                                            strcontentType = strcontentType.Replace("\n", "\r\n");
                                                            strcontentType = strcontentType.Replace("\r\n" + Environment.NewLine, "");
                                                            emailBody1 += strcontentType;

                                                        }
                                                        else if (childEntity.ContentSubType.ToLower().ToString() == "plain")
                                                        {
                                                            bodyParts += childEntity.Encoding.ToString() == "base64" ? DecodeFrom64(childEntity.ContentAsText) : childEntity.ContentAsText;
                                                        }
                                                    }

                                                    // The next node is chosen after the current one is
                                                    // read, so a container part (which is neither html
                                                    // nor plain) adds nothing but still leads the walk
                                                    // into its children.
                                                    nextChild = childEntity.GetFirstChildEntity();
                                                    if (nextChild == null)
                                                    {
                                                        nextChild = childEntity.GetNextSibling();
                                                        if (nextChild == null)
                                                        {
                                                            nextChild = childEntity.GetParentEntity();
                                                            if (nextChild != null)
                                                            {
                                                                nextChild = nextChild.GetNextSibling();
                                                            }
                                                        }
                                                    }



                                                }
                                            }
                                            else
                                            {
                                                // A single-part body follows the same decoding
                                                // choice by encoding. It is read only once, so at
                                                // most one html or plain value is set.
                                                if (entmime.Encoding.ToString() == "quoted-printable")
                                                {
                                                    try
                                                    {
                                                        if (entmime.ContentSubType.ToLower().ToString() == "html")
                                                        {
                                                            strcontentType = entmime.ContentAsText;
                                                            strcontentType = decodequotedprintable(strcontentType);
                                                            strcontentType = strcontentType.Replace("\n", "\r\n");
                                                            // This single-part cleanup removes "\n\r\n" instead.
                                                            // For LF-only text, "a\n\nb" becomes "a\r\n\r\nb"
                                                            // and then "a\rb".
                                                            strcontentType = strcontentType.Replace("\n\r\n", "");
                                                            emailBody1 += strcontentType;

                                                        }
                                                        else if (entmime.ContentSubType.ToLower().ToString() == "plain")
                                                        {
                                                            strcontentType = entmime.ContentAsText;
                                                            bodyParts += decodequotedprintable(strcontentType);
                                                        }
                                                    }
                                                    catch (Exception)
                                                    {

                                                    }

                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        if (entmime.ContentSubType.ToLower().ToString() == "html")
                                                        {
                                                            // A non-quoted-printable single html part is
                                                            // assigned as it is, with no base64 check, unlike
                                                            // the children of a multipart body.
                                                            emailBody1 = entmime.ContentAsText;

                                                        }
                                                        else if (entmime.ContentSubType.ToLower().ToString() == "plain")
                                                        {
                                                            bodyParts += entmime.ContentAsText;
                                                        }
                                                    }
                                                    catch (Exception)
                                                    {

                                                    }
                                                }
                                                // A part that is neither html nor plain gives no
                                                // body, so the item's text is used instead.
                                                if (emailBody1 == "" && bodyParts == "")
                                                {
                                                    emailBody1 = emailItem.Text;
                                                }
                                            }
                                        }
                                        else
                                        {

                                            

                                            try
                                            {

                                                // Bodies without MIME are read either through the
                                                // DXL export or as the item's text, which then
                                                // becomes the plain body.
                                                if (extactBodyByDXL == true)
                                                {
                                                    // extactBodyByDXL selects the DXL route, which fills
                                                    // only the HTML body. Otherwise the item's text
                                                    // fills only the plain body, and the message is
                                                    // later written as ".eml" text.
                                                    emailBody1 = extactDXLBody(notesDoc);
                                                }
                                                else
                                                {
                                                    bodyParts = emailItem.Text;
                                                }

                                            }
                                            catch
                                            {

                                            }
                                        }

                                        // The local results are copied out only when the Body item
                                        // exists. A document without Body keeps both buffers
                                        // empty.
                                        emailbody = emailBody1;
                                        bodyText = bodyParts;




                                    }
                                }
                                viewEntry = null;


                            }
                            catch (Exception)
                            {
                            }

                            // Second read of the same position, this time for header fields and
                            // attachments. If the entry is null, every field stays "" and obj
                            // stays null.
                            NotesViewEntry viewEntrys = notesViewCollection.GetNthEntry(rowCount);

                            String subject = "";
                            String blindCopyTo = "";
                            String copyTo = "";
                            String senderEmailAddress = "";
                            String sendTo = "";
                            String receivemlItem = "";
                            object obj=null;
                            if (viewEntrys != null)
                            {
                                
                                try
                                {
                                    NotesDocument notesDoc = viewEntrys.Document;
                                    // Each item value goes through replaceNull before use. The
                                    // addresses are kept as Notes returns them, apart from the
                                    // From cleanup below.
                                    subject = replaceNull(notesDoc.GetItemValue("Subject"));
                                    sendTo = replaceNull(notesDoc.GetItemValue("SendTo"));
                                    copyTo = replaceNull(notesDoc.GetItemValue("CopyTo"));
                                    blindCopyTo = replaceNull(notesDoc.GetItemValue("BlindCopyTo"));
                                    senderEmailAddress = replaceNull(notesDoc.GetItemValue("From"));
                                    receivemlItem = replaceNull(notesDoc.GetItemValue("DeliveredDate"));
                                    // The received text is kept as an object and passed unchanged
                                    // to saveaspose with the other header fields.
                                    obj = notesDoc.GetReceivedItemText();
                                    try
                                    {
                                        // When From holds HTML sender markup, the address is taken
                                        // from the mailto link and cut at the first &quot;. If the
                                        // pattern does not match, the result is an empty string.
                                        if (senderEmailAddress.Contains("<SPAN class=sendername>"))
                                        {
                                            Regex regex = new Regex(@"<A.*mailto:(.*)\"" \\t");
                                            Match match = regex.Match(senderEmailAddress);
                                            senderEmailAddress = match.Groups[1].ToString();
                                            if (senderEmailAddress.Contains("&quot;"))
                                            {
                                                string[] mails = Regex.Split(senderEmailAddress, "&quot;");
                                                senderEmailAddress =mails[0];
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    // DeliveredDate is used first and PostedDate is the
                                    // fallback. This value is also what the date filter parses.
                                    if (receivemlItem == "" || receivemlItem == null)
                                    {
                                        receivemlItem = replaceNull(notesDoc.GetItemValue("PostedDate"));
                                    }

                                    filepath = "";
                                    // A new list per row, so attachments extracted for one message
                                    // are not attached to the next.
                                    emailAttlist = new List<AttachmentList>();

                                    if (notesDoc.HasEmbedded)
                                    {

                                        // Every item of the document is scanned. Only items named
                                        // "$FILE" are treated as attachments.
                                        object[] items = (object[])notesDoc.Items;
                                        foreach (NotesItem item in items)
                                        {
                                           
                                            if (item.Name.Equals("$FILE"))
                                            {
                                               
                                                object[] AttachInfo = (object[])item.Values;
                                                // The first value of a "$FILE" item is the
                                                // attachment name. It is used both for the output
                                                // file name and to fetch the attachment from the
                                                // document.
                                                string attachmentName = AttachInfo[0].ToString();
                                                // Each row gets its own folder named by string
                                                // concatenation. For example, tempPath "C:\T\x" and
                                                // row 7 give "C:\T\x7". This keeps same-named
                                                // attachments of different messages apart.
                                                string localPath = tempPath + rowCount.ToString();
                                                string outfile = Path.Combine(localPath, Path.GetFileName(attachmentName));
                                                // Names that do not resolve to a file directly
                                                // inside the row folder, such as "..", are skipped
                                                // and never extracted or listed.
                                                if (!IsFileDirectlyInFolder(localPath, outfile))
                                                {
                                                    continue;
                                                }
                                                filepath = filepath + attachmentName + ",";
                                                System.IO.Directory.CreateDirectory(localPath);
                                                AttachmentList objAtt = new AttachmentList();

                                                objAtt.fileName = attachmentName;
                                                objAtt.filepath = outfile;

                                            emailAttlist.Add(objAtt);


                                            // The attachment is written to the row folder, and
                                            // saveaspose later reads it through the path stored in
                                            // objAtt.filepath.
                                            notesDoc.GetAttachment(AttachInfo[0].ToString()).ExtractFile(outfile);
                                            }
                                        }
                                    }
                                }
                                catch (Exception) { }
                            }
                            viewEntrys = null;


                            // A non-empty HTML body makes the row an HTML message. Otherwise the
                            // plain text is sent with fileType ".eml".
                            if (!(string.IsNullOrEmpty(emailbody)))
                            {
                                fileType = ".html";
                                // Strips XML declarations, in raw and escaped form, and escaped
                                // page wrapper tags such as HTML, HEAD, BODY and div. The DXL and
                                // MIME routes can leave these around the real HTML. All LF
                                // characters are removed as well.
                                emailbody = emailbody.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");
                                emailbody = emailbody.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "");
                                emailbody = emailbody.Replace("\n", "");
                                emailbody = emailbody.Replace("<?xml version=\"1.0\" encoding=\"UTF-16\"?>", "");
                                emailbody = emailbody.Replace("&lt;?xml version=&quot;1.0&quot; encoding=&quot;UTF-16&quot;?&gt;", "");
                                emailbody = emailbody.Replace("&lt;?&gt;", "<?");
                                emailbody = emailbody.Replace("&lt;!DOCTYPE&gt;", "");
                                emailbody = emailbody.Replace("&lt;HTML&gt;", "");
                                emailbody = emailbody.Replace("&lt;/HTML&gt;", "");
                                emailbody = emailbody.Replace("&lt;BODY&gt;", "");
                                emailbody = emailbody.Replace("&lt;/BODY&gt;", "");
                                emailbody = emailbody.Replace("&lt;HEAD&gt;", "");
                                emailbody = emailbody.Replace("&lt;/HEAD&gt;", "");
                                emailbody = emailbody.Replace("&lt;div&gt;", "");
                                emailbody = emailbody.Replace("&lt;/div&gt;", "");
                                emailbody = emailbody.Replace("body &amp;gt;", "");
                            }
                            else
                            {
                                // Without HTML, the plain text body is sent instead, and
                                // saveaspose gets ".eml" as the body kind.
                                fileType = ".eml";
                                emailbody = bodyText;
                            }
                            // Messages are exported by default. They are dropped only when the
                            // date filter is on and the parsed date is outside the two picker
                            // values.
                            bool filtersOutEmail = false;

                            if (checkedListBox1.Checked)
                            {
                                try
                                {

                                    // DateTime.Parse uses the current culture. If the date is
                                    // empty or cannot be parsed, the exception is swallowed and
                                    // filtersOutEmail stays false, so the message is exported.
                                    DateTime tempReceiveDate = DateTime.Parse(receivemlItem);
                                    if (isWithinRange(tempReceiveDate, dateTimePicker1.Value, dateTimePicker2.Value))
                                    {

                                        filtersOutEmail = false;

                                    }
                                    else
                                    {
                                        filtersOutEmail = true;
                                    }

                                }
                                catch
                                {
                                }
                            }

                            if (filtersOutEmail == false) // Use Filter
                            {

                                

                                    if (outputFormat == ".mbox" && prePath == "")
                                    {
                                        // In PST mode (no prePath) every message goes into the
                                        // current storage folder through the same temp file,
                                        // which is overwritten on each row.
                                        string outfilepath = tempPath + @"\LotusMail.eml";

                                        // saveaspose writes the row's .eml to the shared temp path
                                        // from the collected fields and attachments, and AddMail
                                        // then takes it from that path.
                                        saveaspose(outfilepath, "", emailbody, fileType, emailAttlist, senderEmailAddress, sendTo, copyTo, blindCopyTo, receivemlItem, subject, obj);

                                        AddMail(outfilepath);


                                    }
                                    else if (outputFormat == ".eml")
                                    { 
                                    // Output names are the cleaned subject plus the row number.
                                    // For example, subject "Plan" on row 12 gives "Plan12.eml",
                                    // and two messages with the same subject still get different
                                    // files.
                                    string subject1 = subject;
                                        subject1 = RemoveSpecialCharacters(subject1);
                                    string outfilepath = prePath + @"\" + subject1 + rowCount + ".eml";
                                    // Paths longer than 250 characters fall back to at most the
                                    // first 50 characters of the cleaned subject.
                                    if (outfilepath.Length > 250)
                                    {
                                        outfilepath = prePath + @"\" + subject1.Substring(0, Math.Min(50, subject1.Length)) + rowCount + ".eml";
                                    }
                                        // In .eml mode saveaspose writes straight to the final
                                        // path, with no temp file or MAPI conversion.
                                        saveaspose(outfilepath, "", emailbody, fileType, emailAttlist, senderEmailAddress, sendTo, copyTo, blindCopyTo, receivemlItem, subject, obj);
                                        
                                    }
                                    else if (outputFormat == ".msg" || outputFormat == ".html" || outputFormat == ".eml" || outputFormat == ".pdf")
                                    {
                                        // For the other formats the message goes to a temp .eml
                                        // first and is then parsed twice. LumiSoft's Mime gives
                                        // headers, attachments and body, and Aspose's MailMessage
                                        // becomes the MapiMessage that is saved.
                                        string tempfile = tempPath + @"\LotusMail.eml";
                                    saveaspose(tempfile, "", emailbody, fileType, emailAttlist, senderEmailAddress, sendTo, copyTo, blindCopyTo, receivemlItem, subject, obj);
                                    string subject1 = subject;
                                        subject1 = RemoveSpecialCharacters(subject1);
                                    // Same naming rule as the .eml branch: cleaned subject plus
                                    // row number plus the target extension, cut to 50 subject
                                    // characters when the path passes 250.
                                    string outfilepath = prePath + @"\" + subject1 + rowCount + outputFormat;
                                        if (outfilepath.Length > 250)
                                        {
                                            outfilepath = prePath + @"\" + subject1.Substring(0, Math.Min(50, subject1.Length)) + rowCount + outputFormat;
                                        }
                                        try
                                        {


                                            Mime mimeMessage = Mime.Parse(tempfile);
                                            MimeEntity[] mimeEntity = mimeMessage.MimeEntities;

                                            MailMessage tempmessage = MailMessage.Load(tempfile);
                                            MapiMessage msg = MapiMessage.FromMailMessage(tempmessage, MapiConversionOptions.UnicodeFormat);

                                            if (mimeEntity != null)
                                            {
                                                // try to add header
                                                try
                                                {
                                                    // GetMessageHeader copies header data from the
                                                    // parsed MIME onto msg. The subject is replaced with
                                                    // the parsed one, and that subject is what the
                                                    // progress label shows.
                                                    GetMessageHeader(mimeMessage, msg);
                                                    subject = mimeMessage.MainEntity.Subject;
                                                    msg.SetMessageFlags(MapiMessageFlags.MSGFLAG_READ);
                                                    // The converted attachments are removed, as they
                                                    // are added again from the Mime parse below.
                                                    foreach (MapiAttachment att in new List<MapiAttachment>(msg.Attachments))
                                                    {
                                                        msg.Attachments.Remove(att);
                                                    }
                                                }
                                                catch
                                                { }
                                                // Every attachment with a Content-Disposition file
                                                // name is added again. Decoded Data is tried first
                                                // and DataEncoded is the fallback. Nameless
                                                // attachments are skipped, and a failure of both
                                                // attempts drops only that attachment.
                                                int no_AttachList = mimeMessage.Attachments.Length;

                                                for (int intAttachList = 0; intAttachList < no_AttachList; intAttachList++)
                                                {
                                                    if (mimeMessage.Attachments[intAttachList].ContentDisposition_FileName != null)
                                                    {
                                                        try
                                                        {
                                                            msg.Attachments.Add(mimeMessage.Attachments[intAttachList].ContentDisposition_FileName, mimeMessage.Attachments[intAttachList].Data);
                                                        }
                                                        catch
                                                        {
                                                            try
                                                            {
                                                                msg.Attachments.Add(mimeMessage.Attachments[intAttachList].ContentDisposition_FileName, mimeMessage.Attachments[intAttachList].DataEncoded);
                                                            }
                                                            catch
                                                            { }
                                                        }
                                                    }

                                                }

                                                try
                                            {
                                                // HTML body is used first, then plain text (as HTML
                                                // when it holds "<HTML"), then the raw data of each
                                                // MIME entity. In that last case, the first entity
                                                // with data and no file name becomes the body.
                                                if (mimeMessage.BodyHtml != null)
                                                {
                                                    msg.SetBodyContent(mimeMessage.BodyHtml, BodyContentType.Html);
                                                }
                                                else if (mimeMessage.BodyText != null)
                                                {
                                                    if (mimeMessage.BodyText.Contains("<HTML"))
                                                    {
                                                        msg.SetBodyContent(mimeMessage.BodyText, BodyContentType.Html);
                                                    }
                                                    else
                                                    {
                                                        msg.SetBodyContent(mimeMessage.BodyText, BodyContentType.PlainText);
                                                    }

                                                }
                                                else
                                                {
                                                    int noMime = mimeMessage.MimeEntities.Length;
                                                    if (noMime > 0)
                                                    {
                                                        for (int iLoop = 0; iLoop < noMime; iLoop++)
                                                        {
                                                            MimeEntity entityTemp = mimeMessage.MimeEntities[iLoop];
                                                            if (entityTemp.Data != null && entityTemp.ContentDisposition_FileName == null)
                                                            {
                                                                byte[] abData = entityTemp.Data;
                                                                msg.SetBodyContent(BytesToString(abData), BodyContentType.PlainText);
                                                                break;
                                                            }
                                                        }

                                                    }
                                                }
                                                }
                                                catch
                                                {
                                                }
                                            }

                                            if (outputFormat == ".msg")
                                            {
                                                // The save type follows outputFormat. PDF goes
                                                // through PDFCreator from the MAPI message instead
                                                // of msg.Save.
                                                msg.Save(outfilepath, Aspose.Email.SaveOptions.CreateSaveOptions(MailMessageSaveType.OutlookMessageFormat));
                                            }
                                            else if (outputFormat == ".html")
                                            {
                                                msg.Save(outfilepath, Aspose.Email.SaveOptions.CreateSaveOptions(MailMessageSaveType.HtmlFormat));

                                            }
                                            else if (outputFormat == ".pdf")
                                            {
                                                pdfCreator.CreatePDFFromHTMLFile(msg, outfilepath);
                                            }
                                            else if (outputFormat == ".eml")
                                            {
                                                msg.Save(outfilepath, Aspose.Email.SaveOptions.CreateSaveOptions(MailMessageSaveType.OutlookMessageFormat));
                                            }

                                        }
                                        catch
                                        {
                                            // The rethrow reaches the row-level catch, which shows
                                            // the error and moves on to the next row. The temp
                                            // .eml stays in place and is overwritten by the next
                                            // row.
                                            throw;
                                        }

                                    }
                                    else if (outputFormat == ".mbox")
                                    {
                                        try
                                        {
                                        // In .mbox-to-file mode each row gets its own temp .eml in
                                        // tempPath, named by the same subject rule. It is loaded,
                                        // appended to the shared writer and then deleted.
                                        string subject1 = subject;
                                        subject1 = RemoveSpecialCharacters(subject1);
                                            string tempfile = tempPath + @"\" + subject1 + rowCount + ".eml";
                                            if (tempfile.Length > 250)
                                            {
                                                tempfile = tempPath + @"\" + subject1.Substring(0, Math.Min(50, subject1.Length)) + rowCount + ".eml";
                                            }
                                            saveaspose(tempfile, "", emailbody, fileType, emailAttlist, senderEmailAddress, sendTo, copyTo, blindCopyTo, receivemlItem, subject, obj);


                                        MailMessage tempmessage = MailMessage.Load(tempfile);
                                            // Messages are appended in row order, so the .mbox
                                            // file keeps the view order of exported rows. Filtered
                                            // rows leave no gap.
                                            mbsw.WriteMessage(tempmessage);
                                            System.IO.File.Delete(tempfile);
                                        }
                                        catch
                                        {
                                            throw;
                                        }
                                    }

                               

                            }

                            // Progress is reported for every processed row, including rows skipped
                            // by the date filter. The value never passes the maximum, because the
                            // maximum is at least maxCount.
                            if (treeView1.InvokeRequired)
                            {
                                treeView1.Invoke((MethodInvoker)delegate
                                {
                                    label2.Text = "Converting Email " + rowCount.ToString() + "  -> " + subject;
                                    progressBar1.Value = rowCount;
                                });
                            }
                            else
                            {
                                label2.Text = "Converting Email " + rowCount.ToString() + "  -> " + subject;
                                progressBar1.Value = rowCount;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Invoke runs synchronously, so the worker waits until the user closes
                            // the message box before it starts the next row.
                            treeView1.Invoke((MethodInvoker)delegate { MessageBox.Show(ex.Message); });
                        }

                    }


                    if (outputFormat == ".mbox")
                    {
                        try
                        {
                            // Disposing the writer finishes the .mbox file. When no writer was
                            // created, the resulting exception is ignored.
                            mbsw.Dispose();
                        }
                        catch
                        {
                        }

                    }

                }
            }
            catch (Exception)
            {
                // Errors outside the row loop, such as a failed view lookup, are passed to the
                // caller unchanged.
                throw;
            }
        }
    }
}
