using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PelmeVan
{
    /// <summary>
    /// Lets the user pick NSF files. On Add, each file not yet in the source list is added to it
    /// and returned in addRootFolderList; on Cancel nothing is added.
    /// </summary>
    public class BrowseLoadDialog : Form
    {
        public Product pd;
        /// <summary>
        /// Must be assigned before Add is clicked. The Add handler reads it and appends to it, so
        /// the caller's list grows in place.
        /// </summary>
        public List<sourceFileList> sourceFileListData;
        public List<sourceFileList> addRootFolderList = new List<sourceFileList>();
        private readonly ListBox fileListBox = new ListBox { Location = new Point(12, 12), Size = new Size(460, 160) };

        public BrowseLoadDialog()
        {
            Button browseButton = new Button { Text = "&Browse...", Location = new Point(12, 182), Size = new Size(90, 26) };
            Button addButton = new Button { Text = "&Add", Location = new Point(286, 182), Size = new Size(90, 26) };
            Button cancelButton = new Button { Text = "&Cancel", Location = new Point(382, 182), Size = new Size(90, 26), DialogResult = DialogResult.Cancel };
            browseButton.Click += browseButton_Click;
            addButton.Click += addButton_Click;
            Controls.AddRange(new Control[] { fileListBox, browseButton, addButton, cancelButton });
            CancelButton = cancelButton;
            ClientSize = new Size(484, 220);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Text = "Add NSF Files";
            // Runs when the dialog first loads, so pd must be assigned before the dialog is shown.
            // A null pd throws here.
            Load += (sender, e) => Text = pd.pd_title + " - Add NSF Files";
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog { Filter = "Lotus Notes databases (*.nsf)|*.nsf", Multiselect = true };
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                // Each browse appends to what is already listed. Picking the same file twice lists
                // it twice, and the Add handler then skips the second copy.
                fileListBox.Items.AddRange(dialog.FileNames);
            }
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            foreach (string file in fileListBox.Items)
            {
                // Duplicates are matched by exact path string. An earlier file from this same
                // batch is already in the list, so repeats within one batch are skipped too.
                if (sourceFileListData.Exists(x => x.FilePath == file))
                {
                    continue;
                }
                sourceFileList source = new sourceFileList { FilePath = file, FileName = Path.GetFileNameWithoutExtension(file) };
                sourceFileListData.Add(source);
                addRootFolderList.Add(source);
            }
            // Closing here leaves DialogResult unset. Callers should read addRootFolderList, which
            // stays empty on Cancel.
            Close();
        }
    }
}
