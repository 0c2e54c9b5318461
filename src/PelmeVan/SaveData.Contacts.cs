/*
 * Exports contacts from a Notes database view, as one part of the SaveData form. ExportContacts
 * reads the named view from the form's database field and walks its entries by position. For each
 * entry it copies a fixed set of document items into strings through replaceNull. It then appends
 * a quoted CSV row, adds a MapiContact to currentFolder, or saves a MapiContact as a .vcf or .msg
 * file, as exportFormat selects. It shares database, exportFormat, SoftwareAs, tempPath,
 * currentFolder and streamWri with the rest of the form, so these must be set before the call.
 * Progress and errors reach the UI through Control.Invoke, which lets the pass run on a worker
 * thread.
 */
using System;
using System.Windows.Forms;
using Domino;
using System.Resources;
using System.Reflection;
using System.IO;
using Aspose.Email.Mapi;

namespace PelmeVan
{
    public partial class SaveData : Form 
    {
        /// <summary>
        /// Runs one export pass over every entry in the named view and writes each contact in the
        /// format held in exportFormat: "M365" writes one CSV file, "CHIMP" adds contacts to
        /// contactsFolder, "VCF" writes one .vcf file per contact and "OUTLOOK" writes one .msg
        /// file per contact. A contact that fails is shown and skipped; any other exception ends the
        /// whole pass and goes on to the caller.
        /// </summary>
        private void ExportContacts(string viewName, string outputFolder)
        {
            try
            {
                string file;
                string writedata;
                NotesView view;
                NotesViewEntryCollection emp;
                string strBody;
                NotesViewEntry emp1;
                // One string per exported field. They are declared once for the whole pass and
                // filled again on every row.
                string strNickName, strCompanyName, strjobtilte, strDepartment, straddress, strComments, strExtra1, strExtra2, strSpouseName, strchildrens, strOfficephone, strFax, strCarphone, strOfficephone2, strHomePhone, strHomeFax, strHomepage, strofficepincode, strOfficeCountry, strHomepincode, strHomeCountry, strBirthAnniversary, strEmailDisplayname, strEmailAddress, strFirstName, strExtra3, strPhone3, strPrefix, strExtra4, strPager, strWeddingAnniversary, strExtra5, strExtra6, strExtra7, strExtra8, strMiddlename, strLastname, strExtra9, strOfficeStreet, strOfficeCity, strOfficestate, strHomestreet, strHomecity, strHomestate, PhFnme, MidDnme, PhLname, hADdre, PhHa, mobHa, OtADdre, WADdre, strExtra10, attachmentNames;
                NotesDocument doc;
                Aspose.Email.Mapi.MapiContact mc;
                // items, items1 and items2 first hold a document's item list and then the values
                // of one $FILE item. The CHIMP branch keeps the two roles apart in items and
                // items1, while the VCF and OUTLOOK branches reuse one array for both.
                object[] items;
                Aspose.Email.Mapi.MapiContact mc1;
                object[] items1;
                string ftempDirectory, ftempFileName, msgName, ffileName;
                Aspose.Email.Mapi.MapiContact mc2;
                object[] items2;
                string vcfName, cfileName;
                // Receives each TryParse result and is read only when TryParse returned true, so a
                // stale date from an earlier field is never applied.
                DateTime date;
                // The ?? caches the delegate so it is built at most once. It serves the single
                // Maximum update before the loop.
                MethodInvoker methodInvoker1 = null;
                // Set below to the number of rows to export. It is both the loop bound and the
                // progress bar's Maximum.
                int totalcountitems = 0;
                writedata = "";
                // contacts.txt goes inside outputFolder, which callers pass with no trailing
                // separator; the .vcf and .msg paths below add the same backslash.
                file = outputFolder + @"\contacts.txt";
                // With no database the method returns without opening contacts.txt, reading a view
                // or moving the progress bar, and it raises no error.
                if (database != null)
                {
                    // AllEntries is fetched once. Every row below reads from this same collection
                    // by position, and its Count decides how many rows run.
                    view = database.GetView(viewName);
                    emp = view.AllEntries;

                    // Only the M365 format writes a text file. The other formats build one contact
                    // object per row and never open streamWri.
                    if (exportFormat == "M365")
                    {
                        // streamWri is a form field, not a local, so every row below writes
                        // through the same writer, which is closed after the loop. new
                        // StreamWriter(path) creates contacts.txt, or overwrites an existing file
                        // of that name, and writes UTF-8.
                        streamWri = new StreamWriter(file);
                        // The header row is a plain comma-joined list of unquoted column names,
                        // with no comma after the last name and a newline at the end. It is
                        // written once, before any data row.
                        writedata = "名字" + ",";
                        writedata = writedata + "中间名" + ",";
                        writedata = writedata + "姓氏" + ",";
                        writedata = writedata + "职务" + ",";
                        writedata = writedata + "邮箱" + ",";
                        writedata = writedata + "地址" + ",";
                        writedata = writedata + "Notes:" + ",";
                        writedata = writedata + "配偶" + ",";
                        writedata = writedata + "孩子" + ",";
                        writedata = writedata + "中国首页" + ",";
                        writedata = writedata + "商务电话" + ",";
                        writedata = writedata + "商务传真" + ",";
                        writedata = writedata + "拨号" + ",";
                        writedata = writedata + "Business 2" + ",";
                        writedata = writedata + "住宅" + ",";
                        writedata = writedata + "住宅传真" + ",";
                        writedata = writedata + "TTY/TDD 电话" + ",";
                        writedata = writedata + "办公邮编" + ",";
                        writedata = writedata + "办公室的国家/地区" + ",";
                        writedata = writedata + "家庭邮编" + ",";
                        writedata = writedata + "家庭国家" + ",";
                        writedata = writedata + "生日" + ",";
                        writedata = writedata + "Email 1 Display as" + ",";
                        writedata = writedata + "Email 1 Address" + ",";
                        writedata = writedata + "First Name" + ",";
                        writedata = writedata + "Phone_3" + ",";
                        writedata = writedata + "Prefix" + ",";
                        writedata = writedata + "Pager" + ",";
                        writedata = writedata + "Wedding Anniversary" + ",";
                        writedata = writedata + "缩写" + ",";
                        writedata = writedata + "Last Name" + ",";
                        writedata = writedata + "办公地址" + ",";
                        writedata = writedata + "办公城市" + ",";
                        writedata = writedata + "办公省/市/自治区" + ",";
                        writedata = writedata + "家庭地址" + ",";
                        writedata = writedata + "家庭城市" + ",";
                        writedata = writedata + "家庭省/市/自治区" + ",";
                        writedata = writedata + "torvenia_fname" + ",";
                        writedata = writedata + "torvenia_mname" + ",";
                        writedata = writedata + "torvenia_lname" + ",";
                        writedata = writedata + "torvenia_homeaddr" + ",";
                        writedata = writedata + "torvenia_otheraddr" + ",";
                        writedata = writedata + "torvenia_workaddr";
                        writedata = writedata + System.Environment.NewLine;
                        streamWri.Write(writedata);
                    }

                    // In Quick mode at most 30 entries are exported: a view of 120 entries gives
                    // 30, and a view of 12 gives 12. Any other SoftwareAs value exports every
                    // entry.
                    if (SoftwareAs == "Quick")
                    {
                        if (emp.Count > 30)
                        {
                            totalcountitems = 30;
                        }
                        else
                        {
                            totalcountitems = emp.Count;
                        }
                    }
                    else
                    {
                        totalcountitems = emp.Count;
                    }
                    // progressBar1 belongs to the UI thread, so a call from another thread
                    // marshals the Maximum change through Invoke. Invoke waits until the UI thread
                    // has applied the change, so the bar is ready before the first Value update in
                    // the loop.
                    if (this.progressBar1.InvokeRequired)
                    {
                        this.progressBar1.Invoke(methodInvoker1 ?? (methodInvoker1 = new MethodInvoker(() =>
                        {
                            this.progressBar1.Maximum = totalcountitems;
                        })));
                    }
                    else
                    {
                        this.progressBar1.Maximum = totalcountitems;
                    }
                    // Created on the first row and reused after that. The lambda captures the
                    // rowCount variable itself, not its value at creation, so each run shows the
                    // current row. Because Invoke waits, that is the row just finished, before the
                    // increment.
                    MethodInvoker progressInvoker = null;

                    // rowCount runs from 1 to totalcountitems inclusive, the 1-based position that
                    // GetNthEntry takes. It also names the per-row temp folder and the .vcf and
                    // .msg files, which keeps those names apart even when two contacts share a
                    // first name. With zero entries the loop body never runs, and an M365 export
                    // then holds only the header.
                    int rowCount = 1;
                    while (rowCount <= totalcountitems)
                    {
                        strBody = "";


                        // Each contact is handled inside its own try block. A failure on one entry
                        // is shown and skips the rest of that contact but still advances progress
                        // and moves on to the next entry.
                        try
                        {

                            emp1 = emp.GetNthEntry(rowCount);
                            // Every field is reset on each row, so a value read for an earlier
                            // contact cannot carry into this one when reading stops part-way.
                            // strExtra1 to strExtra10, PhHa and mobHa are never read from an item,
                            // so they stay empty and only fill CSV columns.
                            strNickName = ""; strCompanyName = ""; strjobtilte = ""; strDepartment = ""; straddress = ""; strComments = ""; strExtra1 = ""; strExtra2 = ""; strSpouseName = ""; strchildrens = ""; strOfficephone = ""; strFax = ""; strCarphone = ""; strOfficephone2 = ""; strHomePhone = ""; strHomeFax = ""; strHomepage = ""; strofficepincode = ""; strOfficeCountry = ""; strHomepincode = ""; strHomeCountry = ""; strBirthAnniversary = ""; strEmailDisplayname = ""; strEmailAddress = ""; strFirstName = ""; strExtra3 = ""; strPhone3 = ""; strPrefix = ""; strExtra4 = ""; strPager = ""; strWeddingAnniversary = ""; strExtra5 = ""; strExtra6 = ""; strExtra7 = ""; strExtra8 = ""; strMiddlename = ""; strLastname = ""; strExtra9 = ""; strOfficeStreet = ""; strOfficeCity = ""; strOfficestate = ""; strHomestreet = ""; strHomecity = ""; strHomestate = ""; PhFnme = ""; MidDnme = ""; PhLname = ""; hADdre = ""; PhHa = ""; mobHa = ""; OtADdre = ""; WADdre = ""; strExtra10 = ""; attachmentNames = "";
                            doc = emp1.Document;
                            if (emp1 != null)
                            {


                                // Any exception while reading items is swallowed here. The contact
                                // is then still exported with the values read before the failure
                                // and empty strings for the rest. Exceptions from the writing
                                // steps below are caught by the per-contact handler instead.
                                try
                                {
                                    // Each value is the string that replaceNull returns for the
                                    // item. Items read twice, namely FirstName, SDMiddle, LastName
                                    // and UAddress, give the same value under two variable names.
                                    strBody = replaceNull(doc.GetItemValue("Body"));
                                    strNickName = replaceNull(doc.GetItemValue("DNickname"));
                                    strCompanyName = replaceNull(doc.GetItemValue("BCompany2"));
                                    strjobtilte = replaceNull(doc.GetItemValue("BCompany1"));
                                    strDepartment = replaceNull(doc.GetItemValue("BCompany"));
                                    straddress = replaceNull(doc.GetItemValue("UAddress"));
                                    strComments = replaceNull(doc.GetItemValue("EComment"));
                                    strSpouseName = replaceNull(doc.GetItemValue("a5"));
                                    strchildrens = replaceNull(doc.GetItemValue("a5"));
                                    strOfficephone = replaceNull(doc.GetItemValue("G2"));
                                    strFax = replaceNull(doc.GetItemValue("G1a"));
                                    strCarphone = replaceNull(doc.GetItemValue("G1"));
                                    strOfficephone2 = replaceNull(doc.GetItemValue("G2a"));
                                    strHomePhone = replaceNull(doc.GetItemValue("G5a"));
                                    strHomeFax = replaceNull(doc.GetItemValue("G4a"));
                                    strHomepage = replaceNull(doc.GetItemValue("U2"));
                                    strofficepincode = replaceNull(doc.GetItemValue("B1b"));
                                    strOfficeCountry = replaceNull(doc.GetItemValue("B1g"));
                                    strHomepincode = replaceNull(doc.GetItemValue("PHmPin"));
                                    strHomeCountry = replaceNull(doc.GetItemValue("PHmCty"));
                                    strBirthAnniversary = replaceNull(doc.GetItemValue("P3"));
                                    strEmailDisplayname = replaceNull(doc.GetItemValue("LName"));
                                    strEmailAddress = replaceNull(doc.GetItemValue("U1"));
                                    strFirstName = replaceNull(doc.GetItemValue("FirstName"));
                                    strPhone3 = replaceNull(doc.GetItemValue("G7a"));
                                    strPrefix = replaceNull(doc.GetItemValue("PTitle"));
                                    strPager = replaceNull(doc.GetItemValue("G8a"));
                                    strWeddingAnniversary = replaceNull(doc.GetItemValue("P2"));
                                    strMiddlename = replaceNull(doc.GetItemValue("SDMiddle"));
                                    strLastname = replaceNull(doc.GetItemValue("LastName"));
                                    strOfficeStreet = replaceNull(doc.GetItemValue("B1d"));
                                    strOfficeCity = replaceNull(doc.GetItemValue("B1e"));
                                    strOfficestate = replaceNull(doc.GetItemValue("B1f"));
                                    strHomestreet = replaceNull(doc.GetItemValue("PHmStr"));
                                    strHomecity = replaceNull(doc.GetItemValue("PHmCty"));
                                    strHomestate = replaceNull(doc.GetItemValue("PHmPro"));
                                    PhFnme = replaceNull(doc.GetItemValue("FirstName"));
                                    MidDnme = replaceNull(doc.GetItemValue("SDMiddle"));
                                    PhLname = replaceNull(doc.GetItemValue("LastName"));
                                    hADdre = replaceNull(doc.GetItemValue("UAddress"));
                                    OtADdre = replaceNull(doc.GetItemValue("EAddress"));
                                    WADdre = replaceNull(doc.GetItemValue("BAddress"));
                                    attachmentNames = "";
                                }
                                catch (Exception ex)
                                {

                                }
                            }
                            // Each data value is wrapped in double quotes, so a comma inside a
                            // value stays within its field. Values follow the order of the
                            // assignments below, with no comma after the last one.
                            if (exportFormat == "M365")
                            {
                                writedata = "\"" + strNickName + "\"" + ",";
                                writedata = writedata + "\"" + strCompanyName + "\"" + ",";
                                writedata = writedata + "\"" + strjobtilte + "\"" + ",";
                                writedata = writedata + "\"" + strDepartment + "\"" + ",";
                                writedata = writedata + "\"" + straddress + "\"" + ",";
                                writedata = writedata + "\"" + strComments + "\"" + ",";
                                writedata = writedata + "\"" + strExtra1 + "\"" + ",";
                                writedata = writedata + "\"" + strExtra2 + "\"" + ",";
                                writedata = writedata + "\"" + strSpouseName + "\"" + ",";
                                writedata = writedata + "\"" + strchildrens + "\"" + ",";
                                writedata = writedata + "\"" + strOfficephone + "\"" + ",";
                                writedata = writedata + "\"" + strFax + "\"" + ",";
                                writedata = writedata + "\"" + strCarphone + "\"" + ",";
                                writedata = writedata + "\"" + strOfficephone2 + "\"" + ",";
                                writedata = writedata + "\"" + strHomePhone + "\"" + ",";
                                writedata = writedata + "\"" + strHomeFax + "\"" + ",";
                                writedata = writedata + "\"" + strHomepage + "\"" + ",";
                                writedata = writedata + "\"" + strofficepincode + "\"" + ",";
                                writedata = writedata + "\"" + strOfficeCountry + "\"" + ",";
                                writedata = writedata + "\"" + strHomepincode + "\"" + ",";
                                writedata = writedata + "\"" + strHomeCountry + "\"" + ",";
                                writedata = writedata + "\"" + strBirthAnniversary + "\"" + ",";
                                writedata = writedata + "\"" + strEmailDisplayname + "\"" + ",";
                                writedata = writedata + "\"" + strEmailAddress + "\"" + ",";
                                writedata = writedata + "\"" + strFirstName + "\"" + ",";
                                writedata = writedata + "\"" + strExtra3 + "\"" + ",";
                                writedata = writedata + "\"" + strPhone3 + "\"" + ",";
                                writedata = writedata + "\"" + strPrefix + "\"" + ",";
                                writedata = writedata + "\"" + strExtra4 + "\"" + ",";
                                writedata = writedata + "\"" + strPager + "\"" + ",";
                                writedata = writedata + "\"" + strWeddingAnniversary + "\"" + ",";
                                writedata = writedata + "\"" + strExtra5 + "\"" + ",";
                                writedata = writedata + "\"" + strExtra6 + "\"" + ",";
                                writedata = writedata + "\"" + strExtra7 + "\"" + ",";
                                writedata = writedata + "\"" + strExtra8 + "\"" + ",";
                                writedata = writedata + "\"" + strMiddlename + "\"" + ",";
                                writedata = writedata + "\"" + strLastname + "\"" + ",";
                                writedata = writedata + "\"" + strExtra9 + "\"" + ",";
                                writedata = writedata + "\"" + strOfficeStreet + "\"" + ",";
                                writedata = writedata + "\"" + strOfficeCity + "\"" + ",";
                                writedata = writedata + "\"" + strOfficestate + "\"" + ",";
                                writedata = writedata + "\"" + strHomestreet + "\"" + ",";
                                writedata = writedata + "\"" + strHomecity + "\"" + ",";
                                writedata = writedata + "\"" + strHomestate + "\"" + ",";
                                writedata = writedata + "\"" + PhFnme + "\"" + ",";
                                writedata = writedata + "\"" + MidDnme + "\"" + ",";
                                writedata = writedata + "\"" + PhLname + "\"" + ",";
                                writedata = writedata + "\"" + hADdre + "\"" + ",";
                                writedata = writedata + "\"" + PhHa + "\"" + ",";
                                writedata = writedata + "\"" + mobHa + "\"" + ",";
                                writedata = writedata + "\"" + OtADdre + "\"" + ",";
                                writedata = writedata + "\"" + WADdre + "\"" + ",";
                                writedata = writedata + "\"" + strExtra10 + "\"";
                                writedata = writedata + System.Environment.NewLine;
                                // Rows go through the same writer as the header, one per entry,
                                // including entries whose item reads stopped part-way.
                                streamWri.Write(writedata);
                            }
                            else
                            {
                                // A fresh MapiContact is built for each row, and only non-empty
                                // values are assigned, so any property left unset keeps the
                                // library default. The CHIMP, VCF and OUTLOOK branches apply the
                                // same assignments in the same order, so a change to one mapping
                                // belongs in all three.
                                if (exportFormat == "CHIMP")
                                {
                                    mc = new Aspose.Email.Mapi.MapiContact();
                                    if (strNickName != "")
                                        mc.NameInfo.Nickname = strNickName;
                                    if (strCompanyName != "")
                                        mc.ProfessionalInfo.CompanyName = strCompanyName;
                                    if (strjobtilte != "")
                                        mc.ProfessionalInfo.Title = strjobtilte;
                                    if (strDepartment != "")
                                        mc.ProfessionalInfo.DepartmentName = strDepartment;
                                    if (straddress != "")
                                        mc.PhysicalAddresses.HomeAddress.Address = straddress;
                                    if (strComments != "")
                                        mc.Body = strComments;
                                    if (strSpouseName != "")
                                        mc.PersonalInfo.SpouseName = strSpouseName;
                                    if (strchildrens != "")
                                        mc.PersonalInfo.Children = strchildrens.Split(',');
                                    if (strOfficephone != "")
                                        mc.Telephones.BusinessTelephoneNumber = strOfficephone;
                                    if (strFax != "")
                                        mc.ElectronicAddresses.BusinessFax.FaxNumber = strFax;
                                    if (strCarphone != "")
                                        mc.Telephones.CarTelephoneNumber = strCarphone;
                                    if (strOfficephone2 != "")
                                        mc.Telephones.Business2TelephoneNumber = strOfficephone2;
                                    if (strHomePhone != "")
                                        mc.Telephones.HomeTelephoneNumber = strHomePhone;
                                    if (strHomeFax != "")
                                        mc.ElectronicAddresses.HomeFax.FaxNumber = strHomeFax;
                                    if (strHomepage != "")
                                        mc.PersonalInfo.PersonalHomePage = strHomepage;
                                    if (strofficepincode != "")
                                        mc.PhysicalAddresses.WorkAddress.PostalCode = strofficepincode;
                                    if (strOfficeCountry != "")
                                        mc.PhysicalAddresses.WorkAddress.Country = strOfficeCountry;
                                    if (strHomepincode != "")
                                        mc.PhysicalAddresses.HomeAddress.PostalCode = strHomepincode;
                                    if (strHomeCountry != "")
                                        mc.PhysicalAddresses.HomeAddress.Country = strHomeCountry;
                                    // A date is read in the current culture; one it cannot read is
                                    // left unset, and the contact is still added.
                                    if (strBirthAnniversary != "" && DateTime.TryParse(strBirthAnniversary, out date))
                                        mc.Events.Birthday = date;
                                    if (strEmailDisplayname != "")
                                        mc.ElectronicAddresses.Email1.DisplayName = strEmailDisplayname;
                                    if (strEmailAddress != "")
                                        mc.ElectronicAddresses.Email1.EmailAddress = strEmailAddress;
                                    if (strFirstName != "")
                                        mc.NameInfo.GivenName = strFirstName;
                                    if (strPhone3 != "")
                                        mc.Telephones.TtyTddPhoneNumber = strPhone3;
                                    if (strPager != "")
                                        mc.Telephones.PagerTelephoneNumber = strPager;
                                    // Parsed the same way as the birthday. A value that TryParse
                                    // rejects leaves WeddingAnniversary unset.
                                    if (strWeddingAnniversary != "" && DateTime.TryParse(strWeddingAnniversary, out date))
                                        mc.Events.WeddingAnniversary = date;
                                    // The SDMiddle item is stored as Initials, not as a middle
                                    // name.
                                    if (strMiddlename != "")
                                        mc.NameInfo.Initials = strMiddlename;
                                    if (strLastname != "")
                                        mc.NameInfo.Surname = strLastname;
                                    if (strOfficeStreet != "")
                                        mc.PhysicalAddresses.WorkAddress.Street = strOfficeStreet;
                                    if (strOfficeCity != "")
                                        mc.PhysicalAddresses.WorkAddress.City = strOfficeCity;
                                    if (strOfficestate != "")
                                        mc.PhysicalAddresses.WorkAddress.StateOrProvince = strOfficestate;
                                    if (strHomestreet != "")
                                        mc.PhysicalAddresses.HomeAddress.Street = strHomestreet;
                                    if (strHomecity != "")
                                        mc.PhysicalAddresses.HomeAddress.City = strHomecity;
                                    if (strHomestate != "")
                                        mc.PhysicalAddresses.HomeAddress.StateOrProvince = strHomestate;
                                    // These four assignments reuse the items FirstName, SDMiddle,
                                    // LastName and UAddress. Because they come later, each one
                                    // overrides the earlier assignment to the same property
                                    // whenever its value is non-empty.
                                    if (PhFnme != "")
                                        mc.NameInfo.GivenName = PhFnme;
                                    if (MidDnme != "")
                                        mc.NameInfo.Initials = MidDnme;
                                    if (PhLname != "")
                                        mc.NameInfo.Surname = PhLname;
                                    if (hADdre != "")
                                        mc.PhysicalAddresses.HomeAddress.Address = hADdre;
                                    if (OtADdre != "")
                                        mc.PhysicalAddresses.OtherAddress.Address = OtADdre;
                                    if (WADdre != "")
                                        mc.PhysicalAddresses.WorkAddress.Address = WADdre;
                                    // This runs after the EComment assignment, so when both values
                                    // are non-empty Body replaces the comment. The comment
                                    // survives only when Body is empty.
                                    if (strBody != "")
                                        mc.Body = strBody;
                                    // Only items named exactly $FILE count as attachments. The
                                    // first value of each is the attachment's name, which is used
                                    // both to look it up with GetAttachment and to name the
                                    // extracted copy.
                                    if (doc.HasEmbedded)
                                    {
                                        items = (object[])doc.Items;
                                        foreach (NotesItem itemsa in items)
                                        {
                                            if (itemsa.Name.Equals("$FILE"))
                                            {
                                                items1 = (object[])itemsa.Values;
                                                // attachmentNames accumulates attachment names across the loop
                                                // for this contact.
                                                attachmentNames = attachmentNames + items1[0].ToString() + Environment.NewLine;

                                                // tempPath is joined to the row number with no
                                                // separator in between. It must therefore end with
                                                // one for the folder to sit inside it; with such a
                                                // tempPath, row 7 gets tempPath followed by 7. Each
                                                // row gets its own folder, so attachments of
                                                // different contacts never share a path.
                                                ftempDirectory = tempPath + rowCount.ToString();

                                                // CreateDirectory does nothing when the folder
                                                // already exists, so a second $FILE item on the same
                                                // row reuses the folder.
                                                System.IO.Directory.CreateDirectory(ftempDirectory);

                                                // Path.GetFileName keeps only the last segment of
                                                // the stored name, so "docs\a.pdf" is written as
                                                // a.pdf directly inside the row folder.
                                                ftempFileName = ftempDirectory + @"\" + Path.GetFileName(items1[0].ToString());
                                                // An exception from GetAttachment or ExtractFile is
                                                // outside the inner try below. It ends this contact
                                                // through the per-contact handler.
                                                doc.GetAttachment(items1[0].ToString()).ExtractFile(ftempFileName);
                                                try
                                                {
                                                    // The bytes come from the extracted copy on disk. If
                                                    // reading or adding this one attachment fails, the
                                                    // error is swallowed and the contact is kept without
                                                    // it.
                                                    mc.Attachments.Add(ftempFileName, System.IO.File.ReadAllBytes(ftempFileName));
                                                }
                                                catch
                                                {

                                                }
                                            }
                                        }
                                    }



                                    // The contact is added to the open currentFolder. Saving or
                                    // closing that store happens outside this method.
                                    currentFolder.AddMapiMessageItem(mc);
                                }
                                else if (exportFormat == "VCF")
                                {
                                    // The file name starts from strFirstName, falls back to
                                    // PhFnme, and goes through RemoveSpecialCharacters before use.
                                    // With a resulting name Li on row 5, the path is
                                    // outputFolder\Li-5.vcf.
                                    vcfName = strFirstName;
                                    if (vcfName == "")
                                    {
                                        vcfName = PhFnme;
                                    }
                                    vcfName = RemoveSpecialCharacters(vcfName);

                                    cfileName = outputFolder + @"\" + vcfName + "-" + rowCount.ToString() + ".vcf";
                                    // Paths longer than 250 characters are rebuilt with the name
                                    // cut to at most its first 50 characters.
                                    if (cfileName.Length > 250)
                                    {
                                        // Worked example: a 20-character folder, a 240-character
                                        // name and row 3 give 20+1+240+2+4 = 267 characters, which
                                        // is over 250. Cutting the name to 50 gives 20+1+50+2+4 =
                                        // 77. A name of 50 characters or fewer is kept whole.
                                        cfileName = outputFolder + @"\" + vcfName.Substring(0, Math.Min(50, vcfName.Length)) + "-" + rowCount.ToString() + ".vcf";
                                    }
                                    // Built with the same mappings and order as the CHIMP contact.
                                    // Only the final step differs: the contact is saved to a file
                                    // instead of being added to currentFolder.
                                    mc1 = new Aspose.Email.Mapi.MapiContact();
                                    if (strNickName != "")
                                        mc1.NameInfo.Nickname = strNickName;
                                    if (strCompanyName != "")
                                        mc1.ProfessionalInfo.CompanyName = strCompanyName;
                                    if (strjobtilte != "")
                                        mc1.ProfessionalInfo.Title = strjobtilte;
                                    if (strDepartment != "")
                                        mc1.ProfessionalInfo.DepartmentName = strDepartment;
                                    if (straddress != "")
                                        mc1.PhysicalAddresses.HomeAddress.Address = straddress;
                                    if (strComments != "")
                                        mc1.Body = strComments;
                                    if (strSpouseName != "")
                                        mc1.PersonalInfo.SpouseName = strSpouseName;
                                    if (strchildrens != "")
                                        mc1.PersonalInfo.Children = strchildrens.Split(',');
                                    if (strOfficephone != "")
                                        mc1.Telephones.BusinessTelephoneNumber = strOfficephone;
                                    if (strFax != "")
                                        mc1.ElectronicAddresses.BusinessFax.FaxNumber = strFax;
                                    if (strCarphone != "")
                                        mc1.Telephones.CarTelephoneNumber = strCarphone;
                                    if (strOfficephone2 != "")
                                        mc1.Telephones.Business2TelephoneNumber = strOfficephone2;
                                    if (strHomePhone != "")
                                        mc1.Telephones.HomeTelephoneNumber = strHomePhone;
                                    if (strHomeFax != "")
                                        mc1.ElectronicAddresses.HomeFax.FaxNumber = strHomeFax;
                                    if (strHomepage != "")
                                        mc1.PersonalInfo.PersonalHomePage = strHomepage;
                                    if (strofficepincode != "")
                                        mc1.PhysicalAddresses.WorkAddress.PostalCode = strofficepincode;
                                    if (strOfficeCountry != "")
                                        mc1.PhysicalAddresses.WorkAddress.Country = strOfficeCountry;
                                    if (strHomepincode != "")
                                        mc1.PhysicalAddresses.HomeAddress.PostalCode = strHomepincode;
                                    if (strHomeCountry != "")
                                        mc1.PhysicalAddresses.HomeAddress.Country = strHomeCountry;
                                    if (strBirthAnniversary != "" && DateTime.TryParse(strBirthAnniversary, out date))
                                        mc1.Events.Birthday = date;
                                    if (strEmailDisplayname != "")
                                        mc1.ElectronicAddresses.Email1.DisplayName = strEmailDisplayname;
                                    if (strEmailAddress != "")
                                        mc1.ElectronicAddresses.Email1.EmailAddress = strEmailAddress;
                                    if (strFirstName != "")
                                        mc1.NameInfo.GivenName = strFirstName;
                                    if (strPhone3 != "")
                                        mc1.Telephones.TtyTddPhoneNumber = strPhone3;
                                    if (strPager != "")
                                        mc1.Telephones.PagerTelephoneNumber = strPager;
                                    if (strWeddingAnniversary != "" && DateTime.TryParse(strWeddingAnniversary, out date))
                                        mc1.Events.WeddingAnniversary = date;
                                    if (strMiddlename != "")
                                        mc1.NameInfo.Initials = strMiddlename;
                                    if (strLastname != "")
                                        mc1.NameInfo.Surname = strLastname;
                                    if (strOfficeStreet != "")
                                        mc1.PhysicalAddresses.WorkAddress.Street = strOfficeStreet;
                                    if (strOfficeCity != "")
                                        mc1.PhysicalAddresses.WorkAddress.City = strOfficeCity;
                                    if (strOfficestate != "")
                                        mc1.PhysicalAddresses.WorkAddress.StateOrProvince = strOfficestate;
                                    if (strHomestreet != "")
                                        mc1.PhysicalAddresses.HomeAddress.Street = strHomestreet;
                                    if (strHomecity != "")
                                        mc1.PhysicalAddresses.HomeAddress.City = strHomecity;
                                    if (strHomestate != "")
                                        mc1.PhysicalAddresses.HomeAddress.StateOrProvince = strHomestate;
                                    if (PhFnme != "")
                                        mc1.NameInfo.GivenName = PhFnme;
                                    if (MidDnme != "")
                                        mc1.NameInfo.Initials = MidDnme;
                                    if (PhLname != "")
                                        mc1.NameInfo.Surname = PhLname;
                                    if (hADdre != "")
                                        mc1.PhysicalAddresses.HomeAddress.Address = hADdre;
                                    if (OtADdre != "")
                                        mc1.PhysicalAddresses.OtherAddress.Address = OtADdre;
                                    if (WADdre != "")
                                        mc1.PhysicalAddresses.WorkAddress.Address = WADdre;
                                    if (strBody != "")
                                        mc1.Body = strBody;
                                    if (doc.HasEmbedded)
                                    {
                                        // items1 first holds the document's items and is then
                                        // reassigned inside the loop to one item's values. foreach
                                        // keeps the array it started with, so the reassignment
                                        // does not change which items are visited.
                                        items1 = (object[])doc.Items;
                                        foreach (NotesItem itemsa in items1)
                                        {
                                            if (itemsa.Name.Equals("$FILE"))
                                            {
                                                items1 = (object[])itemsa.Values;
                                                attachmentNames = attachmentNames + items1[0].ToString() + Environment.NewLine;

                                                ftempDirectory = tempPath + rowCount.ToString();

                                                System.IO.Directory.CreateDirectory(ftempDirectory);

                                                ftempFileName = ftempDirectory + @"\" + Path.GetFileName(items1[0].ToString());
                                                doc.GetAttachment(items1[0].ToString()).ExtractFile(ftempFileName);
                                                try
                                                {
                                                    mc1.Attachments.Add(ftempFileName, System.IO.File.ReadAllBytes(ftempFileName));
                                                }
                                                catch
                                                {

                                                }
                                            }
                                        }
                                    }

                                    // The contact is written only here, after all fields and
                                    // attachments are set. An exception from Save ends this
                                    // contact through the per-contact handler.
                                    mc1.Save(cfileName, ContactSaveFormat.VCard);
                                }
                                else if (exportFormat == "OUTLOOK")
                                {
                                    // Named like the VCF files, so a resulting name Li on row 5
                                    // becomes outputFolder\Li-5.msg. The same 250-character limit
                                    // and 50-character cut apply below.
                                    msgName = strFirstName;
                                    if (msgName == "")
                                    {
                                        msgName = PhFnme;
                                    }
                                    msgName = RemoveSpecialCharacters(msgName);

                                    ffileName = outputFolder + @"\" + msgName + "-" + rowCount.ToString() + ".msg";
                                    if (ffileName.Length > 250)
                                    {
                                        ffileName = outputFolder + @"\" + msgName.Substring(0, Math.Min(50, msgName.Length)) + "-" + rowCount.ToString() + ".msg";
                                    }
                                    // Built with the same mappings and order as the CHIMP and VCF
                                    // contacts.
                                    mc2 = new Aspose.Email.Mapi.MapiContact();
                                    if (strNickName != "")
                                        mc2.NameInfo.Nickname = strNickName;
                                    if (strCompanyName != "")
                                        mc2.ProfessionalInfo.CompanyName = strCompanyName;
                                    if (strjobtilte != "")
                                        mc2.ProfessionalInfo.Title = strjobtilte;
                                    if (strDepartment != "")
                                        mc2.ProfessionalInfo.DepartmentName = strDepartment;
                                    if (straddress != "")
                                        mc2.PhysicalAddresses.HomeAddress.Address = straddress;
                                    if (strComments != "")
                                        mc2.Body = strComments;
                                    if (strSpouseName != "")
                                        mc2.PersonalInfo.SpouseName = strSpouseName;
                                    if (strchildrens != "")
                                        mc2.PersonalInfo.Children = strchildrens.Split(',');
                                    if (strOfficephone != "")
                                        mc2.Telephones.BusinessTelephoneNumber = strOfficephone;
                                    if (strFax != "")
                                        mc2.ElectronicAddresses.BusinessFax.FaxNumber = strFax;
                                    if (strCarphone != "")
                                        mc2.Telephones.CarTelephoneNumber = strCarphone;
                                    if (strOfficephone2 != "")
                                        mc2.Telephones.Business2TelephoneNumber = strOfficephone2;
                                    if (strHomePhone != "")
                                        mc2.Telephones.HomeTelephoneNumber = strHomePhone;
                                    if (strHomeFax != "")
                                        mc2.ElectronicAddresses.HomeFax.FaxNumber = strHomeFax;
                                    if (strHomepage != "")
                                        mc2.PersonalInfo.PersonalHomePage = strHomepage;
                                    if (strofficepincode != "")
                                        mc2.PhysicalAddresses.WorkAddress.PostalCode = strofficepincode;
                                    if (strOfficeCountry != "")
                                        mc2.PhysicalAddresses.WorkAddress.Country = strOfficeCountry;
                                    if (strHomepincode != "")
                                        mc2.PhysicalAddresses.HomeAddress.PostalCode = strHomepincode;
                                    if (strHomeCountry != "")
                                        mc2.PhysicalAddresses.HomeAddress.Country = strHomeCountry;
                                    if (strBirthAnniversary != "" && DateTime.TryParse(strBirthAnniversary, out date))
                                        mc2.Events.Birthday = date;
                                    if (strEmailDisplayname != "")
                                        mc2.ElectronicAddresses.Email1.DisplayName = strEmailDisplayname;
                                    if (strEmailAddress != "")
                                        mc2.ElectronicAddresses.Email1.EmailAddress = strEmailAddress;
                                    if (strFirstName != "")
                                        mc2.NameInfo.GivenName = strFirstName;
                                    if (strPhone3 != "")
                                        mc2.Telephones.TtyTddPhoneNumber = strPhone3;
                                    if (strPager != "")
                                        mc2.Telephones.PagerTelephoneNumber = strPager;
                                    if (strWeddingAnniversary != "" && DateTime.TryParse(strWeddingAnniversary, out date))
                                        mc2.Events.WeddingAnniversary = date;
                                    if (strMiddlename != "")
                                        mc2.NameInfo.Initials = strMiddlename;
                                    if (strLastname != "")
                                        mc2.NameInfo.Surname = strLastname;
                                    if (strOfficeStreet != "")
                                        mc2.PhysicalAddresses.WorkAddress.Street = strOfficeStreet;
                                    if (strOfficeCity != "")
                                        mc2.PhysicalAddresses.WorkAddress.City = strOfficeCity;
                                    if (strOfficestate != "")
                                        mc2.PhysicalAddresses.WorkAddress.StateOrProvince = strOfficestate;
                                    if (strHomestreet != "")
                                        mc2.PhysicalAddresses.HomeAddress.Street = strHomestreet;
                                    if (strHomecity != "")
                                        mc2.PhysicalAddresses.HomeAddress.City = strHomecity;
                                    if (strHomestate != "")
                                        mc2.PhysicalAddresses.HomeAddress.StateOrProvince = strHomestate;
                                    if (PhFnme != "")
                                        mc2.NameInfo.GivenName = PhFnme;
                                    if (MidDnme != "")
                                        mc2.NameInfo.Initials = MidDnme;
                                    if (PhLname != "")
                                        mc2.NameInfo.Surname = PhLname;
                                    if (hADdre != "")
                                        mc2.PhysicalAddresses.HomeAddress.Address = hADdre;
                                    if (OtADdre != "")
                                        mc2.PhysicalAddresses.OtherAddress.Address = OtADdre;
                                    if (WADdre != "")
                                        mc2.PhysicalAddresses.WorkAddress.Address = WADdre;
                                    if (strBody != "")
                                        mc2.Body = strBody;
                                    if (doc.HasEmbedded)
                                    {
                                        // As in the VCF branch, items2 is reassigned to one item's
                                        // values inside the loop, while foreach keeps iterating
                                        // the document's original item array.
                                        items2 = (object[])doc.Items;
                                        foreach (NotesItem itemsa in items2)
                                        {

                                            if (itemsa.Name.Equals("$FILE"))
                                            {
                                                items2 = (object[])itemsa.Values;
                                                attachmentNames = attachmentNames + items2[0].ToString() + Environment.NewLine;

                                                ftempDirectory = tempPath + rowCount.ToString();

                                                System.IO.Directory.CreateDirectory(ftempDirectory);

                                                ftempFileName = ftempDirectory + @"\" + Path.GetFileName(items2[0].ToString());
                                                doc.GetAttachment(items2[0].ToString()).ExtractFile(ftempFileName);
                                                try
                                                {
                                                    mc2.Attachments.Add(ftempFileName, System.IO.File.ReadAllBytes(ftempFileName));
                                                }
                                                catch
                                                {

                                                }
                                            }
                                        }
                                    }

                                    // Written in MSG format at ffileName, once per contact.
                                    mc2.Save(ffileName, ContactSaveFormat.Msg);
                                }
                            }

                        }
                        catch (Exception oe)
                        {
                            // Invoke runs the delegate on the UI thread and waits, so the export
                            // pauses until the message box is closed. Called from the UI thread
                            // itself, Invoke runs the delegate directly. After this the row still
                            // counts toward progress.
                            this.treeView1.Invoke((MethodInvoker)delegate { MessageBox.Show(oe.Message); });
                        }
                        // Progress advances for every row, failed or not. The InvokeRequired check
                        // on treeView1 also decides the path for label2 and progressBar1, which
                        // holds while all three controls live on the form's one UI thread.
                        if (this.treeView1.InvokeRequired)
                        {
                            this.treeView1.Invoke(progressInvoker ?? (progressInvoker = new MethodInvoker(() =>
                            {
                                this.label2.Text = "正在迁移名片: " + rowCount.ToString();
                                // rowCount never exceeds totalcountitems, the Maximum set before
                                // the loop, so this value stays in range. After the last row the
                                // bar is full.
                                this.progressBar1.Value = rowCount;
                            })));
                        }
                        else
                        {
                            this.label2.Text = "正在迁移名片: " + rowCount.ToString();
                            this.progressBar1.Value = rowCount;
                        }
                        rowCount++;
                    }






                    // The writer is closed only for M365, the one format that opened it. Closing
                    // flushes buffered rows, so some rows may not be in contacts.txt until this
                    // line runs.
                    if (exportFormat == "M365")
                    {
                        streamWri.Close();
                    }


                }
            }
            catch (Exception ex)
            {
                // throw; rethrows the same exception object with its original stack trace.
                throw;
            }
        }
    }
}
