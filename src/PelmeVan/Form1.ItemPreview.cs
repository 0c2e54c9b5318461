/*
 * Shows a preview of the selected item and handles the menu actions beside it. ShowItemPreview
 * clears the attachment list and looks up the stored header by the item's one-based number. It
 * then picks a branch by comparing the item's type string with entries from StringTable. Each
 * branch lists attachments and sets the header labels where it has them. It then builds or cleans
 * an HTML text, writes it to one fixed temp file under tempFolderPath and points webBrowser at
 * that file. The click handlers either open a URL taken from pd or open the modal SaveData dialog,
 * which ForwardClick reuses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Diagnostics;

namespace PelmeVan
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Uses the passed header only for its no field; the data shown comes from
        /// messageHeaders[no - 1]. For example, no = 3 reads the entry at index 2. If header is
        /// null, no is zero or less, or the type matches no branch, only the attachment list is
        /// cleared. In those cases the labels and the browser keep showing the previous item.
        /// </summary>
        private void ShowItemPreview(clsMessageHeader header)
        {
            int rowNumber = 0;
            clsMessageHeader clist;
            string em, strCtype, strBdy, strBdyP;

            // All four locals start empty so the += and + concatenations in the branches begin
            // from a known value, not null.
            em = strCtype = strBdy = strBdyP = "";


            // Clearing is marshalled onto the control's UI thread when this runs from another
            // thread; folderTreeView and attachmentListView live on the same form, so either
            // handle gives the right thread.
            if (folderTreeView.InvokeRequired)
                folderTreeView.Invoke(new MethodInvoker(delegate
                {
                    attachmentListView.Items.Clear();
                }));
            else
                attachmentListView.Items.Clear();

            if (header != null)
            {
                rowNumber = header.no;
                if (rowNumber > 0)
                {
                    // no must map to an existing entry of messageHeaders; a value past its end
                    // makes the indexer throw before any branch runs.
                    clist = messageHeaders[rowNumber - 1];
                    strCtype = clist.szTYPE;
                    // The first branch covers two type strings that share one display path:
                    // attachments, all five header labels, and the body written as HTML.
                    if (strCtype == StringTable.Get(36074) || strCtype == StringTable.Get(18720))
                    {
                        try
                        {
                            // Any exception while listing attachments is swallowed, for example
                            // when List_Attachment is null. The list may then be partly filled,
                            // but the labels and body below are still shown.
                            if (clist.List_Attachment.Count > 0)
                            {
                                List<AttachmentList> elist = clist.List_Attachment;
                                foreach (AttachmentList atlist in elist)
                                {
                                    // InvokeRequired is checked per attachment, so each Add is
                                    // marshalled separately when called off the UI thread.
                                    if (folderTreeView.InvokeRequired)
                                        folderTreeView.Invoke(new MethodInvoker(delegate
                                        {
                                            // The icon manager's result for the attachment's file
                                            // path becomes the item's image, and the file name
                                            // becomes its text.
                                            attachmentListView.Items.Add(atlist.fileName, iconListManager.AddFileIcon(atlist.filepath));
                                        }));
                                    else
                                        attachmentListView.Items.Add(atlist.fileName, iconListManager.AddFileIcon(atlist.filepath));
                                }                               
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // Labels are set directly with no Invoke, unlike the attachment list
                        // above.
                        fromLabel.Text = clist.szFrom;
                        subjectLabel.Text = clist.szSubject;
                        dateLabel.Text = clist.szDate;
                        toLabel.Text = clist.szTo;
                        ccLabel.Text = clist.szCc;

                        // The HTML body is preferred; the plain body is only used below when the
                        // HTML body is null or empty after the first replacement.
                        strBdy = clist.htmlbody;
                        strBdyP = clist.plainbody;
                        // The null-conditional keeps a null htmlbody null instead of throwing, so
                        // the IsNullOrEmpty test routes it to the plain-text path.
                        strBdy = strBdy?.Replace(StringTable.Get(2068), StringTable.Get(764));
                        // Every branch writes to this same file name, so each preview overwrites
                        // the file of the previous one.
                        string file = tempFolderPath + StringTable.Get(36086);
                        // StreamWriter with a path creates the file or truncates an existing one,
                        // writing UTF-8 by default.
                        StreamWriter sw = new StreamWriter(file);

                        if (!string.IsNullOrEmpty(strBdy))
                        {
                            // The replacements run in a chain, each on the result of the previous
                            // one. If patterns overlap, reordering them can change what is left.
                            // Most remove their match, one substitutes another entry, and the last
                            // removes its match only when it is followed by Environment.NewLine.
                            strBdy = strBdy.Replace(StringTable.Get(10254), "");
                            strBdy = strBdy.Replace(StringTable.Get(10264), "");
                            strBdy = strBdy.Replace(StringTable.Get(10056), "");
                            strBdy = strBdy.Replace(StringTable.Get(10274), "");
                            strBdy = strBdy.Replace(StringTable.Get(10284), "");
                            strBdy = strBdy.Replace(StringTable.Get(10294), StringTable.Get(166));
                            strBdy = strBdy.Replace(StringTable.Get(10304), "");
                            strBdy = strBdy.Replace(StringTable.Get(10314), "");
                            strBdy = strBdy.Replace(StringTable.Get(10324), "");
                            strBdy = strBdy.Replace(StringTable.Get(10334), "");
                            strBdy = strBdy.Replace(StringTable.Get(10344), "");
                            strBdy = strBdy.Replace(StringTable.Get(10354), "");
                            strBdy = strBdy.Replace(StringTable.Get(10364), "");
                            strBdy = strBdy.Replace(StringTable.Get(20586), "");
                            strBdy = strBdy.Replace(StringTable.Get(10374), "");
                            strBdy = strBdy.Replace(StringTable.Get(10384), "");
                            strBdy = strBdy.Replace(StringTable.Get(10066) + System.Environment.NewLine, "");
                            sw.Write(strBdy);
                        }
                        else
                        {
                            // The plain body is HTML-encoded so characters such as < and & show as
                            // text and are not read as markup. Line breaks are then replaced with
                            // the same separator entry the other branches put after each field.
                            strBdy = WebUtility.HtmlEncode(strBdyP);
                            strBdy = strBdy.Replace(System.Environment.NewLine, StringTable.Get(22498));
                            sw.Write(strBdy);
                        }
                        // Close flushes and releases the file, which must happen before the
                        // browser is pointed at it, or it could read incomplete content.
                        sw.Close();
                        if (File.Exists(file))
                        {
                            // new Uri on a full path yields a file URI; tempFolderPath must
                            // therefore make an absolute path, since a relative string makes the
                            // Uri constructor throw.
                            webBrowser.Url = new Uri(file);
                        }
                    }
                    else if (strCtype == StringTable.Get(23596))
                    {
                        // The page is assembled as a header part, a title part, then one line per
                        // field. Each field is a label from StringTable, the value passed through
                        // HtmlText, and the separator entry.
                        em += StringTable.Get(36116);
                        em += StringTable.Get(36226);
                        em = em + StringTable.Get(22416) + HtmlText(clist.szFrom) + StringTable.Get(22498);
                        em = em + StringTable.Get(22590) + HtmlText(clist.szSubject) + StringTable.Get(22498);
                        em = em + StringTable.Get(36302) + HtmlText(clist.locations) + StringTable.Get(22498);
                        em = em + StringTable.Get(36340) + HtmlText(clist.startdate) + StringTable.Get(22498);
                        em = em + StringTable.Get(36382) + HtmlText(clist.enddate) + StringTable.Get(22498);
                        // The HTML body is appended without HtmlText, so its markup is rendered
                        // rather than shown as text.
                        em = em + StringTable.Get(36420) + clist.htmlbody + StringTable.Get(22498);
                        try
                        {
                            if (clist.List_Attachment.Count > 0)
                            {
                                List<AttachmentList> elist = clist.List_Attachment;
                                foreach (AttachmentList atlist in elist)
                                {
                                    // Unlike the first branch, this Add has no Invoke, so this
                                    // path has to run on the UI thread.
                                    attachmentListView.Items.Add(atlist.fileName, iconListManager.AddFileIcon(atlist.filepath));
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // Only from, subject and date are set here; toLabel and ccLabel keep
                        // whatever the previously shown item put there.
                        fromLabel.Text = clist.szFrom;
                        subjectLabel.Text = clist.szSubject;
                        dateLabel.Text = clist.szDate;

                        strBdy = clist.htmlbody;
                        strBdyP = clist.plainbody;
                        String file =  tempFolderPath + StringTable.Get(36086);
                        StreamWriter sw = new StreamWriter(file);
                        sw.Write(em);
                        sw.Close();
                        if (File.Exists(file))
                        {
                            webBrowser.Url = new Uri(file);
                        }
                    }
                    else if (strCtype == StringTable.Get(532))
                    {
                        // A second branch of the same shape uses different label entries and shows
                        // from, subject, start and end, but no location and no body.
                        em += StringTable.Get(36116);
                        em += StringTable.Get(36474);
                        em = em + StringTable.Get(36542) + HtmlText(clist.szFrom) + StringTable.Get(22498);
                        em = em + StringTable.Get(22590) + HtmlText(clist.szSubject) + StringTable.Get(22498);
                        em = em + StringTable.Get(36340) + HtmlText(clist.startdate) + StringTable.Get(22498);
                        em = em + StringTable.Get(36572) + HtmlText(clist.enddate) + StringTable.Get(22498);
                        try
                        {
                            if (clist.List_Attachment.Count > 0)
                            {
                                List<AttachmentList> elist = clist.List_Attachment;
                                foreach (AttachmentList atlist in elist)
                                {
                                    attachmentListView.Items.Add(atlist.fileName, iconListManager.AddFileIcon(atlist.filepath));
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        fromLabel.Text = clist.szFrom;
                        subjectLabel.Text = clist.szSubject;
                        dateLabel.Text = clist.szDate;
                        strBdy = clist.htmlbody;
                        strBdyP = clist.plainbody;
                        String file = tempFolderPath + StringTable.Get(36086);
                        StreamWriter sw = new StreamWriter(file);
                        sw.Write(em);
                        sw.Close();
                        if (File.Exists(file))
                        {
                            webBrowser.Url = new Uri(file);
                        }
                    }
                    else if (strCtype == StringTable.Get(28724) || strCtype == StringTable.Get(6742))
                    {
                        // Each contact field that differs from string.Empty adds one line: a
                        // label, the encoded value and the separator, in the fixed order below. A
                        // null field is not equal to string.Empty, so it still adds a line, with
                        // an empty value because HtmlText turns null into "".
                        string UserDetail = "";

                        // This branch sets no labels, so fromLabel, subjectLabel and the others
                        // keep the previous item's text while the browser shows the contact.
                        if (clist.ShortName != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(36610) + HtmlText(clist.ShortName) + StringTable.Get(22498);

                        if (clist.CompanyName != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(36652) + HtmlText(clist.CompanyName) + StringTable.Get(22498);
        
                        if (clist.JobTitle != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(36698) + HtmlText(clist.JobTitle) + StringTable.Get(22498);
        
                        if (clist.Department != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(36738) + HtmlText(clist.Department) + StringTable.Get(22498);
        
                        if (clist.Location != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(36302) + HtmlText(clist.Location) + StringTable.Get(22498);
        
                        if (clist.Comment != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(36780) + HtmlText(clist.Comment) + StringTable.Get(22498);
        
                        if (clist.Assistant != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(36816) + HtmlText(clist.Assistant) + StringTable.Get(22498);
        
                        if (clist.Manager != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(36856) + HtmlText(clist.Manager) + StringTable.Get(22498);
        
                        if (clist.Spouse != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(36892) + HtmlText(clist.Spouse) + StringTable.Get(22498);
        
                        if (clist.Children != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(36926) + HtmlText(clist.Children) + StringTable.Get(22498);
        
                        if (clist.OfficePhoneNumber != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(36964) + HtmlText(clist.OfficePhoneNumber) + StringTable.Get(22498);
        
                        if (clist.OfficeFAXPhoneNumber != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(37024) + HtmlText(clist.OfficeFAXPhoneNumber) + StringTable.Get(22498);
        
                        if (clist.CellPhoneNumber != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(37092) + HtmlText(clist.CellPhoneNumber) + StringTable.Get(22498);
        
                        if (clist.PhoneNumber_6 != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(37148) + HtmlText(clist.PhoneNumber_6) + StringTable.Get(22498);
        
                        if (clist.PhoneNumber != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(37198) + HtmlText(clist.PhoneNumber) + StringTable.Get(22498);
        
                        if (clist.HomeFAXPhoneNumber != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(37244) + HtmlText(clist.HomeFAXPhoneNumber) + StringTable.Get(22498);
        
                        if (clist.WebSite != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(37308) + HtmlText(clist.WebSite) + StringTable.Get(22498);
        
                        if (clist.OfficeZIP != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(37344) + HtmlText(clist.OfficeZIP) + StringTable.Get(22498);
        
                        if (clist.OfficeCountry != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(37386) + HtmlText(clist.OfficeCountry) + StringTable.Get(22498);
        
                        if (clist.Zip != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(37436) + HtmlText(clist.Zip) + StringTable.Get(22498);
                        if (clist.country != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(37436) + HtmlText(clist.country) + StringTable.Get(22498);
        
                        if (clist.Birthday != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(37464) + HtmlText(clist.Birthday) + StringTable.Get(22498);
        
                        if (clist.Form != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(37504) + HtmlText(clist.Form) + StringTable.Get(22498);
        
                        if (clist.HomeAddress != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(37534) + HtmlText(clist.HomeAddress) + StringTable.Get(22498);
        
                        if (clist.FullName != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(37580) + HtmlText(clist.FullName) + StringTable.Get(22498);
        
                        if (clist.AreaCodeFromLoc != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(37620) + HtmlText(clist.AreaCodeFromLoc) + StringTable.Get(22498);
        
                        if (clist.MiscPhone1 != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(37678) + HtmlText(clist.MiscPhone1) + StringTable.Get(22498);
        
                        if (clist.MiscPhone2 != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(37722) + HtmlText(clist.MiscPhone2) + StringTable.Get(22498);
        
                        if (clist.MiscPhone3 != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(37766) + HtmlText(clist.MiscPhone3) + StringTable.Get(22498);
        
                        if (clist.PersPager != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(37810) + HtmlText(clist.PersPager) + StringTable.Get(22498);
        
                        if (clist.Anniversary != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(37852) + HtmlText(clist.Anniversary) + StringTable.Get(22498);
        
                        if (clist.AltFullNameSort != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(37896) + HtmlText(clist.AltFullNameSort) + StringTable.Get(22498);
        
                        if (clist.MailDomain != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(37954) + HtmlText(clist.MailDomain) + StringTable.Get(22498);
        
                        if (clist.MailSystem != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(37998) + HtmlText(clist.MailSystem) + StringTable.Get(22498);
        
                        if (clist.NameDisplayPref != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(38042) + HtmlText(clist.NameDisplayPref) + StringTable.Get(22498);
        
                        if (clist.Title != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(38098) + HtmlText(clist.Title) + StringTable.Get(22498);
        
                        if (clist.Suffix != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(38130) + HtmlText(clist.Suffix) + StringTable.Get(22498);
        
                        if (clist.Categories != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(38164) + HtmlText(clist.Categories) + StringTable.Get(22498);
        
                        if (clist.OfficeStreetAddress != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(38206) + HtmlText(clist.OfficeStreetAddress) + StringTable.Get(22498);
        
                        if (clist.OfficeCity != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(38270) + HtmlText(clist.OfficeCity) + StringTable.Get(22498);
        
                        if (clist.OfficeState != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(38314) + HtmlText(clist.OfficeState) + StringTable.Get(22498);
        
                        if (clist.StreetAddress != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(38360) + HtmlText(clist.StreetAddress) + StringTable.Get(22498);
        
                        if (clist.City != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(38410) + HtmlText(clist.City) + StringTable.Get(22498);
        
                        if (clist.State != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(38440) + HtmlText(clist.State) + StringTable.Get(22498);
        
                        if (clist.FirstName != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(38472) + HtmlText(clist.FirstName) + StringTable.Get(22498);
        
                        if (clist.MiddleInitial != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(38514) + HtmlText(clist.MiddleInitial) + StringTable.Get(22498);
        
                        if (clist.LastName != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(38564) + HtmlText(clist.LastName) + StringTable.Get(22498);
        
                        if (clist.MailAddress != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(38604) + HtmlText(clist.MailAddress) + StringTable.Get(22498);
        
                        if (clist.AltFullName != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(38650) + HtmlText(clist.AltFullName) + StringTable.Get(22498);
        
                        if (clist.AltFullNameLanguage != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(38698) + HtmlText(clist.AltFullNameLanguage) + StringTable.Get(22498);
        
                        if (clist.InternetAddress != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(38764) + HtmlText(clist.InternetAddress) + StringTable.Get(22498);
        
                        if (clist.BusinessAddress != string.Empty)
                            UserDetail = UserDetail + StringTable.Get(38818) + HtmlText(clist.BusinessAddress) + StringTable.Get(22498);
        
                        // The contact text is written without the header part the two branches
                        // above put first.
                        string file =  tempFolderPath + StringTable.Get(36086);
                        StreamWriter sw = new StreamWriter(file);
                        sw.Write(UserDetail);
                        sw.Close();
                        if (File.Exists(file))
                        {
                            webBrowser.Url = new Uri(file);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Convert.ToString turns null into an empty string, and HtmlEncode then escapes characters
        /// such as &lt;, &gt;, &amp; and quotes. For example, "A &amp; B" becomes "A &amp;amp; B",
        /// so field values can't inject markup into the preview page.
        /// </summary>
        private static string HtmlText(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }

        /// <summary>
        /// About system.
        /// </summary>
        private void AboutClick(object sender, EventArgs e)
        {
            // Process.Start is given the URL string itself, leaving the system to open it in the
            // default handler.
            Process.Start(pd.pd_about_url);
        }

        /// <summary>
        /// Save Conversion.
        /// </summary>
        private void SaveClick(object sender, EventArgs e)
        {
            // With no nodes in the folder tree nothing has been loaded, so there is nothing to
            // save and no dialog opens.
            if (folderTreeView.Nodes.Count == 0)
                return;

            // The shared stopRequested flag is set before the dialog opens, so code that checks it
            // can stop its work while saving runs.
            stopRequested = true;
            // The dialog gets the form's current paths, names, source file list and pd through
            // properties. It is centred on this form, which becomes its owner.
            SaveData NewFrm = new SaveData
            {
                Owner = this,
                tempPath = tempFolderPath,
                SoftwareAs = softwareName,
                SourceOSTPath = sourceFilePath,
                extactBodyByDXL = extactBodyByDXL,
                sourceFileListData = sourceFiles,
                pd = pd,
                DestinationStoreName = sourceFileName,
                StartPosition = FormStartPosition.CenterParent
            };
            // The handler is attached before ShowDialog, because ShowDialog does not return until
            // the dialog has closed and the handler has to be in place to see that close.
            NewFrm.FormClosed += op_FormClosed;
            NewFrm.ShowDialog();
        }

        /// <summary>
        /// Buy.
        /// </summary>
        private void BuyClick(object sender, EventArgs e)
        {
            // Opens the buy URL from pd, the same way AboutClick opens its URL.
            Process.Start(pd.pd_buyurl);
        }

        /// <summary>
        /// Open Help url.
        /// </summary>
        private void HelpClick(object sender, EventArgs e)
        {
            // Opens the support URL from pd, the same way as the other link handlers.
            Process.Start(pd.pd_support_url);
        }

        private void ForwardClick(object sender, EventArgs e)
        {
            // SaveClick reads neither sender nor e, so passing nulls runs the same save flow as
            // the save command.
            SaveClick(null, null);
        }
    }
}
