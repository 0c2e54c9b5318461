using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PelmeVan.Tests
{
    /// <summary>
    /// Migration to Office 365 / Exchange; the EWS stand-in keeps the mailbox under a temp folder.
    /// </summary>
    public class Office365Tests : IDisposable
    {
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "o365-" + Guid.NewGuid().ToString("N"))).FullName;

        public Office365Tests()
        {
            Environment.SetEnvironmentVariable("EWS_STANDIN_ROOT", Path.Combine(dir, "mbx"));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("EWS_STANDIN_ROOT", null);
            Directory.Delete(dir, true);
        }

        private string Read(params string[] path)
        {
            return File.ReadAllText(Path.Combine(new[] { dir, "mbx", "alice@example.com" }.Concat(path).ToArray()));
        }

        [Fact]
        public void ValidatesAgainAfterAFailureAndMigratesTheCheckedViews()
        {
            Form1 main = Ui.MainWindow(Ui.Sample);
            // Checked in the main window only: the dialog's own tree decides.
            Ui.Node(Ui.Get<TreeView>(main, "folderTreeView"), "\\($All)").Checked = true;
            Office365 op = new Office365 { Owner = main, tempPath = dir + Path.DirectorySeparatorChar, SoftwareAs = Ui.Get<string>(main, "softwareName"), pd = main.pd };
            op.sourceFileListData = Ui.Get<List<sourceFileList>>(main, "sourceFiles");
            op.Show();
            Ui.Get<TextBox>(op, "email_txt").Text = "alice@example.com";
            Ui.Get<TextBox>(op, "password_txt").Text = "secret";
            TreeView tree = Ui.Get<TreeView>(op, "treeView1");
            tree.Nodes[0].Checked = false;
            foreach (string view in new[] { "(Inbox)", "(Contacts)", "(Calendar)", "(ToDo)" })
            {
                Ui.Node(tree, view).Checked = true;
            }
            Button migrate = Ui.Get<Button>(op, "button2");

            // The mailbox cannot be opened, then it can: the second try must reach the server again.
            Environment.SetEnvironmentVariable("EWS_STANDIN_ROOT", Path.Combine(dir, "mbx", "x"));
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(dir, "mbx")).FullName, "x"), "");
            Ui.WhileAnswering(migrate.PerformClick);
            Assert.Equal("Validation Failed", Ui.Get<Label>(op, "lblStatus").Text);
            Environment.SetEnvironmentVariable("EWS_STANDIN_ROOT", Path.Combine(dir, "mbx"));
            Ui.WhileAnswering(migrate.PerformClick);
            Assert.Equal("Validated Successfully", Ui.Get<Label>(op, "lblStatus").Text);
            Ui.Pump(() => Ui.Get<Button>(op, "button4").Text == "Close");

            Assert.Contains("FolderClass: IPF.Note", Read("sample", "($Inbox)", ".folder"));
            string mail = Read("sample", "($Inbox)", "2.eml");
            Assert.Contains("Subject: Kickoff agenda", mail);
            Assert.Contains("From: Carol Smith <carol@example.com>", mail);
            Assert.Contains("See you on Monday.", mail);
            Assert.Contains("agenda.txt", mail);
            Assert.Contains("QWdlbmRhIGZvciB0aGUga2lja29mZg", mail);
            Assert.Contains("0x0E07: 1", Read("sample", "($Inbox)", "2.props"));
            Assert.Contains("Subject: Q1 report ready", Read("sample", "($Inbox)", "3.eml"));
            Assert.Contains("Surname: Smith", Read("sample", "($All)", "($Contacts)", "1.contact"));
            Assert.Contains("Location: Room 101", Read("sample", "($All)", "($Calendar)", "1.appointment"));
            Assert.Contains("Subject: Book venue", Read("sample", "($All)", "($ToDo)", "2.task"));
            Assert.False(Directory.Exists(Path.Combine(dir, "mbx", "alice@example.com", "sample", "($All)", "($Sent)")));
            Assert.Empty(Directory.GetFiles(Path.Combine(dir, "mbx", "alice@example.com", "sample", "($All)"), "*.eml"));
            op.Close();
            Ui.Close(main);
        }

        [Fact]
        public void ViewNamesPickTheFolderClassAndTheSaver()
        {
            string nsf = Path.Combine(dir, "views.nsf");
            File.WriteAllText(nsf, "<database>"
                + "<view name='Contacts'><document><item name='LastName'><text>Lee</text></item><item name='JobTitle'><text>CFO</text></item></document></view>"
                + "<view name='Calendar'><document><item name='Subject'><text>Meet</text></item><item name='StartDateTime'><datetime>20240122T100000</datetime></item></document></view>"
                + "<view name='Appointments'><document><item name='Subject'><text>Visit</text></item><item name='StartDateTime'><datetime>20240123T100000</datetime></item></document></view>"
                + "<view name='ToDo'><document><item name='Subject'><text>T1</text></item><item name='DueDateTime'><datetime>20240216T170000</datetime></item><item name='Body'><text>B1</text></item></document>"
                + "<document><item name='Form'><text>Task</text></item></document></view></database>");
            Office365 op = new Office365 { tempPath = dir + Path.DirectorySeparatorChar, database = new Domino.NotesSession().GetDatabase("", nsf, false) };
            Assert.True((bool)Ui.Call(op, "ValidateCredentials", "alice@example.com", "secret", ""));
            foreach (string view in new[] { "Contacts", "Calendar", "Appointments", "ToDo" })
            {
                op.NSFDataExport(view, "Store\\Sub\\" + view);
            }

            string contact = Read("Store", "Sub", "Contacts", "1.contact");
            Assert.Contains("Surname: Lee", contact);
            Assert.Contains("JobTitle: CFO", contact);
            Assert.Contains("FolderClass: IPF.Contact", Read("Store", "Sub", "Contacts", ".folder"));
            Assert.Contains("FolderClass: IPF.Appointment", Read("Store", "Sub", "Calendar", ".folder"));
            Assert.Contains("Subject: Meet", Read("Store", "Sub", "Calendar", "1.appointment"));
            Assert.Contains("FolderClass: IPF.Appointment", Read("Store", "Sub", "Appointments", ".folder"));
            Assert.Contains("Subject: Visit", Read("Store", "Sub", "Appointments", "1.appointment"));
            Assert.Contains("FolderClass: IPF.Task", Read("Store", "Sub", "ToDo", ".folder"));
            Assert.Contains("Body: B1", Read("Store", "Sub", "ToDo", "1.task"));
            // The second task has no subject, date or body of its own and must not take the first's.
            string second = Read("Store", "Sub", "ToDo", "2.task");
            Assert.DoesNotContain("T1", second);
            Assert.DoesNotContain("2024", second);
            Assert.DoesNotContain("B1", second);
        }
    }
}
