// Stand-in for the Exchange Web Services managed API (namespace Microsoft.Exchange.WebServices.Data):
// service, sign-in and folders. No server is called, whatever Url is set: each mailbox is a directory
// <root>/<user name> on this machine, root = $EWS_STANDIN_ROOT or <LocalApplicationData>/EwsStandIn.
// A folder is a directory holding a ".folder" file ("DisplayName: x" / "FolderClass: y" lines).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Microsoft.Exchange.WebServices.Data
{
    public enum ExchangeVersion { Exchange2007_SP1, Exchange2010, Exchange2010_SP1, Exchange2010_SP2, Exchange2013, Exchange2013_SP1 }

    public enum WellKnownFolderName { MsgFolderRoot, Inbox }

    public class WebCredentials
    {
        internal readonly string User, Password;
        public WebCredentials(string username, string password) { User = username; Password = password; }
    }

    public class Mailbox
    {
        /// <summary>
        /// The address is discarded here; the real Mailbox keeps it in its Address property.
        /// </summary>
        public Mailbox(string smtpAddress) { }
    }

    public class FolderView
    {
        internal readonly int PageSize;
        public FolderView(int pageSize) { PageSize = pageSize; }
    }

    public class ExchangeService
    {
        public ExchangeService() { }
        /// <summary>
        /// The requested version is ignored here; the real service keeps it as
        /// RequestedServerVersion.
        /// </summary>
        public ExchangeService(ExchangeVersion requestedServerVersion) { }

        public WebCredentials Credentials { get; set; }
        public Uri Url { get; set; }
        public bool UseDefaultCredentials { get; set; }

        public FindFoldersResults FindFolders(WellKnownFolderName parentFolderName, FolderView view)
        {
            return FindFolders(Folder.Bind(this, parentFolderName).Id, view);
        }

        public FindFoldersResults FindFolders(FolderId parentFolderId, FolderView view)
        {
            Open();
            if (!File.Exists(Path.Combine(parentFolderId.Dir, Folder.Meta))) throw NotFound();
            return new FindFoldersResults(Directory.GetDirectories(parentFolderId.Dir)
                .Where(d => File.Exists(Path.Combine(d, Folder.Meta)))
                .OrderBy(d => d, StringComparer.Ordinal).Take(view.PageSize)
                .Select(d => Folder.Load(this, d)).ToList());
        }

        // The "server" side of every call: signs in (any non-empty user name and password; with
        // UseDefaultCredentials, the local account) and returns the mailbox directory, creating it
        // with its root and Inbox on first use.
        internal string Open()
        {
            string user = UseDefaultCredentials ? Environment.UserName : Credentials?.User;
            if (string.IsNullOrEmpty(user) || !UseDefaultCredentials && string.IsNullOrEmpty(Credentials.Password))
                throw new WebException("The request failed. The remote server returned an error: (401) Unauthorized.", WebExceptionStatus.ProtocolError);
            string root = Environment.GetEnvironmentVariable("EWS_STANDIN_ROOT");
            if (string.IsNullOrEmpty(root))
                root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "EwsStandIn");
            string dir = Path.Combine(root, Store.SafeName(user));
            if (!File.Exists(Path.Combine(dir, Folder.Meta)))
            {
                Folder.Write(dir, "Top of Information Store", null);
                Folder.Write(Path.Combine(dir, "Inbox"), "Inbox", "IPF.Note");
            }
            return dir;
        }

        internal static Exception NotFound()
        {
            return new DirectoryNotFoundException("The specified folder could not be found in the store.");
        }
    }

    public class FolderId
    {
        internal readonly string Dir;
        internal FolderId(string dir) { Dir = dir; }
    }

    public class FindFoldersResults : IEnumerable<Folder>
    {
        readonly List<Folder> folders;
        internal FindFoldersResults(List<Folder> folders) { this.folders = folders; }
        public IEnumerator<Folder> GetEnumerator() { return folders.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Folder
    {
        internal const string Meta = ".folder";
        readonly ExchangeService service;

        public Folder(ExchangeService service) { this.service = service; }

        public FolderId Id { get; private set; }
        public string DisplayName { get; set; }
        public string FolderClass { get; set; }

        public static Folder Bind(ExchangeService service, WellKnownFolderName name)
        {
            string dir = service.Open();
            return Load(service, name == WellKnownFolderName.Inbox ? Path.Combine(dir, "Inbox") : dir);
        }

        // Creates the folder as a subdirectory of the parent; a name already used there is refused.
        public void Save(FolderId parentFolderId)
        {
            service.Open();
            if (!File.Exists(Path.Combine(parentFolderId.Dir, Meta))) throw ExchangeService.NotFound();
            string dir = Path.Combine(parentFolderId.Dir, Store.SafeName(DisplayName));
            // A plain InvalidOperationException here; the real API reports a duplicate folder name
            // as a ServiceResponseException.
            if (Directory.Exists(dir)) throw new InvalidOperationException("A folder with the specified name already exists.");
            Write(dir, DisplayName, FolderClass);
            Id = new FolderId(dir);
        }

        internal static Folder Load(ExchangeService service, string dir)
        {
            string meta = Path.Combine(dir, Meta);
            if (!File.Exists(meta)) throw ExchangeService.NotFound();
            Dictionary<string, string> f = Store.Read(meta);
            string name, cls;
            f.TryGetValue("DisplayName", out name);
            f.TryGetValue("FolderClass", out cls);
            return new Folder(service) { Id = new FolderId(dir), DisplayName = name, FolderClass = cls };
        }

        internal static void Write(string dir, string name, string cls)
        {
            Directory.CreateDirectory(dir);
            var sb = new StringBuilder();
            Store.Line(sb, "DisplayName", name);
            Store.Line(sb, "FolderClass", cls);
            File.WriteAllText(Path.Combine(dir, Meta), sb.ToString());
        }
    }

    // "Name: value" text files (a value's further lines start with one space) and safe file names.
    internal static class Store
    {
        internal static string SafeName(string name)
        {
            var sb = new StringBuilder(name ?? "");
            foreach (char c in Path.GetInvalidFileNameChars().Concat("\\/:*?\"<>|")) sb.Replace(c, '_');
            return sb.Length == 0 || sb[0] == '.' ? "_" + sb : sb.ToString();
        }

        internal static void Line(StringBuilder sb, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
                sb.Append(name).Append(": ").Append(value.Replace("\r\n", "\n").Replace('\r', '\n').Replace("\n", "\n ")).Append('\n');
        }

        internal static Dictionary<string, string> Read(string path)
        {
            var d = new Dictionary<string, string>();
            string key = null;
            foreach (string l in File.ReadAllLines(path))
            {
                int i = l.IndexOf(": ", StringComparison.Ordinal);
                if (l.StartsWith(" ") && key != null) d[key] += "\n" + l.Substring(1);
                else if (i > 0) d[key = l.Substring(0, i)] = l.Substring(i + 2);
            }
            return d;
        }
    }
}
