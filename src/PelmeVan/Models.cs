using System.Collections.Generic;
using System.Windows.Forms;

namespace PelmeVan
{
    /// <summary>
    /// One view or folder of a source database: its Notes view name, its path in the folder tree,
    /// its folder class and the tree node that shows it.
    /// </summary>
    public class FolderList
    {
        public string foldername;
        public string folderpath;
        public string type;
        public string FullPath;
        public int record;
        public TreeNode TreeNode;
    }

    /// <summary>
    /// One extracted attachment: its name and where it was written.
    /// </summary>
    public class AttachmentList
    {
        public string fileName;
        public string filepath;
    }

    /// <summary>
    /// One row of the item list: the header fields of a mail, appointment, task or contact.
    /// </summary>
    public class clsMessageHeader
    {
        public int no;
        public string szFrom, szTo, szCc, szBcc, szSubject, szDate, szTYPE, szATTSTAT, htmlbody, plainbody;
        public string locations, startdate, enddate, startdate_timezone, enddate_timezone;
        public List<AttachmentList> List_Attachment;
        public string ShortName, CompanyName, JobTitle, Department, Location, Comment, Assistant, Manager, Spouse, Children;
        public string OfficePhoneNumber, OfficeFAXPhoneNumber, CellPhoneNumber, PhoneNumber_6, PhoneNumber, HomeFAXPhoneNumber;
        public string WebSite, OfficeZIP, OfficeCountry, Zip, country, Birthday, Form, HomeAddress, FullName, AreaCodeFromLoc;
        public string MiscPhone1, MiscPhone2, MiscPhone3, PersPager, Anniversary, AltFullNameSort, MailDomain, MailSystem;
        public string NameDisplayPref, Title, Suffix, Categories, OfficeStreetAddress, OfficeCity, OfficeState, StreetAddress;
        public string City, State, FirstName, MiddleInitial, LastName, MailAddress, AltFullName, AltFullNameLanguage;
        public string InternetAddress, BusinessAddress;
    }

    /// <summary>
    /// The program's title, version and its about, buy, support and help addresses.
    /// </summary>
    public class Product
    {
        public string pd_title, pd_version, pd_about_url, pd_buyurl, pd_support_url, pd_helpurl;
    }

    /// <summary>
    /// The stored licence key and the plan it grants.
    /// </summary>
    public class Lisense
    {
        public string Key;
        public string Plan;
    }
}
