using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace PelmeVan.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartOpensTheMainWindowAndClosingAsks()
        {
            Form1 form = Ui.MainWindow();
            Assert.Equal(form.pd.pd_title + " " + form.pd.pd_version, form.Text);
            Assert.Equal("PelmeVan NSF Converter", form.pd.pd_title);
            Assert.True(Ui.Get<TreeView>(form, "folderTreeView").Visible);
            Assert.True(Ui.Get<BrightIdeasSoftware.FastObjectListView>(form, "objectListView").Visible);
            Assert.Equal(6, Ui.Get<OutlookStyleControls.OutlookBar>(form, "outlookBar").Buttons.Count);

            int seen = Ui.Messages.Count;
            Ui.Answer = DialogResult.No;
            Ui.WhileAnswering(form.Close);
            Assert.False(form.IsDisposed);
            Assert.Contains("Do you want to close", Ui.Messages[seen]);
            Ui.Close(form);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void OpeningFilesBuildsTheirFolderTrees()
        {
            string damaged = Path.GetTempFileName();
            File.WriteAllText(damaged, "not a database");
            Form1 form = Ui.MainWindow(Ui.Sample, "/no/such/file.nsf", damaged, Ui.Sample);
            TreeView tree = Ui.Get<TreeView>(form, "folderTreeView");

            Assert.Equal(new[] { Ui.Sample, damaged, Ui.Sample }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Empty(tree.Nodes[1].Nodes);
            Assert.Empty(Ui.Get<List<sourceFileList>>(form, "sourceFiles").Single(f => f.FilePath == damaged).FolderList);
            TreeNode root = tree.Nodes[0];
            Assert.Equal(new[] { "($Inbox)", "($All)" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "($Sent)", "Projects", "($Contacts)", "($Calendar)", "($ToDo)" }, root.Nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal("Q1", root.Nodes[1].Nodes[1].Nodes[0].Text);
            Assert.Same(ImageList(form), tree.ImageList);
            Ui.Close(form);
            File.Delete(damaged);
        }

        private static ImageList ImageList(Form1 form)
        {
            return Ui.Get<ImageList>(form, "folderImageList");
        }

        [Fact]
        public void ViewNamesGiveFolderClassesAndNesting()
        {
            Form1 form = Ui.MainWindow(Ui.Sample);
            Assert.Equal("IPF.Note", form.getFolderClass("($All)\\($Inbox)"));
            Assert.Equal("IPC.Appointment", form.getFolderClass("($Blogs)"));
            Assert.Equal("Addresses", form.getFolderClass("($void)"));

            // ($All) is listed after the views nested under it, so its node already exists; it
            // must still be found by its full path, or selecting it loads nothing.
            List<FolderList> folders = Ui.Get<List<sourceFileList>>(form, "sourceFiles")[0].FolderList;
            FolderList all = folders.Single(f => f.foldername == "($All)");
            Assert.Equal(Ui.Sample + "\\($All)", all.FullPath);
            Assert.Same(Ui.Node(Ui.Get<TreeView>(form, "folderTreeView"), "\\($All)"), all.TreeNode);
            Assert.Equal(Ui.Sample + "\\($All)\\Projects\\Q1", folders.Single(f => f.foldername == "Projects\\Q1").FullPath);
            Ui.Close(form);
        }

        [Fact]
        public void RichTextBodyComesBackThroughDxl()
        {
            Form1 form = Ui.MainWindow(Ui.Sample);
            form.extactBodyByDXL = true;
            Domino.NotesDocument mail = Ui.Get<Domino.NotesDatabase>(form, "notesDatabase").GetView("($Inbox)").AllEntries.GetNthEntry(1).Document;
            Assert.Equal("Lunch on Friday at noon in the cafeteria.", form.extactDXLBody(mail));
            Ui.Close(form);
        }

        private static List<clsMessageHeader> Select(Form1 form, string folder)
        {
            TreeView tree = Ui.Get<TreeView>(form, "folderTreeView");
            Panel loading = Ui.Get<Panel>(form, "loadingPanel");
            bool done = false;
            EventHandler hidden = (sender, e) => done = !loading.Visible;
            loading.VisibleChanged += hidden;
            int seen = Ui.Messages.Count;
            tree.SelectedNode = Ui.Node(tree, folder);
            Ui.Pump(() => done);
            loading.VisibleChanged -= hidden;
            Assert.Equal(seen, Ui.Messages.Count);
            return Ui.Get<List<clsMessageHeader>>(form, "messageHeaders");
        }

        [Fact]
        public void SelectingAFolderListsItsItems()
        {
            Form1 form = Ui.MainWindow(Ui.Sample);
            BrightIdeasSoftware.FastObjectListView list = Ui.Get<BrightIdeasSoftware.FastObjectListView>(form, "objectListView");

            List<clsMessageHeader> mails = Select(form, "\\($Inbox)");
            Assert.Equal(3, list.Items.Count);
            Assert.Equal(new[] { "Lunch on Friday?", "Kickoff agenda", "Q1 report ready" }, mails.Select(m => m.szSubject));
            Assert.Equal("Bob Builder", list.Items[0].SubItems[0].Text);
            Assert.Equal("Kickoff agenda", list.Items[1].SubItems[2].Text);
            Assert.NotEqual("", list.Items[1].SubItems[3].Text);
            // A zoned date is the same moment, handed back in the machine's local time.
            Assert.Equal(new DateTimeOffset(2024, 1, 12, 10, 15, 0, TimeSpan.FromHours(1)).LocalDateTime.ToString(), mails[0].szDate);
            Assert.Equal(new DateTimeOffset(2024, 2, 20, 16, 30, 0, TimeSpan.FromHours(-5)).LocalDateTime.ToString(), mails[2].szDate);

            Assert.Equal(2, Select(form, "\\($Contacts)").Count);
            Assert.Equal(new[] { "Project kickoff", "Dentist" }, Select(form, "\\($Calendar)").Select(m => m.szSubject));
            Assert.Equal(new[] { "Write Q1 report", "Book venue" }, Select(form, "\\($ToDo)").Select(m => m.szSubject));
            Assert.Equal(2, list.Items.Count);
            Ui.Close(form);
        }

        [Fact]
        public void SelectingAMailShowsItsAttachmentExtracted()
        {
            Form1 form = Ui.MainWindow(Ui.Sample);
            clsMessageHeader mail = Select(form, "\\($Inbox)")[1];
            ListView attachments = Ui.Get<ListView>(form, "attachmentListView");
            attachments.Items.Add("left over");

            BrightIdeasSoftware.FastObjectListView list = Ui.Get<BrightIdeasSoftware.FastObjectListView>(form, "objectListView");
            list.Items[1].Selected = true;
            Ui.Pump(() => attachments.Items.Count == 0);

            AttachmentList attachment = mail.List_Attachment.Single();
            Assert.Equal("agenda.txt", attachment.fileName);
            Assert.StartsWith(Ui.Get<string>(form, "tempFolderPath"), attachment.filepath);
            Assert.StartsWith("Agenda for the kickoff", File.ReadAllText(attachment.filepath));
            Ui.Close(form);
        }

        [Fact]
        public void OutlookBarButtonsNameTheKindShown()
        {
            Form1 form = Ui.MainWindow(Ui.Sample);
            OutlookStyleControls.OutlookBar bar = Ui.Get<OutlookStyleControls.OutlookBar>(form, "outlookBar");
            Ui.Call(form, "OutlookBar_ButtonClick", bar, new OutlookStyleControls.OutlookBar.ButtonClickEventArgs(bar.Buttons[5]));
            Assert.Equal("Journal Entry", Ui.Get<Label>(form, "headerLabel").Text);

            // The kinds are hidden strings that no shown kind matches, so each file keeps only its root.
            TreeView tree = Ui.Get<TreeView>(form, "folderTreeView");
            Assert.Equal(Ui.Sample, tree.Nodes.Cast<TreeNode>().Single().Text);
            Assert.Empty(tree.Nodes[0].Nodes);
            Ui.Close(form);
        }

        [Fact]
        public void LoadsRenumberTheirRowsGoPastAHundredAndStop()
        {
            string big = Path.GetTempFileName();
            StringBuilder dxl = new StringBuilder("<database><view name='Big Exchange'>");
            for (int i = 1; i <= 120; i++)
            {
                dxl.Append("<document><item name='Subject'><text>Meeting " + i + "</text></item></document>");
            }
            dxl.Append("</view><view name='Big Tasks'><document><item name='Subject'><text>Book venue</text></item><item name='Body'><richtext>Ask for the large room.</richtext></item></document>");
            dxl.Append(string.Concat(Enumerable.Repeat("<document><item name='Form'><text>Task</text></item></document>", 129)));
            File.WriteAllText(big, dxl.Append("</view></database>").ToString());
            Form1 form = Ui.MainWindow(Ui.Sample, big);

            Select(form, "\\($Inbox)");
            List<clsMessageHeader> rows = Select(form, "\\Big Exchange");
            Assert.Equal(120, rows.Count);
            Assert.Equal("Meeting 120", rows[119].szSubject);
            Assert.Equal(120, rows[119].no);
            // More tasks than the longest list before; they read their body, and a field a task lacks
            // stays empty, not the row before's.
            rows = Select(form, "\\Big Tasks");
            Assert.Equal(130, rows.Count);
            Assert.Equal("Ask for the large room.", rows[0].htmlbody);
            Assert.Equal("", rows[1].szSubject);

            // Stop sets the flag every mail load checks before each row.
            Ui.Set(form, "notesDatabase", Ui.Get<List<sourceFileList>>(form, "sourceFiles")[0].database);
            Ui.Call(form, "StopToolStripMenuItem_Click", null, EventArgs.Empty);
            Ui.Call(form, "ExtractViewMessages", "($Inbox)");
            Assert.Empty(Ui.Get<List<clsMessageHeader>>(form, "messageHeaders"));
            Ui.Close(form);
            File.Delete(big);
        }
    }
}
