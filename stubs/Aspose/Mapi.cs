// Stand-in for the licensed e-mail library's MAPI item types (namespace Aspose.Email.Mapi): an
// in-memory message, task and appointment with recipients, attachments and body. Saving writes .msg
// through MsgKit, HTML and Apple emlx (MIME built with MimeKit) and hand-written iCalendar.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Aspose.Email.Calendar;
using MimeKit;

namespace Aspose.Email.Mapi
{
    public interface IMapiMessageItem { }

    public enum MapiRecipientType { MAPI_TO = 1, MAPI_CC = 2, MAPI_BCC = 3 }
    public enum BodyContentType { PlainText, Html, Rtf }
    [Flags] public enum MapiMessageFlags { MSGFLAG_READ = 1 }
    public enum TaskSaveFormat { Msg }

    public class MapiConversionOptions
    {
        private MapiConversionOptions() { }
        public static MapiConversionOptions UnicodeFormat { get; } = new MapiConversionOptions();
    }

    public class MapiRecipient
    {
        internal MapiRecipient(string email, string name, MapiRecipientType type) { EmailAddress = email; DisplayName = name; RecipientType = type; }
        public MapiRecipientType RecipientType { get; }
        public string DisplayName { get; }
        public string EmailAddress { get; }
    }

    public class MapiRecipientCollection : IEnumerable<MapiRecipient>
    {
        readonly List<MapiRecipient> list = new List<MapiRecipient>();
        public void Add(string email, string name, MapiRecipientType type) => list.Add(new MapiRecipient(email, name, type));
        public IEnumerator<MapiRecipient> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class MapiAttachment
    {
        internal MapiAttachment(string name, byte[] data) { FileName = name; BinaryData = data; }
        public string FileName { get; }
        public byte[] BinaryData { get; }
        public void Save(string path) => File.WriteAllBytes(path, BinaryData);
    }

    public class MapiAttachmentCollection : IEnumerable<MapiAttachment>
    {
        readonly List<MapiAttachment> list = new List<MapiAttachment>();
        public int Count => list.Count;
        public void Add(string name, byte[] data) => list.Add(new MapiAttachment(name, data ?? throw new ArgumentNullException(nameof(data))));
        public void Remove(MapiAttachment attachment) => list.Remove(attachment);
        public IEnumerator<MapiAttachment> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();

        // Attachment names may be full paths (callers pass the extracted file's path); files get the last part.
        internal void AddTo(MsgKit.Attachments a)
        {
            foreach (var x in list) a.Add(new MemoryStream(x.BinaryData), ShortName(x.FileName));
        }

        internal static string ShortName(string name) => name.Substring(name.LastIndexOfAny(new[] { '\\', '/' }) + 1);
    }

    public class MapiMessage
    {
        string text, html, rtf;
        internal MapiMessageFlags Flags;

        public string SenderName { get; set; }
        public string SenderEmailAddress { get; set; }
        public string Subject { get; set; }
        public DateTime DeliveryTime { get; set; }
        public DateTime ClientSubmitTime { get; set; }
        public string Body => text;
        public MapiRecipientCollection Recipients { get; } = new MapiRecipientCollection();
        public MapiAttachmentCollection Attachments { get; } = new MapiAttachmentCollection();

        /// <summary>
        /// The options argument is ignored here; the library uses it to choose how the converted
        /// message stores its strings.
        /// </summary>
        public static MapiMessage FromMailMessage(MailMessage message, MapiConversionOptions options)
        {
            var m = message.Mime;
            var r = new MapiMessage { Subject = m.Subject, DeliveryTime = message.Date, ClientSubmitTime = message.Date };
            var from = message.From;
            if (from != null) { r.SenderName = from.DisplayName; r.SenderEmailAddress = from.Address; }
            foreach (var a in message.To) r.Recipients.Add(a.Address, a.DisplayName, MapiRecipientType.MAPI_TO);
            foreach (var a in message.CC) r.Recipients.Add(a.Address, a.DisplayName, MapiRecipientType.MAPI_CC);
            foreach (var a in message.Bcc) r.Recipients.Add(a.Address, a.DisplayName, MapiRecipientType.MAPI_BCC);
            if (m.HtmlBody != null) r.SetBodyContent(m.HtmlBody, BodyContentType.Html);
            r.text = m.TextBody ?? r.text ?? "";
            foreach (var a in message.Attachments) r.Attachments.Add(a.Name, a.Bytes());
            return r;
        }

        // Real RTF is turned into HTML by RtfPipe; other text given as RTF is taken as HTML when it has tags.
        public void SetBodyContent(string content, BodyContentType type)
        {
            rtf = null;
            if (type == BodyContentType.Rtf && content.StartsWith("{\\rtf"))
            {
                rtf = content;
                content = RtfPipe.Rtf.ToHtml(content);
                type = BodyContentType.Html;
            }
            else if (type == BodyContentType.Rtf)
                type = content.Contains("<") ? BodyContentType.Html : BodyContentType.PlainText;
            html = type == BodyContentType.Html ? content : null;
            text = html == null ? content : HtmlToText(html);
        }

        static string HtmlToText(string h)
        {
            h = Regex.Replace(h, @"(?is)<(script|style|head)\b.*?</\1\s*>", "");
            h = Regex.Replace(h, @"\s+", " ");
            h = Regex.Replace(h, @"(?i)<br\s*/?>|</(p|div|tr|li|h\d|table)\s*>", "\n");
            h = WebUtility.HtmlDecode(Regex.Replace(h, "<[^>]*>", ""));
            return Regex.Replace(h, @" *\n *", "\n").Trim();
        }

        public void SetMessageFlags(MapiMessageFlags flags) => Flags = flags;

        /// <summary>
        /// This always gives a MapiTask that carries only the subject, body and attachments, and
        /// drops the sender, recipients and dates; the library picks the item type from the message
        /// class.
        /// </summary>
        public IMapiMessageItem ToMapiMessageItem()
        {
            var t = new MapiTask { Subject = Subject, Body = Body };
            foreach (var a in Attachments) t.Attachments.Add(a.FileName, a.BinaryData);
            return t;
        }

        string List(MapiRecipientType t) =>
            string.Join("; ", Recipients.Where(r => r.RecipientType == t).Select(r => string.IsNullOrEmpty(r.DisplayName) ? r.EmailAddress : r.DisplayName + " <" + r.EmailAddress + ">"));

        public void Save(string path, SaveOptions options)
        {
            switch (options.Type)
            {
                case MailMessageSaveType.HtmlFormat:
                    MailWriter.Html(path, string.IsNullOrEmpty(SenderName) ? SenderEmailAddress : SenderName + " <" + SenderEmailAddress + ">",
                        ClientSubmitTime, List(MapiRecipientType.MAPI_TO), List(MapiRecipientType.MAPI_CC), List(MapiRecipientType.MAPI_BCC),
                        Subject, Attachments.Select(a => a.FileName), html, text);
                    break;
                case MailMessageSaveType.EmlxFormat:
                    MailWriter.Emlx(path, ToMime(), Flags.HasFlag(MapiMessageFlags.MSGFLAG_READ));
                    break;
                default:
                    using (var e = new MsgKit.Email(new MsgKit.Sender(SenderEmailAddress ?? "", SenderName ?? ""), Subject ?? ""))
                    {
                        foreach (var r in Recipients)
                        {
                            if (r.RecipientType == MapiRecipientType.MAPI_TO) e.Recipients.AddTo(r.EmailAddress, r.DisplayName);
                            else if (r.RecipientType == MapiRecipientType.MAPI_CC) e.Recipients.AddCc(r.EmailAddress, r.DisplayName);
                            else e.Recipients.AddBcc(r.EmailAddress, r.DisplayName);
                        }
                        Fill(e, text, html, rtf, Attachments);
                        if (ClientSubmitTime != default) e.SentOn = ClientSubmitTime;
                        if (DeliveryTime != default) e.ReceivedOn = DeliveryTime;
                        e.Save(path);
                    }
                    break;
            }
        }

        internal static void Fill(MsgKit.Email e, string text, string html, string rtf, MapiAttachmentCollection attachments)
        {
            e.BodyText = text ?? "";
            if (html != null) e.BodyHtml = html;
            if (rtf != null) e.BodyRtf = rtf;
            attachments.AddTo(e.Attachments);
        }

        MimeMessage ToMime()
        {
            var m = new MimeMessage { Subject = Subject ?? "" };
            if (!string.IsNullOrEmpty(SenderEmailAddress)) m.From.Add(new MailboxAddress(SenderName, SenderEmailAddress));
            foreach (var r in Recipients)
                (r.RecipientType == MapiRecipientType.MAPI_TO ? m.To : r.RecipientType == MapiRecipientType.MAPI_CC ? m.Cc : m.Bcc)
                    .Add(new MailboxAddress(r.DisplayName, r.EmailAddress));
            if (ClientSubmitTime != default) m.Date = ClientSubmitTime;
            var b = new BodyBuilder { TextBody = text, HtmlBody = html };
            foreach (var a in Attachments) b.Attachments.Add(MapiAttachmentCollection.ShortName(a.FileName), a.BinaryData);
            m.Body = b.ToMessageBody();
            return m;
        }
    }

    public class MapiTask : IMapiMessageItem
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime DueDate { get; set; }
        public MapiAttachmentCollection Attachments { get; } = new MapiAttachmentCollection();

        public void Save(string path, TaskSaveFormat format)
        {
            using (var t = new MsgKit.Task(new MsgKit.Sender("", ""), Subject ?? ""))
            {
                if (StartDate != default) t.StartDate = StartDate;
                if (DueDate != default) t.DueDate = DueDate;
                MapiMessage.Fill(t, Body, null, null, Attachments);
                t.Save(path);
            }
        }
    }

    public class MapiCalendar : IMapiMessageItem
    {
        public string Subject { get; set; }
        public string Location { get; set; }
        public string Body { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public MapiAttachmentCollection Attachments { get; } = new MapiAttachmentCollection();

        public void Save(string path, AppointmentSaveFormat format)
        {
            if (format == AppointmentSaveFormat.Msg)
            {
                using (var a = new MsgKit.Appointment(new MsgKit.Sender("", ""), Subject ?? ""))
                {
                    a.Location = Location ?? "";
                    // MsgKit needs both times; an unset one is written as FILETIME 0 (1601-01-01), MAPI's "no date".
                    a.MeetingStart = StartDate == default ? DateTime.FromFileTimeUtc(0) : StartDate;
                    a.MeetingEnd = EndDate == default ? DateTime.FromFileTimeUtc(0) : EndDate;
                    MapiMessage.Fill(a, Body, null, null, Attachments);
                    a.Save(path);
                }
                return;
            }
            var sb = new StringBuilder("BEGIN:VCALENDAR\r\nVERSION:2.0\r\nPRODID:-//stand-in//EN\r\nBEGIN:VEVENT\r\n");
            MailWriter.Line(sb, "UID", Guid.NewGuid().ToString());
            MailWriter.Line(sb, "DTSTAMP", MailWriter.Date(DateTime.UtcNow));
            MailWriter.Line(sb, "DTSTART", MailWriter.Date(StartDate));
            MailWriter.Line(sb, "DTEND", MailWriter.Date(EndDate));
            MailWriter.Line(sb, "SUMMARY", MailWriter.Esc(Subject));
            MailWriter.Line(sb, "LOCATION", MailWriter.Esc(Location));
            MailWriter.Line(sb, "DESCRIPTION", MailWriter.Esc(Body));
            foreach (var x in Attachments)
                MailWriter.Line(sb, "ATTACH;ENCODING=BASE64;VALUE=BINARY;X-FILENAME=\"" + MapiAttachmentCollection.ShortName(x.FileName).Replace("\"", "'") + "\"",
                    Convert.ToBase64String(x.BinaryData));
            sb.Append("END:VEVENT\r\nEND:VCALENDAR\r\n");
            File.WriteAllText(path, sb.ToString());
        }
    }
}

namespace Aspose.Email.Calendar
{
    public enum AppointmentSaveFormat { Ics, Msg }
}
