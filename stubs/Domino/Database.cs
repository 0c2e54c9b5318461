// Stand-in for Lotus Domino's COM classes (namespace Domino). A "database" is a DXL (Domino XML) file:
// a <database> root holding <view>/<folder> elements in file order, each showing the <document>
// elements nested in it; a <document unid='X'/> repeating an earlier unid shows that same document.
// A document holds <item name='…'> elements with <text>, <textlist>, <number>, <datetime>,
// <richtext>, <mime> (a whole MIME message, read with MimeKit) or, for $FILE,
// <object><file name='…'><filedata>base64</filedata></file></object>.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml.Linq;
using MimeKit;

namespace Domino
{
    public class NotesSession
    {
        public bool ConvertMime { get; set; }

        public void Initialize(string password) { }

        public NotesDXLExporter CreateDXLExporter()
        {
            return new NotesDXLExporter();
        }

        public NotesDatabase GetDatabase(string server, string file, bool createOnFail)
        {
            return new NotesDatabase(XDocument.Load(file).Root);
        }
    }

    public class NotesDatabase
    {
        readonly List<NotesView> views = new List<NotesView>();

        internal NotesDatabase(XElement root)
        {
            if (root.Name != "database")
                throw new InvalidDataException("Not a database: root element is <" + root.Name + ">");
            var byUnid = new Dictionary<string, NotesDocument>();
            foreach (var v in root.Descendants().Where(e => e.Name == "view" || e.Name == "folder"))
            {
                var docs = new List<NotesDocument>();
                foreach (var d in v.Elements("document"))
                {
                    string unid = (string)d.Attribute("unid");
                    NotesDocument doc;
                    if (unid == null || !byUnid.TryGetValue(unid, out doc))
                    {
                        doc = new NotesDocument(d.Elements("item").Select(NotesItem.FromXml));
                        if (unid != null) byUnid[unid] = doc;
                    }
                    docs.Add(doc);
                }
                views.Add(new NotesView((string)v.Attribute("name") ?? "", ((string)v.Attribute("alias") ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries), docs));
            }
        }

        public object Views { get { return views.ToArray<object>(); } }

        public NotesView GetView(string name)
        {
            return views.FirstOrDefault(v => string.Equals(v.Name, name, StringComparison.OrdinalIgnoreCase)
                || v.aliases.Any(a => string.Equals(a, name, StringComparison.OrdinalIgnoreCase)));
        }

        public NotesDocument CreateDocument()
        {
            return new NotesDocument(new NotesItem[0]);
        }
    }

    public class NotesView
    {
        internal readonly string[] aliases;
        readonly List<NotesDocument> docs;

        internal NotesView(string name, string[] aliases, List<NotesDocument> docs)
        {
            Name = name;
            this.aliases = aliases;
            this.docs = docs;
        }

        public string Name { get; }
        public object Aliases { get { return aliases.ToArray<object>(); } }
        public int EntryCount { get { return docs.Count; } }
        public NotesViewEntryCollection AllEntries { get { return new NotesViewEntryCollection(docs); } }
    }

    public class NotesViewEntryCollection
    {
        readonly List<NotesDocument> docs;

        internal NotesViewEntryCollection(List<NotesDocument> docs)
        {
            this.docs = docs;
        }

        public int Count { get { return docs.Count; } }

        public NotesViewEntry GetNthEntry(int n)
        {
            return n >= 1 && n <= docs.Count ? new NotesViewEntry { Document = docs[n - 1] } : null;
        }
    }

    public class NotesViewEntry
    {
        public NotesDocument Document { get; internal set; }
    }

    public class NotesDocument
    {
        internal readonly List<NotesItem> items;

        internal NotesDocument(IEnumerable<NotesItem> items)
        {
            this.items = items.ToList();
        }

        public object Items { get { return items.ToArray<object>(); } }

        public bool HasEmbedded { get { return GetFirstItem("$FILE") != null; } }

        public NotesItem GetFirstItem(string name)
        {
            return items.FirstOrDefault(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public object GetItemValue(string name)
        {
            var item = GetFirstItem(name);
            if (item == null) return new object[] { "" };
            return item.text != null ? new object[] { item.text } : (object[])item.values.Clone();
        }

        public object GetReceivedItemText()
        {
            return items.Where(i => string.Equals(i.Name, "Received", StringComparison.OrdinalIgnoreCase)).Select(i => (object)i.Text).ToArray();
        }

        public NotesEmbeddedObject GetAttachment(string fileName)
        {
            var item = items.FirstOrDefault(i => i.data != null && string.Equals((string)i.values[0], fileName, StringComparison.OrdinalIgnoreCase));
            return item == null ? null : new NotesEmbeddedObject(item.data);
        }

        public NotesItem CopyItem(NotesItem item, string newName)
        {
            var copy = item.Copy(newName);
            items.Add(copy);
            return copy;
        }

        public bool Remove(bool force)
        {
            items.Clear();
            return true;
        }
    }

    public class NotesItem
    {
        internal object[] values;
        internal string text;   // rich text or raw MIME: the item's whole text
        internal bool mime;
        internal byte[] data;   // $FILE: the attachment's bytes

        public string Name { get; private set; }

        internal static NotesItem FromXml(XElement x)
        {
            var item = new NotesItem { Name = (string)x.Attribute("name") ?? "" };
            var rich = x.Element("richtext") ?? x.Element("mime");
            var file = x.Descendants("file").FirstOrDefault();
            if (rich != null)
            {
                item.mime = rich.Name == "mime";
                item.text = item.mime ? rich.Value.Trim() : rich.Value;
            }
            else if (file != null)
            {
                item.values = new object[] { (string)file.Attribute("name") };
                item.data = Convert.FromBase64String(file.Element("filedata").Value);
            }
            else
            {
                item.values = x.Descendants().Where(e => !e.HasElements).Select(ParseValue).ToArray();
                if (item.values.Length == 0) item.values = new object[] { "" };
            }
            return item;
        }

        static object ParseValue(XElement e)
        {
            if (e.Name == "number") return double.Parse(e.Value, CultureInfo.InvariantCulture);
            if (e.Name != "datetime") return e.Value;
            // DXL writes 20240115T093000,00+01 (or +0100); Notes hands the moment back in local
            // time. A value without a zone is kept as written.
            string s = e.Value.Trim();
            int zone = s.IndexOfAny(new[] { '+', '-' });
            DateTime clock = DateTime.ParseExact(zone > 0 ? s.Substring(0, zone) : s, new[] { "yyyyMMdd'T'HHmmss,ff", "yyyyMMdd'T'HHmmss", "yyyyMMdd" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
            if (zone <= 0) return clock;
            string hhmm = s.Substring(zone + 1).PadRight(4, '0');
            TimeSpan offset = new TimeSpan(int.Parse(hhmm.Substring(0, 2)), int.Parse(hhmm.Substring(2, 2)), 0);
            return new DateTimeOffset(clock, s[zone] == '-' ? -offset : offset).LocalDateTime;
        }

        internal NotesItem Copy(string newName)
        {
            var copy = (NotesItem)MemberwiseClone();
            copy.Name = newName;
            return copy;
        }

        public object Values { get { return text ?? (object)values.Clone(); } }

        public string Text { get { return text ?? string.Join("; ", values.Select(v => v.ToString())); } }

        public NotesMIMEEntity GetMIMEEntity()
        {
            return mime ? new NotesMIMEEntity(MimeEntity.Load(new MemoryStream(Encoding.UTF8.GetBytes(text))), null, 0) : null;
        }
    }

    public class NotesMIMEEntity
    {
        readonly MimeEntity entity;
        readonly NotesMIMEEntity parent;
        readonly int index;

        internal NotesMIMEEntity(MimeEntity entity, NotesMIMEEntity parent, int index)
        {
            this.entity = entity;
            this.parent = parent;
            this.index = index;
        }

        public string ContentType { get { return entity.ContentType.MediaType; } }
        public string ContentSubType { get { return entity.ContentType.MediaSubtype; } }
        public string Encoding { get { return (entity.Headers[HeaderId.ContentTransferEncoding] ?? "").Trim(); } }

        public string ContentAsText
        {
            get
            {
                var part = entity as MimePart;
                if (part == null) return (entity as Multipart)?.Preamble ?? "";
                var raw = new MemoryStream();
                part.Content.WriteTo(raw);
                return System.Text.Encoding.UTF8.GetString(raw.ToArray());
            }
        }

        public NotesMIMEEntity GetFirstChildEntity()
        {
            var multi = entity as Multipart;
            return multi != null && multi.Count > 0 ? new NotesMIMEEntity(multi[0], this, 0) : null;
        }

        public NotesMIMEEntity GetNextSibling()
        {
            var siblings = parent?.entity as Multipart;
            return siblings != null && index + 1 < siblings.Count ? new NotesMIMEEntity(siblings[index + 1], parent, index + 1) : null;
        }

        public NotesMIMEEntity GetParentEntity()
        {
            return parent;
        }
    }

    public class NotesEmbeddedObject
    {
        readonly byte[] data;

        internal NotesEmbeddedObject(byte[] data)
        {
            this.data = data;
        }

        public void ExtractFile(string path)
        {
            File.WriteAllBytes(path, data);
        }
    }

    public class NotesDXLExporter
    {
        public bool ConvertNotesbitmapsToGIF { get; set; }

        // One element per line, in the shape PelmeVan.DXLConverter reads: noteinfo elements keyed
        // by their first attribute, holding richtext, datetime or textlist.
        public string Export(NotesDocument doc)
        {
            var sb = new StringBuilder();
            sb.Append("<?xml version='1.0' encoding='utf-8'?>\n");
            sb.Append("<!DOCTYPE document SYSTEM 'xmlschemas/domino_9_0_1.dtd'>\n");
            var form = doc.GetFirstItem("Form");
            sb.Append("<document form='" + SecurityElement.Escape(form == null ? "" : form.Text) + "'>\n");
            foreach (var item in doc.items)
            {
                sb.Append("<noteinfo name='" + SecurityElement.Escape(item.Name) + "'>");
                if (item.text != null)
                    sb.Append("<richtext>" + SecurityElement.Escape(item.text) + "</richtext>");
                else if (item.values.All(v => v is DateTime))
                    sb.Append(string.Concat(item.values.Select(v => "<datetime>" + ((DateTime)v).ToString("yyyyMMdd'T'HHmmss,ff", CultureInfo.InvariantCulture) + "</datetime>")));
                else
                    sb.Append("<textlist>" + string.Concat(item.values.Select(v => "<text>" + SecurityElement.Escape(Convert.ToString(v, CultureInfo.InvariantCulture)) + "</text>")) + "</textlist>");
                sb.Append("</noteinfo>\n");
            }
            sb.Append("</document>\n");
            return sb.ToString();
        }
    }
}
