// Stand-in for the licensed e-mail library's contact item (namespace Aspose.Email.Mapi): plain
// property sets, saved as a hand-written vCard 3.0 or as an Outlook contact .msg through MsgKit.
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace Aspose.Email.Mapi
{
    public enum ContactSaveFormat { VCard, Msg }

    public class MapiNameInfo
    {
        public string Nickname { get; set; }
        public string GivenName { get; set; }
        public string MiddleName { get; set; }
        public string Initials { get; set; }
        public string Surname { get; set; }
        public string DisplayName => string.Join(" ", new[] { GivenName, MiddleName, Surname }.Where(s => !string.IsNullOrEmpty(s)));
    }

    public class MapiProfessionalInfo
    {
        public string CompanyName { get; set; }
        public string Title { get; set; }
        public string DepartmentName { get; set; }
        public string ManagerName { get; set; }
        public string OfficeLocation { get; set; }
        public string Profession { get; set; }
        public string Assistant { get; set; }
    }

    public class MapiPhysicalAddress
    {
        public string Address { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string StateOrProvince { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        public string CountryCode { get; set; }
    }

    public class MapiPhysicalAddresses
    {
        public MapiPhysicalAddress HomeAddress { get; } = new MapiPhysicalAddress();
        public MapiPhysicalAddress WorkAddress { get; } = new MapiPhysicalAddress();
        public MapiPhysicalAddress OtherAddress { get; } = new MapiPhysicalAddress();
    }

    public class MapiPersonalInfo
    {
        public string SpouseName { get; set; }
        public string[] Children { get; set; }
        public string PersonalHomePage { get; set; }
        public string BusinessHomePage { get; set; }
    }

    public class MapiTelephones
    {
        public string BusinessTelephoneNumber { get; set; }
        public string Business2TelephoneNumber { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string Home2TelephoneNumber { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string CarTelephoneNumber { get; set; }
        public string PagerTelephoneNumber { get; set; }
        public string TtyTddPhoneNumber { get; set; }
        public string AssistantTelephoneNumber { get; set; }
        public string CallbackTelephoneNumber { get; set; }
        public string CompanyMainTelephoneNumber { get; set; }
        public string IsdnNumber { get; set; }
        public string OtherTelephoneNumber { get; set; }
        public string PrimaryTelephoneNumber { get; set; }
        public string RadioTelephoneNumber { get; set; }
        public string TelexNumber { get; set; }
    }

    public class MapiElectronicAddress
    {
        public string DisplayName { get; set; }
        public string EmailAddress { get; set; }
        public string FaxNumber { get; set; }
    }

    public class MapiElectronicAddresses
    {
        public MapiElectronicAddress Email1 { get; } = new MapiElectronicAddress();
        public MapiElectronicAddress Email2 { get; } = new MapiElectronicAddress();
        public MapiElectronicAddress Email3 { get; } = new MapiElectronicAddress();
        public MapiElectronicAddress BusinessFax { get; } = new MapiElectronicAddress();
        public MapiElectronicAddress HomeFax { get; } = new MapiElectronicAddress();
    }

    public class MapiEvents
    {
        public DateTime Birthday { get; set; }
        public DateTime WeddingAnniversary { get; set; }
    }

    public class MapiContact : IMapiMessageItem
    {
        public MapiNameInfo NameInfo { get; } = new MapiNameInfo();
        public MapiProfessionalInfo ProfessionalInfo { get; } = new MapiProfessionalInfo();
        public MapiPhysicalAddresses PhysicalAddresses { get; } = new MapiPhysicalAddresses();
        public MapiPersonalInfo PersonalInfo { get; } = new MapiPersonalInfo();
        public MapiTelephones Telephones { get; } = new MapiTelephones();
        public MapiElectronicAddresses ElectronicAddresses { get; } = new MapiElectronicAddresses();
        public MapiEvents Events { get; } = new MapiEvents();
        public string Body { get; set; }
        public MapiAttachmentCollection Attachments { get; } = new MapiAttachmentCollection();

        // The name shown for the contact: the full name, else the nickname, else the first e-mail address.
        string Name() => new[] { NameInfo.DisplayName, NameInfo.Nickname, ElectronicAddresses.Email1.EmailAddress }
            .FirstOrDefault(s => !string.IsNullOrEmpty(s)) ?? "";

        public void Save(string path, ContactSaveFormat format)
        {
            if (format == ContactSaveFormat.Msg) SaveMsg(path);
            else File.WriteAllText(path, VCard());
        }

        // vCard has no place for file attachments, so they are left out of .vcf files.
        string VCard()
        {
            var sb = new StringBuilder("BEGIN:VCARD\r\nVERSION:3.0\r\n");
            string E(string s) => MailWriter.Esc(s);
            string D(DateTime d) => d == default ? null : d.ToString("yyyy-MM-dd");
            void L(string n, string v) => MailWriter.Line(sb, n, v);
            var n_ = NameInfo;
            MailWriter.Line(sb, "N", E(n_.Surname) + ";" + E(n_.GivenName) + ";" + E(n_.MiddleName ?? n_.Initials) + ";;", true);
            MailWriter.Line(sb, "FN", E(Name()), true);
            L("NICKNAME", E(n_.Nickname));
            var p = ProfessionalInfo;
            L("ORG", E(p.CompanyName) + (string.IsNullOrEmpty(p.DepartmentName) ? "" : ";" + E(p.DepartmentName)));
            L("TITLE", E(p.Title));
            L("ROLE", E(p.Profession));
            L("X-MANAGER", E(p.ManagerName));
            L("X-ASSISTANT", E(p.Assistant));
            L("X-OFFICE", E(p.OfficeLocation));
            foreach (var (type, a) in new[] { ("HOME", PhysicalAddresses.HomeAddress), ("WORK", PhysicalAddresses.WorkAddress), ("OTHER", PhysicalAddresses.OtherAddress) })
            {
                L("ADR;TYPE=" + type, ";;" + string.Join(";", new[] { a.Street, a.City, a.StateOrProvince, a.PostalCode, a.Country }.Select(E)));
                L("LABEL;TYPE=" + type, E(a.Address));
            }
            var t = Telephones;
            var fax = ElectronicAddresses;
            foreach (var (type, v) in new[] {
                ("WORK,VOICE", t.BusinessTelephoneNumber), ("WORK,VOICE", t.Business2TelephoneNumber), ("HOME,VOICE", t.HomeTelephoneNumber),
                ("HOME,VOICE", t.Home2TelephoneNumber), ("CELL", t.MobileTelephoneNumber), ("CAR", t.CarTelephoneNumber), ("PAGER", t.PagerTelephoneNumber),
                ("TEXTPHONE", t.TtyTddPhoneNumber), ("X-ASSISTANT", t.AssistantTelephoneNumber), ("X-CALLBACK", t.CallbackTelephoneNumber),
                ("X-COMPANY", t.CompanyMainTelephoneNumber), ("ISDN", t.IsdnNumber), ("VOICE", t.OtherTelephoneNumber), ("PREF", t.PrimaryTelephoneNumber),
                ("X-RADIO", t.RadioTelephoneNumber), ("X-TELEX", t.TelexNumber), ("WORK,FAX", fax.BusinessFax.FaxNumber), ("HOME,FAX", fax.HomeFax.FaxNumber) })
                L("TEL;TYPE=" + type, E(v));
            foreach (var m in new[] { fax.Email1, fax.Email2, fax.Email3 })
                L("EMAIL;TYPE=INTERNET", E(m.EmailAddress));
            L("URL", E(PersonalInfo.PersonalHomePage));
            L("URL;TYPE=WORK", E(PersonalInfo.BusinessHomePage));
            L("BDAY", D(Events.Birthday));
            L("X-ANNIVERSARY", D(Events.WeddingAnniversary));
            L("X-SPOUSE", E(PersonalInfo.SpouseName));
            if (PersonalInfo.Children != null) foreach (var c in PersonalInfo.Children) L("X-CHILD", E(c));
            L("NOTE", E(Body));
            sb.Append("END:VCARD\r\n");
            return sb.ToString();
        }

        void SaveMsg(string path)
        {
            var n = NameInfo; var p = ProfessionalInfo; var t = Telephones; var e = ElectronicAddresses;
            var h = PhysicalAddresses.HomeAddress; var w = PhysicalAddresses.WorkAddress; var o = PhysicalAddresses.OtherAddress;
            MsgKit.Address A(MapiElectronicAddress a) =>
                string.IsNullOrEmpty(a.EmailAddress) ? null : new MsgKit.Address(a.EmailAddress, a.DisplayName ?? a.EmailAddress, MsgKit.Enums.AddressType.Smtp);
            using (var c = new MsgKit.Contact(new MsgKit.Sender("", ""), Name())
            {
                GivenName = n.GivenName, MiddleName = n.MiddleName, SurName = n.Surname, Initials = n.Initials, NickName = n.Nickname,
                Title = p.Title, DepartmentName = p.DepartmentName, ManagerName = p.ManagerName, OfficeLocation = p.OfficeLocation, Profession = p.Profession,
                CompanyMain = new MsgKit.ContactCompanyMain { Name = p.CompanyName, TelephoneNumber = t.CompanyMainTelephoneNumber },
                Assistant = new MsgKit.ContactAssistant { Name = p.Assistant, TelephoneNumber = t.AssistantTelephoneNumber },
                SpouseName = PersonalInfo.SpouseName, ChildrensNames = PersonalInfo.Children?.ToList(), PersonalHomePage = PersonalInfo.PersonalHomePage,
                Home = new MsgKit.ContactHome { Address = h.Address, Street = h.Street, City = h.City, State = h.StateOrProvince, PostalCode = h.PostalCode,
                    Country = h.Country, TelephoneNumber = t.HomeTelephoneNumber, TelephoneNumber2 = t.Home2TelephoneNumber, FaxNumber = e.HomeFax.FaxNumber },
                Business = new MsgKit.ContactBusiness { Street = w.Street, City = w.City, State = w.StateOrProvince, PostalCode = w.PostalCode, Country = w.Country,
                    HomePage = PersonalInfo.BusinessHomePage, TelephoneNumber = t.BusinessTelephoneNumber, FaxNumber = e.BusinessFax.FaxNumber },
                Work = new MsgKit.ContactWork { Address = w.Address, CountryCode = w.CountryCode },
                Other = new MsgKit.ContactOther { Address = o.Address, Street = o.Street, City = o.City, State = o.StateOrProvince, PostalCode = o.PostalCode,
                    Country = o.Country, TelephoneNumber = t.OtherTelephoneNumber },
                OfficeTelephoneNumber = t.Business2TelephoneNumber, MobileTelephoneNumber = t.MobileTelephoneNumber, CarTelePhoneNumber = t.CarTelephoneNumber,
                PagerTelephoneNumber = t.PagerTelephoneNumber, TTYTDDPhoneNumber = t.TtyTddPhoneNumber, CallBackTelePhoneNumber = t.CallbackTelephoneNumber,
                ISDNNumber = t.IsdnNumber, PrimaryTelephoneNumber = t.PrimaryTelephoneNumber, RadioTelephoneNumber = t.RadioTelephoneNumber, TelexNumber = t.TelexNumber,
                Email1 = A(e.Email1), Email2 = A(e.Email2), Email3 = A(e.Email3),
                BirthDay = Events.Birthday == default ? (DateTime?)null : Events.Birthday,
                WeddingAnniversary = Events.WeddingAnniversary == default ? (DateTime?)null : Events.WeddingAnniversary,
            })
            {
                MapiMessage.Fill(c, Body, null, null, Attachments);
                c.Save(path);
            }
        }
    }
}
