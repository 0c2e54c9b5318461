// Stand-in for Aspose.Email's IMAP client (namespaces Aspose.Email.Clients and Aspose.Email.Clients.Imap):
// the members GMailMigration calls, handed on to MailKit's ImapClient. Folder names are full paths
// with the server's hierarchy delimiter; server refusals surface as MailKit's exceptions.
using System.Collections;
using System.Collections.Generic;
using MailKit;
using MailKit.Security;
using MimeKit;

namespace Aspose.Email.Clients
{
    public enum SecurityOptions { None, SSLExplicit, SSLImplicit, Auto }
}

namespace Aspose.Email.Clients.Imap
{
    public class ImapFolderInfo
    {
        internal ImapFolderInfo(string name) { Name = name; }
        public string Name { get; }
    }

    public class ImapFolderInfoCollection : IEnumerable<ImapFolderInfo>
    {
        readonly List<ImapFolderInfo> items;
        internal ImapFolderInfoCollection(List<ImapFolderInfo> items) { this.items = items; }
        public int Count => items.Count;
        public IEnumerator<ImapFolderInfo> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class ImapClient
    {
        readonly MailKit.Net.Imap.ImapClient imap = new MailKit.Net.Imap.ImapClient();

        public string Host { get; set; }
        public int Port { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public SecurityOptions SecurityOptions { get; set; }
        public ImapFolderInfo CurrentFolder { get; private set; }

        // Connects and logs in on first use.
        MailKit.Net.Imap.ImapClient Open()
        {
            if (!imap.IsConnected)
            {
                var ssl = SecurityOptions == SecurityOptions.None ? SecureSocketOptions.None
                    : SecurityOptions == SecurityOptions.SSLImplicit ? SecureSocketOptions.SslOnConnect
                    : SecurityOptions == SecurityOptions.SSLExplicit ? SecureSocketOptions.StartTls
                    : SecureSocketOptions.Auto;
                imap.Connect(Host, Port, ssl);
            }
            if (!imap.IsAuthenticated)
                imap.Authenticate(Username, Password);
            return imap;
        }

        public ImapFolderInfoCollection ListFolders()
        {
            var client = Open();
            var list = new List<ImapFolderInfo>();
            foreach (var f in client.GetFolders(client.PersonalNamespaces[0]))
                list.Add(new ImapFolderInfo(f.FullName));
            return new ImapFolderInfoCollection(list);
        }

        public bool ExistFolder(string folderName)
        {
            try { Open().GetFolder(folderName); return true; }
            catch (FolderNotFoundException) { return false; }
        }

        // The parent (the path before the last delimiter) must exist; callers create levels top down.
        public void CreateFolder(string folderName)
        {
            var client = Open();
            var ns = client.PersonalNamespaces[0];
            int cut = folderName.LastIndexOf(ns.DirectorySeparator);
            var parent = cut < 0 ? client.GetFolder(ns) : client.GetFolder(folderName.Substring(0, cut));
            parent.Create(folderName.Substring(cut + 1), true);
        }

        public ImapFolderInfo GetFolderInfo(string folderName)
        {
            return new ImapFolderInfo(Open().GetFolder(folderName).FullName);
        }

        public void SelectFolder(string folderName)
        {
            var folder = Open().GetFolder(folderName);
            folder.Open(FolderAccess.ReadWrite);
            CurrentFolder = new ImapFolderInfo(folder.FullName);
        }

        public void SubscribeFolder(string folderName)
        {
            Open().GetFolder(folderName).Subscribe();
        }

        public void AppendMessage(string folderName, string fileName)
        {
            Open().GetFolder(folderName).Append(MimeMessage.Load(fileName));
        }
    }
}
