using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email.Storage.Pst;
using Xunit;

namespace PelmeVan.Tests
{
    public class RightExportItemsTests
    {
        [Fact]
        public void SelectedItemsGoToAStorageFileInTheSelectedFolder()
        {
            string destination = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(destination);
            Form1 form = Ui.MainWindow(Ui.Sample);
            BrightIdeasSoftware.FastObjectListView list = Ui.Get<BrightIdeasSoftware.FastObjectListView>(form, "objectListView");
            Ui.Call(form, "ToolStripMenuItem1_Click", null, EventArgs.Empty);
            Assert.Empty(Application.OpenForms.OfType<RightExportItems>());

            TreeView tree = Ui.Get<TreeView>(form, "folderTreeView");
            tree.SelectedNode = Ui.Node(tree, "\\($Inbox)");
            Ui.Pump(() => list.Items.Count == 3 && tree.Enabled);
            list.Items[1].Selected = list.Items[2].Selected = true;

            int seen = Ui.Messages.Count;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                RightExportItems dialog = Application.OpenForms.OfType<RightExportItems>().FirstOrDefault();
                if (dialog == null || Ui.Messages.Count > seen + 1)
                {
                    return;
                }
                if (Ui.Messages.Count == seen)
                {
                    Ui.Call(dialog, "btnExport_Click", null, EventArgs.Empty);
                    Ui.Get<TextBox>(dialog, "txtDestination").Text = destination;
                }
                Ui.Call(dialog, "btnExport_Click", null, EventArgs.Empty);
                dialog.Close();
            };
            timer.Start();
            Ui.WhileAnswering(() => Ui.Call(form, "ToolStripMenuItem1_Click", null, EventArgs.Empty));
            timer.Dispose();

            Assert.Equal("Please select destination !!", Ui.Messages[seen]);
            string[] lines = File.ReadAllLines(Path.Combine(destination, "sample.pst"));
            Assert.Equal("folder\t\\($Inbox)\t($Inbox)\tIPF.Note", lines[2]);
            Assert.Equal(new[] { "Kickoff agenda", "Q1 report ready" }, lines.Where(l => l.StartsWith("item\t\\($Inbox)\t")).Select(l => l.Split('\t').Single(f => f.StartsWith("Subject=")).Substring(8)));
            Assert.Contains("Attachment=agenda.txt", lines[3]);
            using (PersonalStorage pst = PersonalStorage.FromFile(Path.Combine(destination, "sample.pst"), false))
            {
                Assert.Equal("($Inbox)", pst.RootFolder.EnumerateFolders().Single().DisplayName);
            }
            Ui.Close(form);
            Directory.Delete(destination, true);
        }
    }
}
