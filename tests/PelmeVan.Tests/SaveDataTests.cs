using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PelmeVan.Tests
{
    /// <summary>
    /// Save: the checked folders of each source go into one Outlook storage file named after it
    /// (the stand-in's text format).
    /// </summary>
    public class SaveDataTests : IDisposable
    {
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "save-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Opens Save as the main window does, checks ($Inbox) and Projects\Q1, presses Start with no
        /// destination, then with one after setup; returns the messages shown and the storage file.
        /// </summary>
        private List<string> Export(Action<SaveData> setup, out SaveData save, out string store)
        {
            Form1 main = Ui.MainWindow(Ui.Sample);
            int seen = Ui.Messages.Count;
            save = new SaveData { Owner = main, tempPath = Directory.CreateDirectory(Path.Combine(dir, "t")).FullName + Path.DirectorySeparatorChar, SoftwareAs = Ui.Get<string>(main, "softwareName"), sourceFileListData = Ui.Get<List<sourceFileList>>(main, "sourceFiles"), pd = main.pd };
            save.Show();
            TreeView tree = Ui.Get<TreeView>(save, "treeView1");
            tree.Nodes[0].Checked = false;
            Ui.Node(tree, "\\($Inbox)").Checked = true;
            Ui.Node(tree, "\\Projects\\Q1").Checked = true;
            Button start = Ui.Get<Button>(save, "btnBrowser");
            Ui.WhileAnswering(start.PerformClick);
            Ui.Set(save, "destPath", dir + Path.DirectorySeparatorChar);
            setup(save);
            Ui.WhileAnswering(start.PerformClick);
            Ui.Pump(() => Ui.Messages.Skip(seen).Contains(StringTable.Get(9582)));
            store = Ui.Get<string>(save, "DestinationFilePath");
            save.Close();
            Ui.Close(main);
            return Ui.Messages.Skip(seen).ToList();
        }

        [Fact]
        public void WritesTheCheckedFoldersWithTheirMails()
        {
            List<string> messages = Export(save => Ui.Node(Ui.Get<TreeView>(save, "treeView1"), "\\($ToDo)").Checked = true, out SaveData dialog, out string store);

            Assert.Equal("Please select destination !!", messages[0]);
            Assert.EndsWith("\\sample.pst", store);
            string[] lines = File.ReadAllLines(store);
            Assert.Contains("folder\t\\($Inbox)\t($Inbox)\tIPF.Note", lines);
            Assert.Contains("folder\t\\($All)\\Projects\\Q1\tQ1\tIPF.Note", lines);
            Assert.DoesNotContain(lines, l => l.StartsWith("folder\t") && l.Split('\t')[2].Contains("\\"));
            List<string> items = lines.Where(l => l.StartsWith("item\t")).ToList();
            Assert.Equal(3, items.Count(l => l.StartsWith("item\t\\($Inbox)\t")));
            string kickoff = items.Single(l => l.Contains("Subject=Kickoff agenda"));
            Assert.Contains("SenderEmailAddress=carol@example.com", kickoff);
            Assert.Single(kickoff.Split('\t'), f => f.StartsWith("To="));
            Assert.Contains("To=Alice Example <alice@example.com>", kickoff);
            Assert.Single(kickoff.Split('\t'), f => f.StartsWith("Bcc=") && f.EndsWith("<bob@example.com>"));
            Assert.Contains("Body=Please find the kickoff agenda attached.", kickoff);
            Assert.Contains("Attachment=agenda.txt", kickoff);
            Assert.Contains(items, l => l.Contains("Subject=Q1 report ready") && l.Contains("Body=Hello team,"));
            Assert.StartsWith("item\t\\($All)\\Projects\\Q1\tIPM.Note\t", items.Single(l => l.Contains("Subject=Q1 milestones")));
            // A body that is a plain text item, not rich text or MIME, keeps its text.
            Assert.Contains(items, l => l.StartsWith("item\t\\($All)\\($ToDo)\t") && l.Contains("Subject=Write Q1 report") && l.Contains("Body=Collect the numbers from all teams."));
            Assert.Equal(6, items.Count);
        }

        [Fact]
        public void LeavesOutMailsOutsideTheDateRangeAndNamesASplitStoreByPart()
        {
            Export(save =>
            {
                Ui.Get<CheckBox>(save, "checkedListBox1").Checked = true;
                // A picked date keeps the picker's time of day; Kickoff agenda came earlier that day.
                Ui.Get<DateTimePicker>(save, "dateTimePicker1").Value = new DateTime(2024, 1, 15, 12, 0, 0);
                Ui.Get<DateTimePicker>(save, "dateTimePicker2").Value = new DateTime(2024, 12, 31);
                Ui.Get<CheckBox>(save, "checkBox1").Checked = true;
                ComboBox size = Ui.Get<ComboBox>(save, "comboBox1");
                size.SelectedIndex = size.Items.Add("2");
            }, out SaveData dialog, out string store);

            Assert.EndsWith("sample(Part1).pst", store);
            Assert.Equal(2L << 30, Ui.Get<long>(dialog, "splitFileSize"));
            string text = File.ReadAllText(store);
            Assert.Contains("Subject=Kickoff agenda", text);
            Assert.Contains("Subject=Q1 report ready", text);
            Assert.DoesNotContain("Subject=Lunch on Friday?", text);
            Assert.DoesNotContain("Subject=Q1 milestones", text);
        }

        [Fact]
        public void ExitingWhileItRunsStopsTheExport()
        {
            string nsf = Path.Combine(dir, "many.nsf");
            string mail = "<document><item name='Subject'><text>Mail</text></item><item name='SendTo'><text>alice@example.com</text></item><item name='Body'><richtext>Hello</richtext></item></document>";
            File.WriteAllText(nsf, "<database><view name='($Inbox)'>" + string.Concat(Enumerable.Repeat(mail, 600)) + "</view></database>");
            Form1 main = Ui.MainWindow(nsf);
            SaveData save = new SaveData { Owner = main, tempPath = Directory.CreateDirectory(Path.Combine(dir, "t")).FullName + Path.DirectorySeparatorChar, SoftwareAs = Ui.Get<string>(main, "softwareName"), sourceFileListData = Ui.Get<List<sourceFileList>>(main, "sourceFiles"), pd = main.pd };
            save.Show();
            Ui.Set(save, "destPath", dir + Path.DirectorySeparatorChar);
            Ui.WhileAnswering(Ui.Get<Button>(save, "btnBrowser").PerformClick);
            string store = Path.Combine(dir, "many.pst");
            Ui.Pump(() => File.Exists(store) && new FileInfo(store).Length > 4096);

            Ui.Answer = DialogResult.Yes;
            Ui.WhileAnswering(Ui.Get<Button>(save, "button3").PerformClick);
            Ui.Answer = DialogResult.OK;
            Assert.True(save.IsDisposed);
            // The store stops growing, short of the 600 mails.
            long length = 0;
            Stopwatch still = Stopwatch.StartNew();
            Ui.Pump(() =>
            {
                if (new FileInfo(store).Length != length)
                {
                    length = new FileInfo(store).Length;
                    still.Restart();
                }
                return still.Elapsed.TotalSeconds > 2;
            });
            Assert.InRange(File.ReadAllLines(store).Count(l => l.StartsWith("item\t")), 1, 599);
            Ui.Close(main);
        }
    }
}
