// Stand-in for the licensed e-mail library's Outlook data file (namespace Aspose.Email.Storage.Pst).
// NOT a real PST: writing Outlook's PST format is beyond what any served package does, so the
// "storage" is a UTF-8 text file, one record per line, fields separated by TAB, each field escaped
// ("%" -> %25, TAB -> %09, LF -> %0A, CR -> %0D). Every change is appended at once (write-through):
//   store<TAB><display name>                 (first line; a later store line renames the store)
//   folder<TAB><full path><TAB><name><TAB><container class>
//   item<TAB><folder full path><TAB><message class><TAB><Field>=<value><TAB>...
// Full paths are "\" + names joined by "\" ("\Inbox\Sub"); the root folder is "\" and has no line.
// Item fields are the item's property names (dotted for contact property sets, e.g.
// NameInfo.GivenName), dates as yyyy-MM-ddTHH:mm:ss; mail adds To=/Cc=/Bcc= "Name <address>",
// Attachment=<name> per attachment and Flags=MSGFLAG_READ when set.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Aspose.Email.Mapi;

namespace Aspose.Email.Storage.Pst
{
    public enum FileFormatVersion { Unicode }
    public enum StandardIpmFolder { Inbox, SentItems, DeletedItems, Drafts, JunkEmail, Journal, Contacts }

    public class PersonalStorage : IDisposable
    {
        readonly string file;
        readonly bool writable;
        readonly Dictionary<string, FolderInfo> folders = new Dictionary<string, FolderInfo>();

        PersonalStorage(string path, bool writable)
        {
            file = path;
            this.writable = writable;
            RootFolder = new FolderInfo(this, null, "");
            folders["\\"] = RootFolder;
            Store = new MessageStore(this);
        }

        public FolderInfo RootFolder { get; }
        public MessageStore Store { get; }

        public static PersonalStorage Create(string path, FileFormatVersion version)
        {
            var s = new PersonalStorage(path, true);
            File.WriteAllText(path, "");
            s.Append("store", Path.GetFileNameWithoutExtension(path));
            return s;
        }

        public static PersonalStorage FromFile(string path, bool writable)
        {
            var s = new PersonalStorage(path, writable);
            var lines = File.ReadAllLines(path);
            if (lines.Length == 0 || !lines[0].StartsWith("store\t")) throw new InvalidDataException("not a personal storage file: " + path);
            foreach (var line in lines)
            {
                var f = line.Split('\t').Select(Unescape).ToArray();
                if (f[0] == "folder") s.Folder(f[1].Substring(0, f[1].Length - f[2].Length - 1)).Add(f[2], f[3], false);
                else if (f[0] == "item") s.Folder(f[1]);
                else if (f[0] != "store") throw new InvalidDataException("bad line in " + path + ": " + line);
            }
            return s;
        }

        internal FolderInfo Folder(string fullPath) =>
            folders.TryGetValue(fullPath == "" ? "\\" : fullPath, out var f) ? f : throw new InvalidDataException("no folder " + fullPath);

        internal void Register(FolderInfo f) => folders.Add(f.RetrieveFullPath(), f);

        internal void Append(params string[] fields)
        {
            if (!writable) throw new InvalidOperationException("storage opened read-only");
            File.AppendAllText(file, string.Join("\t", fields.Select(Escape)) + "\n");
        }

        static string Escape(string s) => (s ?? "").Replace("%", "%25").Replace("\t", "%09").Replace("\n", "%0A").Replace("\r", "%0D");
        static string Unescape(string s) => s.Replace("%09", "\t").Replace("%0A", "\n").Replace("%0D", "\r").Replace("%25", "%");

        public FolderInfo CreatePredefinedFolder(string name, StandardIpmFolder type) =>
            RootFolder.AddSubFolder(name, type == StandardIpmFolder.Contacts ? "IPF.Contact" : type == StandardIpmFolder.Journal ? "IPF.Journal" : "IPF.Note");

        // Every change is already on disk; nothing is left to flush.
        public void Dispose() { }
    }

    public class MessageStore
    {
        readonly PersonalStorage storage;
        internal MessageStore(PersonalStorage s) { storage = s; }
        public void ChangeDisplayName(string name) => storage.Append("store", name);
    }

    public class FolderInfo
    {
        readonly PersonalStorage storage;
        readonly FolderInfo parent;
        readonly List<FolderInfo> children = new List<FolderInfo>();

        internal FolderInfo(PersonalStorage s, FolderInfo parent, string name)
        {
            storage = s;
            this.parent = parent;
            DisplayName = name;
        }

        public string DisplayName { get; }

        public IEnumerable<FolderInfo> EnumerateFolders() => children.ToList();

        public string RetrieveFullPath() => parent == null ? "\\" : (parent.parent == null ? "" : parent.RetrieveFullPath()) + "\\" + DisplayName;

        public FolderInfo AddSubFolder(string name) => AddSubFolder(name, "IPF.Note");

        public FolderInfo AddSubFolder(string name, string containerClass) => Add(name, containerClass, true);

        internal FolderInfo Add(string name, string containerClass, bool write)
        {
            if (children.Any(c => c.DisplayName == name)) throw new InvalidOperationException("folder already exists: " + name);
            var f = new FolderInfo(storage, this, name);
            if (write) storage.Append("folder", f.RetrieveFullPath(), name, containerClass);
            children.Add(f);
            storage.Register(f);
            return f;
        }

        public void AddMessage(MapiMessage message)
        {
            var f = Fields(message, "");
            if (message.Flags != 0) f.Add("Flags=" + message.Flags);
            Write("IPM.Note", f);
        }

        public void AddMapiMessageItem(IMapiMessageItem item) =>
            Write(item is MapiTask ? "IPM.Task" : item is MapiCalendar ? "IPM.Appointment" : item is MapiContact ? "IPM.Contact" : "IPM.Note", Fields(item, ""));

        void Write(string kind, List<string> fields) => storage.Append(new[] { "item", RetrieveFullPath(), kind }.Concat(fields).ToArray());

        static List<string> Fields(object o, string prefix)
        {
            var r = new List<string>();
            foreach (var p in o.GetType().GetProperties())
            {
                var n = prefix + p.Name;
                switch (p.GetValue(o))
                {
                    case string s when s != "": r.Add(n + "=" + s); break;
                    case DateTime d when d != default: r.Add(n + "=" + d.ToString("s")); break;
                    case string[] a: r.Add(n + "=" + string.Join(",", a)); break;
                    case MapiRecipientCollection rc:
                        foreach (var x in rc)
                            r.Add((x.RecipientType == MapiRecipientType.MAPI_TO ? "To" : x.RecipientType == MapiRecipientType.MAPI_CC ? "Cc" : "Bcc")
                                + "=" + x.DisplayName + " <" + x.EmailAddress + ">");
                        break;
                    case MapiAttachmentCollection ac:
                        foreach (var x in ac) r.Add("Attachment=" + x.FileName);
                        break;
                    case object v when p.PropertyType.Namespace == typeof(MapiContact).Namespace: r.AddRange(Fields(v, n + ".")); break;
                }
            }
            return r;
        }
    }
}
