// Stand-in for the licensed e-mail library's core types (namespace Aspose.Email): a licence class
// that refuses every key, and MailMessage, a read view of an .eml file parsed by MimeKit that can be
// saved as HTML, Apple emlx or Outlook .msg (through MsgKit, via MapiMessage).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Aspose.Email.Mapi;
using MimeKit;

namespace Aspose.Email
{
    public class License
    {
        /// <summary>
        /// Every stream is refused here, whatever it holds, so any call throws; the library's own
        /// licence class accepts a valid licence file and throws only on a bad one.
        /// </summary>
        public void SetLicense(Stream stream)
        {
            throw new InvalidOperationException("licence refused");
        }
    }

    public enum MailMessageSaveType { HtmlFormat, EmlxFormat, OutlookMessageFormat }

    public class SaveOptions
    {
        internal MailMessageSaveType Type;
        private SaveOptions() { }
        public static SaveOptions CreateSaveOptions(MailMessageSaveType type) => new SaveOptions { Type = type };
    }

    public class MailAddress
    {
        internal MailAddress(MailboxAddress m) { DisplayName = m.Name ?? ""; Address = m.Address; }
        public string DisplayName { get; }
        public string Address { get; }
    }

    public class MailAddressCollection : IEnumerable<MailAddress>
    {
        readonly List<MailAddress> list;
        internal MailAddressCollection(InternetAddressList l) { list = l.Mailboxes.Select(m => new MailAddress(m)).ToList(); }
        public IEnumerator<MailAddress> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class Attachment
    {
        internal readonly MimeEntity Entity;
        internal Attachment(MimeEntity e) { Entity = e; }
        public string Name => Entity.ContentDisposition?.FileName ?? Entity.ContentType.Name ?? "attachment";

        public void Save(string path) => File.WriteAllBytes(path, Bytes());

        internal byte[] Bytes()
        {
            var s = new MemoryStream();
            if (Entity is MimePart p) p.Content.DecodeTo(s);
            else ((MessagePart)Entity).Message.WriteTo(s);
            return s.ToArray();
        }
    }

    public class MailMessage
    {
        internal readonly MimeMessage Mime;
        MailMessage(MimeMessage m) { Mime = m; }

        public static MailMessage Load(string path) => new MailMessage(MimeMessage.Load(path));

        public MailAddress From => Mime.From.Mailboxes.Select(m => new MailAddress(m)).FirstOrDefault();
        public DateTime Date => Mime.Date == default ? default : Mime.Date.LocalDateTime;
        public MailAddressCollection To => new MailAddressCollection(Mime.To);
        public MailAddressCollection CC => new MailAddressCollection(Mime.Cc);
        public MailAddressCollection Bcc => new MailAddressCollection(Mime.Bcc);
        public string Subject => Mime.Subject;
        public IReadOnlyCollection<Attachment> Attachments => Mime.Attachments.Select(a => new Attachment(a)).ToList();

        public void Save(string path, SaveOptions options)
        {
            if (options.Type == MailMessageSaveType.EmlxFormat) MailWriter.Emlx(path, Mime, false);
            else MapiMessage.FromMailMessage(this, MapiConversionOptions.UnicodeFormat).Save(path, options);
        }
    }

    // Shared writers for the text formats (HTML, emlx, iCalendar/vCard lines).
    internal static class MailWriter
    {
        public static void Html(string path, string from, DateTime date, string to, string cc, string bcc, string subject,
            IEnumerable<string> attachments, string html, string text)
        {
            var sb = new StringBuilder("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>" + Enc(subject) + "</title></head><body>\n<table>\n");
            void Row(string k, string v) { if (!string.IsNullOrEmpty(v)) sb.Append("<tr><th align=\"left\">" + k + ":</th><td>" + Enc(v) + "</td></tr>\n"); }
            Row("From", from);
            Row("Sent", date == default ? "" : date.ToUniversalTime().ToString("R"));
            Row("To", to);
            Row("Cc", cc);
            Row("Bcc", bcc);
            Row("Subject", subject);
            Row("Attachments", string.Join("; ", attachments));
            sb.Append("</table>\n<hr>\n");
            var inner = html == null ? null : Regex.Match(html, "(?is)<body[^>]*>(.*)</body>");
            sb.Append(html == null ? "<pre>" + Enc(text) + "</pre>" : inner.Success ? inner.Groups[1].Value : html);
            sb.Append("\n</body></html>\n");
            File.WriteAllText(path, sb.ToString());
        }

        static string Enc(string s) => WebUtility.HtmlEncode(s ?? "");

        // Apple emlx: the byte count of the message, the message (LF line ends), then a property list.
        public static void Emlx(string path, MimeMessage m, bool read)
        {
            var body = new MemoryStream();
            var fo = FormatOptions.Default.Clone();
            fo.NewLineFormat = NewLineFormat.Unix;
            m.WriteTo(fo, body);
            var date = m.Date == default ? 0 : m.Date.ToUnixTimeSeconds();
            var plist = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<plist version=\"1.0\">\n<dict>\n"
                + "\t<key>date-sent</key>\n\t<real>" + date + "</real>\n"
                + "\t<key>flags</key>\n\t<integer>" + (read ? 1 : 0) + "</integer>\n"
                + "\t<key>subject</key>\n\t<string>" + Enc(m.Subject) + "</string>\n</dict>\n</plist>\n";
            using (var f = File.Create(path))
            {
                var head = Encoding.ASCII.GetBytes(body.Length + "\n");
                f.Write(head, 0, head.Length);
                body.WriteTo(f);
                var tail = Encoding.UTF8.GetBytes(plist);
                f.Write(tail, 0, tail.Length);
            }
        }

        // RFC 5545 / RFC 2426 text value escaping and 75-octet line folding.
        public static string Esc(string s) =>
            (s ?? "").Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,").Replace("\r\n", "\\n").Replace("\n", "\\n");

        public static void Line(StringBuilder sb, string name, string value, bool always = false)
        {
            if (!always && (value == null || value.Trim(';') == "")) return;
            var line = name + ":" + value;
            int n = 0;
            foreach (var c in line)
            {
                int w = Encoding.UTF8.GetByteCount(c.ToString());
                if (n + w > 75 && !char.IsLowSurrogate(c)) { sb.Append("\r\n "); n = 1; }
                sb.Append(c);
                n += w;
            }
            sb.Append("\r\n");
        }

        public static string Date(DateTime d) => d == default ? null : d.ToUniversalTime().ToString("yyyyMMdd'T'HHmmss'Z'");
    }
}
