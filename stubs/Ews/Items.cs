// Stand-in for the Exchange Web Services managed API (namespace Microsoft.Exchange.WebServices.Data):
// items. Item.Save(folderId) writes the item into the folder's directory as <n>.<kind>, n = 1 + the
// highest number used there: a message as <n>.eml (its MimeContent bytes unchanged, or a MIME message
// built with MimeKit) plus <n>.props for ItemClass and extended properties ("0x0E07: 1"); a contact,
// appointment or task as <n>.contact / .appointment / .task "Name: value" lines, attachments in
// <n>.attachments/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Exchange.WebServices.Data
{
    public enum BodyType { HTML, Text }

    public class MessageBody
    {
        internal readonly BodyType Type;
        internal readonly string Text;
        public MessageBody(BodyType bodyType, string text) { Type = bodyType; Text = text; }
        public static implicit operator MessageBody(string textBody) { return new MessageBody(BodyType.HTML, textBody); }
    }

    public class MimeContent
    {
        internal readonly byte[] Content;
        /// <summary>
        /// The character set is ignored and not kept here; the real MimeContent keeps it in its
        /// CharacterSet property.
        /// </summary>
        public MimeContent(string characterSet, byte[] content) { Content = content; }
    }

    public enum MapiPropertyType { Integer }

    public class ExtendedPropertyDefinition
    {
        internal readonly int Tag;
        /// <summary>
        /// The MAPI type is dropped here; the real definition keeps it as MapiType.
        /// </summary>
        public ExtendedPropertyDefinition(int tag, MapiPropertyType mapiType) { Tag = tag; }
    }

    public class AttachmentCollection
    {
        internal readonly List<KeyValuePair<string, byte[]>> Files = new List<KeyValuePair<string, byte[]>>();
        /// <summary>
        /// Returns nothing here, while the real AddFileAttachment returns the new FileAttachment.
        /// </summary>
        public void AddFileAttachment(string name, byte[] content) { Files.Add(new KeyValuePair<string, byte[]>(name, content)); }
    }

    public abstract class Item
    {
        readonly ExchangeService service;
        internal Item(ExchangeService service) { this.service = service; }

        public MessageBody Body { get; set; }
        public string Subject { get; set; }
        public AttachmentCollection Attachments { get; } = new AttachmentCollection();

        public void Save(FolderId parentFolderId)
        {
            service.Open();
            string dir = parentFolderId.Dir;
            if (!File.Exists(Path.Combine(dir, Folder.Meta))) throw ExchangeService.NotFound();
            int n = Directory.EnumerateFiles(dir)
                .Select(f => { int k; return int.TryParse(Path.GetFileName(f).Split('.')[0], out k) ? k : 0; })
                .DefaultIfEmpty().Max() + 1;
            Write(Path.Combine(dir, n.ToString()));
        }

        internal abstract void Write(string stem);

        // Text form: Subject, the kind's own fields, Body, then one "Attachment: file" line per
        // attachment saved in <stem>.attachments/.
        internal void WriteText(string stem, string ext, Action<StringBuilder> fields)
        {
            var sb = new StringBuilder();
            Store.Line(sb, "Subject", Subject);
            fields(sb);
            Store.Line(sb, "Body", Body?.Text);
            foreach (var a in Attachments.Files)
            {
                string dir = Directory.CreateDirectory(stem + ".attachments").FullName, name = Store.SafeName(a.Key), p = Path.Combine(dir, name);
                for (int i = 2; File.Exists(p); i++)
                    p = Path.Combine(dir, Path.GetFileNameWithoutExtension(name) + " (" + i + ")" + Path.GetExtension(name));
                File.WriteAllBytes(p, a.Value);
                Store.Line(sb, "Attachment", Path.GetFileName(p));
            }
            File.WriteAllText(stem + ext, sb.ToString());
        }

        internal static string Date(DateTime? d)
        {
            return d?.ToString("s");
        }
    }

    public class EmailMessage : Item
    {
        readonly Dictionary<int, int> props = new Dictionary<int, int>();

        public EmailMessage(ExchangeService service) : base(service) { }

        public MimeContent MimeContent { get; set; }
        public string ItemClass { get; set; }

        public void SetExtendedProperty(ExtendedPropertyDefinition extendedPropertyDefinition, object value)
        {
            props[extendedPropertyDefinition.Tag] = Convert.ToInt32(value);
        }

        internal override void Write(string stem)
        {
            if (MimeContent != null)
                File.WriteAllBytes(stem + ".eml", MimeContent.Content);
            else
            {
                var b = new MimeKit.BodyBuilder();
                if (Body?.Type == BodyType.Text) b.TextBody = Body.Text; else b.HtmlBody = Body?.Text;
                foreach (var a in Attachments.Files) b.Attachments.Add(a.Key, a.Value);
                new MimeKit.MimeMessage { Subject = Subject ?? "", Body = b.ToMessageBody() }.WriteTo(stem + ".eml");
            }
            var sb = new StringBuilder();
            Store.Line(sb, "ItemClass", ItemClass);
            foreach (var p in props) Store.Line(sb, "0x" + p.Key.ToString("X4"), p.Value.ToString());
            if (sb.Length > 0) File.WriteAllText(stem + ".props", sb.ToString());
        }
    }

    public enum FileAsMapping { None, SurnameCommaGivenName }
    public enum PhysicalAddressKey { Business, Home, Other }
    public enum EmailAddressKey { EmailAddress1, EmailAddress2, EmailAddress3 }
    public enum PhoneNumberKey
    {
        AssistantPhone, BusinessFax, BusinessPhone, BusinessPhone2, Callback, CarPhone, CompanyMainPhone, HomeFax, HomePhone,
        HomePhone2, Isdn, MobilePhone, OtherTelephone, Pager, PrimaryPhone, RadioPhone, Telex, TtyTddPhone
    }

    public class PhysicalAddressEntry
    {
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
        public string CountryOrRegion { get; set; }
    }

    public class EmailAddress
    {
        public string Name { get; set; }
        public string Address { get; set; }
    }

    public class Contact : Item
    {
        public Contact(ExchangeService service) : base(service) { }

        public string DisplayName { get; set; }
        public string GivenName { get; set; }
        public string MiddleName { get; set; }
        public string Surname { get; set; }
        public FileAsMapping FileAsMapping { get; set; }
        public string CompanyName { get; set; }
        public string Department { get; set; }
        public string Manager { get; set; }
        public string OfficeLocation { get; set; }
        public string Profession { get; set; }
        public string JobTitle { get; set; }
        public string AssistantName { get; set; }
        public string BusinessHomePage { get; set; }
        public string SpouseName { get; set; }
        public string Initials { get; set; }
        public string NickName { get; set; }
        public Dictionary<PhysicalAddressKey, PhysicalAddressEntry> PhysicalAddresses { get; } = new Dictionary<PhysicalAddressKey, PhysicalAddressEntry>();
        public Dictionary<EmailAddressKey, EmailAddress> EmailAddresses { get; } = new Dictionary<EmailAddressKey, EmailAddress>();
        public Dictionary<PhoneNumberKey, string> PhoneNumbers { get; } = new Dictionary<PhoneNumberKey, string>();

        internal override void Write(string stem)
        {
            WriteText(stem, ".contact", sb =>
            {
                string fileAs = FileAsMapping == FileAsMapping.SurnameCommaGivenName
                    ? string.Join(", ", new[] { Surname, GivenName }.Where(s => !string.IsNullOrEmpty(s))) : null;
                foreach (var f in new[] { ("DisplayName", DisplayName), ("GivenName", GivenName), ("MiddleName", MiddleName),
                    ("Surname", Surname), ("FileAs", fileAs), ("CompanyName", CompanyName), ("Department", Department),
                    ("Manager", Manager), ("OfficeLocation", OfficeLocation), ("Profession", Profession), ("JobTitle", JobTitle),
                    ("AssistantName", AssistantName), ("BusinessHomePage", BusinessHomePage), ("SpouseName", SpouseName),
                    ("Initials", Initials), ("NickName", NickName) })
                    Store.Line(sb, f.Item1, f.Item2);
                foreach (var a in PhysicalAddresses)
                {
                    Store.Line(sb, a.Key + ".Street", a.Value.Street);
                    Store.Line(sb, a.Key + ".City", a.Value.City);
                    Store.Line(sb, a.Key + ".State", a.Value.State);
                    Store.Line(sb, a.Key + ".PostalCode", a.Value.PostalCode);
                    Store.Line(sb, a.Key + ".CountryOrRegion", a.Value.CountryOrRegion);
                }
                foreach (var e in EmailAddresses)
                {
                    Store.Line(sb, e.Key + ".Name", e.Value.Name);
                    Store.Line(sb, e.Key + ".Address", e.Value.Address);
                }
                foreach (var p in PhoneNumbers) Store.Line(sb, p.Key.ToString(), p.Value);
            });
        }
    }

    public class Appointment : Item
    {
        public Appointment(ExchangeService service) : base(service) { }

        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public string Location { get; set; }

        internal override void Write(string stem)
        {
            WriteText(stem, ".appointment", sb =>
            {
                Store.Line(sb, "Location", Location);
                Store.Line(sb, "Start", Date(Start));
                Store.Line(sb, "End", Date(End));
            });
        }
    }

    public class Task : Item
    {
        public Task(ExchangeService service) : base(service) { }

        public DateTime? StartDate { get; set; }
        public DateTime? DueDate { get; set; }

        internal override void Write(string stem)
        {
            WriteText(stem, ".task", sb =>
            {
                Store.Line(sb, "StartDate", Date(StartDate));
                Store.Line(sb, "DueDate", Date(DueDate));
            });
        }
    }
}
