/*
 * Loads contact documents from a named Notes view into the form's shared messageHeaders list and
 * its objectListView, and separately turns a document's Body item into text through a DXL export.
 * populateEmailsBox walks the view's entries by position, reads a fixed set of items from each
 * document through getValue, and copies them into a clsMessageHeader marked as a contact. It then
 * adds that header to both the list and the grid, running UI updates through Invoke when it is
 * called off the UI thread. It relies on form state set elsewhere: notesDatabase, stopRequested,
 * the messageHeader field, progressBar and statusStrip. extactDXLBody needs dxlExporter and
 * notesDatabase already set, and returns an empty string whenever it cannot produce a body.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using Domino;
using BrightIdeasSoftware;
using App=System.Windows.Forms.Application;

namespace PelmeVan
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Fills the contact list from the view named by strViewName, one row per view entry, and
		/// can run on a worker thread. Failures on a single entry are reported and skipped, while
		/// failures before the loop end the whole load with one message box.
		/// </summary>
		private void populateEmailsBox(string strViewName)
		{
            try
            {
                // A non-empty list is swapped for a new one, so rows from an earlier load are not
                // kept. An empty list is kept as it is and filled in place.
                if (messageHeaders.Count>0)
                {
                    messageHeaders = new List<clsMessageHeader>();
                }

                // With no open database nothing is loaded, and the list stays as it was after the
                // reset above.
                if (notesDatabase != null)
                {
                    NotesView notesView = notesDatabase.GetView(strViewName);

                    NotesViewEntryCollection notesViewCollection = notesView.AllEntries;

                    // progressBar and statusStrip may only be touched on the UI thread, so a call
                    // from another thread goes through the tree view's Invoke. Invoke waits for
                    // the delegate to finish before the loop starts.
                    if (folderTreeView.InvokeRequired)
                    {
                        folderTreeView.Invoke((MethodInvoker)delegate {
                            // The status strip is only shown for large views. With 250 entries,
                            // Maximum becomes 250 and the strip appears. With 40 entries, neither
                            // is changed here.
                            if (notesViewCollection.Count > 100)
                            {
                                progressBar.Maximum = notesViewCollection.Count;
                                statusStrip.Visible = true;
                            }
                        }); 
                    }
                    else
                    {
                        if (notesViewCollection.Count > 100)
                        {
                            progressBar.Maximum = notesViewCollection.Count;
                            statusStrip.Visible = true;
                        }
                    }

                    // Notes view entry positions start at 1, so the loop runs from 1 through Count
                    // inclusive.
                    int rowCount =1;
                    
                    while (rowCount <= notesViewCollection.Count)
                    {
                        // Checked once before each entry, so a stop takes effect between entries.
                        // Rows already added stay in the list and the grid.
                        if (stopRequested)
                        {
                            break;
                        }
                        
                        // plainBody is never filled in this method and reaches the header as an
                        // empty string.
                        string htmlBody="";
                        string plainBody="";

                        try
                        {
                            // Any error from here down to the grid update lands in the per-entry
                            // catch, so one bad document does not stop the rest of the view.
                            NotesViewEntry entry = notesViewCollection.GetNthEntry(rowCount);

                            // Each field starts empty, so an entry with no document gives a header
                            // whose fields are all empty strings.
                            string ShortName = "";
                            string CompanyName = "";
                            string JobTitle = "";
                            string Department = "";
                            string Location = "";
                            string Comment = "";
                            string Assistant = "";
                            string Manager = "";
                            string Spouse = "";
                            string Children = "";
                            string OfficePhoneNumber = "";
                            string OfficeFAXPhoneNumber = "";
                            string CellPhoneNumber = "";
                            string PhoneNumber_6 = "";
                            string PhoneNumber = "";
                            string HomeFAXPhoneNumber = "";
                            string WebSite = "";
                            string OfficeZIP = "";
                            string OfficeCountry = "";
                            string Zip = "";
                            string country = "";
                            string Birthday = "";
                            string Form = "";
                            string HomeAddress = "";
                            string FullName = "";
                            string AreaCodeFromLoc = "";
                            string MiscPhone1 = "";
                            string MiscPhone2 = "";
                            string MiscPhone3 = "";
                            string PersPager = "";
                            string Anniversary = "";
                            string AltFullNameSort = "";
                            string MailDomain = "";
                            string MailSystem = "";
                            string NameDisplayPref = "";
                            string Title = "";
                            string Suffix = "";
                            string Categories = "";
                            string OfficeStreetAddress = "";
                            string OfficeCity = "";
                            string OfficeState = "";
                            string StreetAddress = "";
                            string City = "";
                            string State = "";
                            string FirstName = "";
                            string MiddleInitial = "";
                            string LastName = "";
                            string MailAddress = "";
                            string AltFullName = "";
                            string AltFullNameLanguage = "";
                            string InternetAddress = "";
                            string BusinessAddress = "";
                            string szDistribution = "";

                            string strDateValue = "";

                            if (entry != null)
                            {
                                // A failure while reading items goes on to the entry's own
                                // catch, so an incomplete contact is shown as an error and not
                                // added.
                                try
                                {
                                    // Each item is read by its Notes item name and turned into a
                                    // string by getValue. The Body item becomes htmlBody, and
                                    // DateValue becomes the header's date.
                                    NotesDocument pDoc = entry.Document;
                                    htmlBody = getValue(pDoc.GetItemValue("Body"));
                                    
                                    ShortName = getValue(pDoc.GetItemValue("ShortName"));                                    
                                    CompanyName = getValue(pDoc.GetItemValue("CompanyName"));
                                    JobTitle = getValue(pDoc.GetItemValue("JobTitle"));
                                    Department = getValue(pDoc.GetItemValue("Department"));
                                    Location = getValue(pDoc.GetItemValue("Location"));
                                    Comment = getValue(pDoc.GetItemValue("Comment"));
                                    Assistant = getValue(pDoc.GetItemValue("Assistant"));
                                    Manager = getValue(pDoc.GetItemValue("Manager"));
                                    Spouse = getValue(pDoc.GetItemValue("Spouse"));
                                    Children = getValue(pDoc.GetItemValue("Children"));
                                    OfficePhoneNumber = getValue(pDoc.GetItemValue("OfficePhoneNumber"));
                                    OfficeFAXPhoneNumber = getValue(pDoc.GetItemValue("OfficeFAXPhoneNumber"));
                                    CellPhoneNumber = getValue(pDoc.GetItemValue("CellPhoneNumber"));
                                    PhoneNumber_6 = getValue(pDoc.GetItemValue("PhoneNumber_6"));
                                    PhoneNumber = getValue(pDoc.GetItemValue("PhoneNumber"));
                                    HomeFAXPhoneNumber = getValue(pDoc.GetItemValue("HomeFAXPhoneNumber"));
                                    WebSite = getValue(pDoc.GetItemValue("WebSite"));
                                    OfficeZIP = getValue(pDoc.GetItemValue("OfficeZIP"));
                                    OfficeCountry = getValue(pDoc.GetItemValue("OfficeCountry"));
                                    Zip = getValue(pDoc.GetItemValue("Zip"));
                                    country = getValue(pDoc.GetItemValue("Country"));
                                    Birthday = getValue(pDoc.GetItemValue("Birthday"));
                                    Form = getValue(pDoc.GetItemValue("Form"));
                                    HomeAddress = getValue(pDoc.GetItemValue("HomeAddress"));
                                    FullName = getValue(pDoc.GetItemValue("FullName"));
                                    AreaCodeFromLoc = getValue(pDoc.GetItemValue("AreaCodeFromLoc"));
                                    MiscPhone1 = getValue(pDoc.GetItemValue("MiscPhone1"));
                                    MiscPhone2 = getValue(pDoc.GetItemValue("MiscPhone2"));
                                    MiscPhone3 = getValue(pDoc.GetItemValue("MiscPhone3"));
                                    PersPager = getValue(pDoc.GetItemValue("PersPager"));
                                    Anniversary = getValue(pDoc.GetItemValue("Anniversary"));
                                    AltFullNameSort = getValue(pDoc.GetItemValue("AltFullNameSort"));
                                    MailDomain = getValue(pDoc.GetItemValue("MailDomain"));
                                    MailSystem = getValue(pDoc.GetItemValue("MailSystem"));
                                    NameDisplayPref = getValue(pDoc.GetItemValue("NameDisplayPref"));
                                    Title = getValue(pDoc.GetItemValue("Title"));
                                    Suffix = getValue(pDoc.GetItemValue("Suffix"));
                                    Categories = getValue(pDoc.GetItemValue("Categories"));
                                    OfficeStreetAddress = getValue(pDoc.GetItemValue("OfficeStreetAddress"));
                                    OfficeCity = getValue(pDoc.GetItemValue("OfficeCity"));
                                    OfficeState = getValue(pDoc.GetItemValue("OfficeState"));
                                    StreetAddress = getValue(pDoc.GetItemValue("StreetAddress"));
                                    City = getValue(pDoc.GetItemValue("City"));
                                    State = getValue(pDoc.GetItemValue("State"));
                                    FirstName = getValue(pDoc.GetItemValue("FirstName"));
                                    MiddleInitial = getValue(pDoc.GetItemValue("MiddleInitial"));
                                    LastName = getValue(pDoc.GetItemValue("LastName"));
                                    MailAddress = getValue(pDoc.GetItemValue("MailAddress"));
                                    AltFullName = getValue(pDoc.GetItemValue("AltFullName"));
                                    AltFullNameLanguage = getValue(pDoc.GetItemValue("AltFullNameLanguage"));
                                    InternetAddress = getValue(pDoc.GetItemValue("InternetAddress"));
                                    BusinessAddress = getValue(pDoc.GetItemValue("BusinessAddress"));
                                    strDateValue = getValue(pDoc.GetItemValue("DateValue"));

                                    // Distribution member names are gathered only when the
                                    // document reports embedded objects.
                                    szDistribution = "";
                                    if (pDoc.HasEmbedded)
                                    {
                                        object[] items = (object[])pDoc.Items;
                                        // All of the document's items are scanned, and only those
                                        // whose name matches the fixed string below contribute.
                                        foreach(NotesItem item in items)
                                        {
                                            if (item.Name.Equals("к НБДйсДЙпи┤С┤иип║"))
                                            {
                                                // Only the first value of each matching item is
                                                // taken, and each is followed by CRLF. Two matching
                                                // items give two lines.
                                                object[] memberNames = (object[])item.Values;      
                                                szDistribution += memberNames[0].ToString() + "\r\n"; 
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    throw;
                                }
                            }

                            entry = null;

                            // messageHeader is a form field, not a local, so the delegate passed
                            // to Invoke further down reads whichever header was built last.
                            // Because Invoke is synchronous, that is this entry's header.
                            messageHeader = new clsMessageHeader();
													
                            // The row number is the entry's 1-based position in the view.
                            messageHeader.no = rowCount;

                            // The sender column shows FullName, or FirstName when FullName is
                            // empty. With FullName empty and FirstName set, szFrom takes the first
                            // name.
                            if (FullName == "")
                            {
                                messageHeader.szFrom = FirstName;
                            }
                            else
                            {
                                messageHeader.szFrom = FullName;
                            }
                            // The subject column is reused to show the company name. CompanyName
                            // is also kept in its own field.
                            messageHeader.szSubject = CompanyName;
                            messageHeader.ShortName = ShortName;
                            messageHeader.CompanyName = CompanyName;
                            messageHeader.JobTitle = JobTitle;
                            messageHeader.Department = Department;
                            messageHeader.Location = Location;
                            messageHeader.Comment = Comment;
                            messageHeader.Assistant = Assistant;
                            messageHeader.Manager = Manager;
                            messageHeader.Spouse = Spouse;
                            messageHeader.Children = Children;
                            messageHeader.OfficePhoneNumber = OfficePhoneNumber;
                            messageHeader.OfficeFAXPhoneNumber = OfficeFAXPhoneNumber;
                            messageHeader.CellPhoneNumber = CellPhoneNumber;
                            messageHeader.PhoneNumber_6 = PhoneNumber_6;
                            messageHeader.PhoneNumber = PhoneNumber;
                            messageHeader.HomeFAXPhoneNumber = HomeFAXPhoneNumber;
                            messageHeader.WebSite = WebSite;
                            messageHeader.OfficeZIP = OfficeZIP;
                            messageHeader.OfficeCountry = OfficeCountry;
                            messageHeader.Zip = Zip;
                            messageHeader.country = country;
                            messageHeader.Birthday = Birthday;
                            messageHeader.Form = Form;
                            messageHeader.HomeAddress = HomeAddress;
                            messageHeader.FullName = FullName;
                            messageHeader.AreaCodeFromLoc = AreaCodeFromLoc;
                            messageHeader.MiscPhone1 = MiscPhone1;
                            messageHeader.MiscPhone2 = MiscPhone2;
                            messageHeader.MiscPhone3 = MiscPhone3;
                            messageHeader.PersPager = PersPager;
                            messageHeader.Anniversary = Anniversary;
                            messageHeader.AltFullNameSort = AltFullNameSort;
                            messageHeader.MailDomain = MailDomain;
                            messageHeader.MailSystem = MailSystem;
                            messageHeader.NameDisplayPref = NameDisplayPref;
                            messageHeader.Title = Title;
                            messageHeader.Suffix = Suffix;
                            messageHeader.Categories = Categories;
                            messageHeader.OfficeStreetAddress = OfficeStreetAddress;
                            messageHeader.OfficeCity = OfficeCity;
                            messageHeader.OfficeState = OfficeState;
                            messageHeader.StreetAddress = StreetAddress;
                            messageHeader.City = City;
                            messageHeader.State = State;
                            messageHeader.FirstName = FirstName;
                            messageHeader.MiddleInitial = MiddleInitial;
                            messageHeader.LastName = LastName;
                            messageHeader.MailAddress = MailAddress;
                            messageHeader.AltFullName = AltFullName;
                            messageHeader.AltFullNameLanguage = AltFullNameLanguage;
                            messageHeader.InternetAddress = InternetAddress;
                            messageHeader.BusinessAddress = BusinessAddress;
                            messageHeader.htmlbody=htmlBody;
                            messageHeader.plainbody = plainBody;
                            messageHeader.szDate = strDateValue;
                            // Fixed values mark the header as a contact, unlike other kinds of
                            // header, and fill the attachment-status field with a fixed text.
                            messageHeader.szTYPE = "IPM.Contact";
                            messageHeader.szATTSTAT = "Undefined method: attrs";
                            // The header goes into the list before the grid, so a failure updating
                            // the grid still leaves the row in messageHeaders.
                            messageHeaders.Add(messageHeader);

                            // The grid and the progress bar are updated together on the UI thread.
                            // Value becomes the 1-based row just added, so it reaches Count on the
                            // last entry.
                            if (objectListView.InvokeRequired)
                            {
                                objectListView.Invoke((MethodInvoker)delegate 
                                {
                                    objectListView.AddObject(messageHeader);
                                    progressBar.Value = (rowCount);
                                });
                            }
                            else
                            {
                                objectListView.AddObject(messageHeader);
                                progressBar.Value = (rowCount);
                            }

                        }
                        catch (Exception ex)
                        {
                            // The error is shown and the loop carries on, because rowCount is
                            // advanced after this catch on both paths.
                            MessageBox.Show(ex.Message.ToString());
                        }
                        // The increment also runs after a failed entry, so a failing entry is
                        // skipped rather than tried again forever.
                        rowCount++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches errors from opening the view or reading its entries before the loop.
                // Rows added up to that point stay.
                MessageBox.Show(ex.Message.ToString());
            }
		}

        /// <summary>
        /// Copies doc's Body item into a new document, exports that document as DXL, and parses the
        /// export with DXLConverter. It returns the value of the first parsed node keyed "Body".
        /// The result is an empty string when dxlExporter or notesDatabase is null, when no Body
        /// node is found, or when any step throws.
        /// </summary>
        public string extactDXLBody(NotesDocument doc)
        {
            string dxlmessage="";

            try
            {
                if (dxlExporter != null)
                {
                    if (notesDatabase != null)
                    {
                        // The temporary document is created in the open database and is removed
                        // once the export has been parsed.
                        NotesDocument docTemp = notesDatabase.CreateDocument();
                        
                        // Only Body is copied, so the export holds that item rather than every
                        // item of the source document.
                        docTemp.CopyItem(doc.GetFirstItem("Body"), "Body");

                        string strmessage = dxlExporter.Export(docTemp);
                        // Empty self-closing rich-text elements are removed from the export before
                        // it is parsed.
                        strmessage = strmessage.Replace("<richtext />", "");

                        // The converter takes the export as an array of lines. Splitting on LF
                        // alone leaves any CR at the end of each line.
                        string[] strArray = strmessage.Split(new Char[] { '\n' });

                        DXLConverter converter = new DXLConverter();
                        dxlfiledataobject parsedDxl = converter.dxltoobjectconverter(strArray);

                        try
                        {
                            // Removal is forced, and a failed removal is ignored so that it cannot
                            // discard a body that was already parsed.
                            docTemp.Remove(true);
                        }
                        catch { }

                        if (parsedDxl != null)
                        {
                            if (parsedDxl.dxldata != null)
                            {
                                foreach (NodeDataValue nodeData in parsedDxl.dxldata)
                                {
                                    // Only the first node keyed "Body" is used, and the loop stops
                                    // there.
                                    if (nodeData.Key == "Body")
                                    {
                                        dxlmessage = nodeData.Value; 
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            
            }

            // Any exception caught above leaves dxlmessage empty, so callers get an empty string
            // rather than an error.
            return dxlmessage;
        }

    }
}
