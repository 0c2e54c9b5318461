using System;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;
using MimeKit;
using Xunit;

namespace PelmeVan.Tests
{
    /// <summary>
    /// Migration to Gmail / IMAP against the local test server (tests/imap/start), or the one named by
    /// IMAP_HOST, IMAP_PORT, IMAP_USER and IMAP_PASSWORD if it too serves plain IMAP only and refuses
    /// a message over 100 kB; read back with MailKit.
    /// </summary>
    public class GMailMigrationTests : IDisposable
    {
        private static readonly string Host = Environment.GetEnvironmentVariable("IMAP_HOST") ?? "127.0.0.1";
        private static readonly string Port = Environment.GetEnvironmentVariable("IMAP_PORT") ?? "10143";
        private static readonly string User = Environment.GetEnvironmentVariable("IMAP_USER") ?? "tester@localhost";
        private static readonly string Password = Environment.GetEnvironmentVariable("IMAP_PASSWORD") ?? "secret";
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "imap-" + Guid.NewGuid().ToString("N"))).FullName;
        private readonly ImapClient server = new ImapClient();

        public GMailMigrationTests()
        {
            server.Connect(Host, int.Parse(Port), SecureSocketOptions.None);
            server.Authenticate(User, Password);
            DeleteSample();
        }

        public void Dispose()
        {
            DeleteSample();
            server.Dispose();
            Directory.Delete(dir, true);
        }

        private void DeleteSample()
        {
            IMailFolder inbox = server.Inbox;
            foreach (IMailFolder folder in inbox.GetSubfolders().Where(f => f.Name == "sample" || f.Name == "big"))
            {
                Delete(folder);
            }
        }

        private static void Delete(IMailFolder folder)
        {
            foreach (IMailFolder child in folder.GetSubfolders())
            {
                Delete(child);
            }
            folder.Delete();
        }

        private MimeMessage[] Read(string folderName)
        {
            IMailFolder folder = server.GetFolder(folderName);
            folder.Open(FolderAccess.ReadOnly);
            MimeMessage[] messages = Enumerable.Range(0, folder.Count).Select(i => folder.GetMessage(i)).ToArray();
            folder.Close();
            return messages;
        }

        [Fact]
        public void RefusesAWrongPasswordThenMigratesTheCheckedFolders()
        {
            // The test server refuses a message over 100 kB, as this second source's first mail is.
            string big = Path.Combine(dir, "big.nsf");
            File.WriteAllText(big, "<database><view name='($Inbox)'><document><item name='Subject'><text>Too big</text></item><item name='Body'><richtext>"
                + new string('x', 150000) + "</richtext></item></document><document><item name='Subject'><text>Small</text></item></document></view></database>");
            Form1 main = Ui.MainWindow(Ui.Sample, big);
            Ui.Set(main, "tempFolderPath", dir + Path.DirectorySeparatorChar);
            ExceptionDispatchInfo failure = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                GMailMigration op = Application.OpenForms.OfType<GMailMigration>().FirstOrDefault();
                if (op == null)
                {
                    return;
                }
                timer.Stop();
                try
                {
                    Migrate(op);
                }
                catch (Exception x)
                {
                    failure = ExceptionDispatchInfo.Capture(x);
                }
                op.Close();
            };
            timer.Start();
            // The Gmail menu item opens the dialog modally; the timer drives it meanwhile.
            Ui.Get<ToolStripMenuItem>(main, "menuItem2").PerformClick();
            timer.Dispose();
            Ui.Close(main);
            failure?.Throw();

            Assert.Empty(Read("INBOX.sample.($All)"));
            MimeMessage[] inbox = Read("INBOX.sample.($Inbox)");
            Assert.Equal(new[] { "Lunch on Friday?", "Kickoff agenda", "Q1 report ready" }, inbox.Select(m => m.Subject));
            Assert.Contains("Bob Builder", inbox[0].From.ToString());
            Assert.Contains("Carol and Dave are coming too.", inbox[0].TextBody);
            Assert.Equal("carol@example.com", inbox[1].From.Mailboxes.Single().Address);
            Assert.Equal("alice@example.com", inbox[1].To.Mailboxes.Single().Address);
            MimePart attachment = inbox[1].Attachments.OfType<MimePart>().Single();
            Assert.Equal("agenda.txt", attachment.FileName);
            MemoryStream data = new MemoryStream();
            attachment.Content.DecodeTo(data);
            Assert.StartsWith("Agenda for the kickoff", System.Text.Encoding.UTF8.GetString(data.ToArray()));
            Assert.Contains("the <b>Q1 report</b> is ready", inbox[2].HtmlBody);
            MimeMessage q1 = Read("INBOX.sample.($All).Projects.Q1").Single();
            Assert.Equal("Q1 milestones", q1.Subject);
            Assert.Contains("design in January", q1.TextBody);
            Assert.Equal(new[] { "Small" }, Read("INBOX.big.($Inbox)").Select(m => m.Subject));
        }

        private static void Migrate(GMailMigration op)
        {
            Ui.Get<TextBox>(op, "textBox2").Text = Host;
            Ui.Get<TextBox>(op, "textBox3").Text = Port;
            ComboBox security = Ui.Get<ComboBox>(op, "cmbSecurityOption");
            security.SelectedIndex = security.FindStringExact("None");
            Ui.Get<TextBox>(op, "txtUserId").Text = User;
            TextBox password = Ui.Get<TextBox>(op, "textBox1");
            Button login = Ui.Get<Button>(op, "btnLogin");

            password.Text = Password;
            int seen;
            // This server offers neither STARTTLS nor TLS at connection, and each option must ask
            // for its own.
            foreach (string option in new[] { "SSL Explicit", "StartTLS", "SSL Implicit" })
            {
                security.SelectedIndex = security.FindStringExact(option);
                seen = Ui.Messages.Count;
                Ui.WhileAnswering(login.PerformClick);
                Assert.Contains(option == "SSL Implicit" ? "establish an SSL or TLS connection" : "does not support the STARTTLS", Ui.Messages.Skip(seen).Single());
            }
            security.SelectedIndex = security.FindStringExact("None");

            password.Text = Password + "x";
            seen = Ui.Messages.Count;
            Ui.WhileAnswering(login.PerformClick);
            Assert.StartsWith("Check provided details. gives error at :", Ui.Messages.Skip(seen).Single());
            Assert.True(Ui.Get<GroupBox>(op, "groupBox1").Enabled);

            password.Text = Password;
            seen = Ui.Messages.Count;
            Ui.WhileAnswering(login.PerformClick);
            Assert.Empty(Ui.Messages.Skip(seen));
            Assert.False(Ui.Get<GroupBox>(op, "groupBox1").Enabled);

            TreeView tree = Ui.Get<TreeView>(op, "treeView1");
            // Each folder must follow its own node in this dialog, not the main window's.
            Assert.All(op.sourceFileListData[0].ExportMessageFolderList, f => Assert.Same(tree, f.TreeNode.TreeView));
            tree.Nodes[0].Checked = false;
            Ui.Node(tree, "($Inbox)").Checked = true;
            Ui.Node(tree, @"Projects\Q1").Checked = true;
            Ui.Get<Button>(op, "button1").PerformClick();
            // "Done" is shown from the worker through Invoke, inside the pump's own DoEvents.
            Ui.Pump(() => Ui.Messages.Skip(seen).Any(m => m.StartsWith("Done")), 60);
            Assert.Equal("Done. 1 message(s) could not be uploaded.", Ui.Messages.Last());
        }
    }
}
