// Stand-in for LumiSoft.Net's MIME classes (namespace LumiSoft.Net.Mime): Mime, MimeEntity, AddressList,
// MailboxAddress and the content enums. Entities form a small tree that is converted to MimeKit on ToFile and
// from MimeKit on Parse.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;
using MimeKit.IO.Filters;
using MimeKit.Utils;
using KitType = MimeKit.ContentType;
using KitDisposition = MimeKit.ContentDisposition;

namespace LumiSoft.Net.Mime
{
    public enum MediaType_enum { Text_plain, Text_html, Multipart_mixed, Application_octet_stream }
    public enum ContentDisposition_enum { Attachment, Inline }
    public enum ContentTransferEncoding_enum { Base64, QuotedPrintable }

    public abstract class Address { }

    public class MailboxAddress : Address
    {
        public MailboxAddress(string address) : this("", address) { }
        public MailboxAddress(string displayName, string address) { DisplayName = displayName; EmailAddress = address; }
        public string DisplayName { get; set; }
        public string EmailAddress { get; }

        // Whitespace around the address is dropped; text MimeKit refuses as an addr-spec is
        // parsed as "Name <addr>" or else kept as a quoted local-part.
        internal MimeKit.MailboxAddress ToKit()
        {
            string name = (DisplayName ?? "").Trim(), addr = EmailAddress.Trim();
            try { return new MimeKit.MailboxAddress(name, addr); }
            catch (ParseException)
            {
                return MimeKit.MailboxAddress.TryParse(addr, out var m) ? m
                    : new MimeKit.MailboxAddress(name, "\"" + addr.Replace("\"", "") + "\"");
            }
        }
    }

    public class AddressList : List<Address> { }

    public class MimeEntityCollection : List<MimeEntity>
    {
        public MimeEntity Add() { var e = new MimeEntity(); Add(e); return e; }
    }

    public class MimeEntity
    {
        internal KitType ct;
        internal KitDisposition cd;
        internal ContentEncoding enc;

        public AddressList From { get; set; }
        public AddressList To { get; set; }
        public AddressList Cc { get; set; }
        public AddressList Bcc { get; set; }
        public string Subject { get; set; }
        public DateTime Date { get; set; }
        public NameValueCollection Header { get; } = new NameValueCollection();
        public MimeEntityCollection ChildEntities { get; } = new MimeEntityCollection();
        public byte[] Data { get; private set; }

        /// <summary>
        /// Write-only here; the real ContentType can also be read.
        /// </summary>
        public MediaType_enum ContentType
        {
            set { var s = value.ToString().ToLowerInvariant().Split(new[] { '_' }, 2); ct = new KitType(s[0], s[1].Replace('_', '-')); }
        }
        public ContentDisposition_enum ContentDisposition
        {
            set { (cd = cd ?? new KitDisposition()).Disposition = value.ToString().ToLowerInvariant(); }
        }
        public ContentTransferEncoding_enum ContentTransferEncoding
        {
            set { enc = value == ContentTransferEncoding_enum.Base64 ? ContentEncoding.Base64 : ContentEncoding.QuotedPrintable; }
        }
        public string ContentDisposition_FileName
        {
            get { return cd?.FileName; }
            set { (cd = cd ?? new KitDisposition()).FileName = value; }
        }
        /// <summary>
        /// Write-only here, unlike the real DataText, which can also be read.
        /// </summary>
        public string DataText
        {
            set { Data = Encoding.UTF8.GetBytes(value); (ct = ct ?? new KitType("text", "plain")).Charset = "utf-8"; }
        }
        public byte[] DataEncoded
        {
            get
            {
                if (Data == null) return null;
                var o = EncoderFilter.Create(enc).Flush(Data, 0, Data.Length, out int start, out int n);
                var r = new byte[n];
                Buffer.BlockCopy(o, start, r, 0, n);
                return r;
            }
        }
        public void DataFromFile(string file) { Data = File.ReadAllBytes(file); }

        internal IEnumerable<MimeEntity> All()
        {
            yield return this;
            foreach (var c in ChildEntities)
                foreach (var d in c.All()) yield return d;
        }

        internal void CopyHeaders(HeaderList h)
        {
            foreach (string n in Header)
                foreach (var v in Header.GetValues(n)) h.Add(n, v);
        }

        // An entity with children is a multipart; one with no Content-Type is text/plain (the MIME default).
        internal MimeKit.MimeEntity ToKit()
        {
            if (ChildEntities.Count > 0 || ct?.IsMimeType("multipart", "*") == true)
            {
                var mp = new Multipart(ct?.MediaSubtype ?? "mixed");
                foreach (var c in ChildEntities) { var k = c.ToKit(); c.CopyHeaders(k.Headers); mp.Add(k); }
                return mp;
            }
            var p = new MimePart(ct ?? new KitType("text", "plain")) { Content = new MimeContent(new MemoryStream(Data ?? new byte[0])), ContentDisposition = cd };
            p.ContentTransferEncoding = enc != ContentEncoding.Default ? enc : p.GetBestEncoding(EncodingConstraint.SevenBit);
            return p;
        }

        internal static MimeEntity FromKit(HeaderList h, MimeKit.MimeEntity k)
        {
            var e = new MimeEntity
            {
                From = Addresses(h, HeaderId.From), To = Addresses(h, HeaderId.To),
                Cc = Addresses(h, HeaderId.Cc), Bcc = Addresses(h, HeaderId.Bcc),
                Subject = h[HeaderId.Subject],
                Date = DateUtils.TryParse(h[HeaderId.Date] ?? "", out DateTimeOffset d) ? d.LocalDateTime : default,
                ct = k?.ContentType, cd = k?.ContentDisposition
            };
            if (k is Multipart mp)
                foreach (var c in mp) e.ChildEntities.Add(FromKit(c.Headers, c));
            else if (k != null)
            {
                var ms = new MemoryStream();
                if (k is MimePart p) { e.enc = p.ContentTransferEncoding; p.Content?.DecodeTo(ms); }
                else k.WriteTo(ms, true);
                e.Data = ms.ToArray();
            }
            return e;
        }

        static AddressList Addresses(HeaderList h, HeaderId id)
        {
            int i = h.IndexOf(id);
            if (i < 0) return null;
            var l = new AddressList();
            if (InternetAddressList.TryParse(ParserOptions.Default, h[i].RawValue, out var kl))
                foreach (var m in kl.Mailboxes) l.Add(new MailboxAddress(m.Name ?? "", m.Address));
            return l;
        }
    }

    public class Mime
    {
        public MimeEntity MainEntity { get; private set; } = new MimeEntity();
        public MimeEntity[] MimeEntities => MainEntity.All().ToArray();
        public MimeEntity[] Attachments => MainEntity.All().Where(e => e.cd != null && (e.cd.IsAttachment || e.cd.FileName != null)).ToArray();
        public string BodyText => Body("plain");
        public string BodyHtml => Body("html");

        string Body(string subtype)
        {
            var e = MainEntity.All().FirstOrDefault(x => x.Data != null && x.ct != null && x.ct.IsMimeType("text", subtype) && !(x.cd?.IsAttachment ?? false));
            return e == null ? null : (e.ct.CharsetEncoding ?? Encoding.UTF8).GetString(e.Data);
        }

        public static Mime Parse(string file)
        {
            var m = MimeMessage.Load(file);
            return new Mime { MainEntity = MimeEntity.FromKit(m.Headers, m.Body) };
        }

        public void ToFile(string path)
        {
            var e = MainEntity;
            var m = new MimeMessage();
            m.Headers.Clear();
            var lists = new[] { (e.From, m.From), (e.To, m.To), (e.Cc, m.Cc), (e.Bcc, m.Bcc) };
            foreach (var (l, k) in lists)
                if (l != null) foreach (MailboxAddress a in l) k.Add(a.ToKit());
            if (e.Subject != null) m.Subject = e.Subject;
            if (e.Date != default) m.Date = e.Date;
            e.CopyHeaders(m.Headers);
            m.Body = e.ToKit();
            var o = FormatOptions.Default.Clone();
            o.NewLineFormat = NewLineFormat.Dos;
            m.WriteTo(o, path);
        }
    }
}
