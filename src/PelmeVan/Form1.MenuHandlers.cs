/*
 * Handles the main window's menu commands. These open a file, close the window, open web pages
 * whose addresses come from pd, and show modal export and migration dialogs. Each dialog gets the
 * form's current paths, file list, folder selection and pd object before it is shown.
 * GetSelectedItem counts checked leaf folders recursively. The remaining helpers switch the folder
 * tree, progress bar, status label and loading panel between an idle state and a busy state, and
 * closing the window asks the user to confirm first.
 */
using System;
using System.Windows.Forms;

namespace PelmeVan
{
    public partial class Form1 : Form
    {
        private void AnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes null for both sender and event args, so OpenFile has to work without them.
            OpenFile(null, null);
        }

        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void AboutDeveloperToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Process.Start with a URL string hands it to the shell, which opens it in the default
            // handler for that kind of address.
            System.Diagnostics.Process.Start(pd.pd_about_url);
        }

        private void BuyNowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(pd.pd_buyurl);
        }

        private void OnlineHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(pd.pd_helpurl);
        }

        private void ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // An empty list means there is nothing to export, so the dialog is not opened.
            if (objectListView.Items.Count == 0) { return; }
            // Every input is assigned before ShowDialog. ShowDialog blocks until the dialog
            // closes, so anything set after it would arrive too late.
            RightExportItems rei = new RightExportItems();
            rei.Owner = this;
            rei.tempPath = tempFolderPath;
            rei.folderClass = selectedFolderClass;
            rei.SoftwareAs = softwareName;
            rei.SourceOSTPath = sourceFilePath;
            rei.objectListView1 = objectListView;
            rei.tempMessageList = tempMessageList;
            rei.pd = pd;
            rei.SelectedFolder = selectedFolderName;
            rei.DestinationStoreName = sourceFileName;

            rei.StartPosition = FormStartPosition.CenterScreen;

            rei.FormClosed += new FormClosedEventHandler(rei_FormClosed);
            rei.ShowDialog();
        }

        /// <summary>
        /// Counts only checked leaves. A node with children adds its subtree's count, and its own
        /// Checked state is ignored. Example: children A (checked leaf) and B (unchecked, holding
        /// checked leaf C) give 1 + 1 = 2. A null collection gives 0.
        /// </summary>
        int GetSelectedItem(TreeNodeCollection nodes)
        {
            int selCount = 0;


            if (nodes != null)
            {
                foreach (TreeNode n in nodes)
                {
                    if (n.Nodes.Count == 0 && n.Checked)
                    {
                        selCount++;
                    }
                    else if (n.Nodes.Count > 0)
                    {
                        selCount = selCount + GetSelectedItem(n.Nodes);
                    }
                }
            }

            return selCount;
        }

        private void menuItem3_Click(object sender, EventArgs e)
        {
            // Migration needs a loaded folder tree; with no nodes the click does nothing.
            if (folderTreeView.Nodes.Count == 0) { return; }
            // Raises the same stopRequested flag that the Stop menu item sets, before the modal
            // dialog takes over.
            stopRequested = true;

            Office365  op = new Office365();
            op.Owner = this;
            op.tempPath = tempFolderPath;
                op.SoftwareAs = this.softwareName;
                op.SourceOSTPath = sourceFilePath;
                op.extactBodyByDXL = extactBodyByDXL;
                op.sourceFileListData = sourceFiles;
            op.pd = pd;
            op.pd = pd;
            // The dialog receives the Plan value that lc holds at the moment of the click.
            op.Plan = lc.Plan;
            op.DestinationStoreName = sourceFileName;
            op.StartPosition = FormStartPosition.CenterParent;

            op.FormClosed += new FormClosedEventHandler(op_FormClosed);
            op.ShowDialog();
        }


        /// <summary>
        /// Only sets the flag; nothing is halted directly in this handler.
        /// </summary>
        private void StopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            stopRequested = true;
        }

      
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Answering No sets e.Cancel, which keeps the window open. This prompt also runs when
            // ExitToolStripMenuItem_Click calls Close.
            if (MessageBox.Show(("Do you want to close this software application such as OST to PST converter?"), pd.pd_title, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void vistaToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void buyNowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Checks the buy URL for null before passing it to Process.Start.
            if (pd.pd_buyurl != null)
            {
                System.Diagnostics.Process.Start(pd.pd_buyurl);
            }
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            if (this.folderTreeView.Nodes.Count == 0) { return; }
            this.stopRequested = true;

            // Same setup as menuItem3_Click: paths, source file list, pd and plan are handed over,
            // then ShowDialog blocks until the dialog closes.
            GMailMigration op = new GMailMigration();
            op.Owner = this;
            op.tempPath = tempFolderPath;
            op.SoftwareAs = this.softwareName;
            op.SourceOSTPath = sourceFilePath;
            op.extactBodyByDXL = extactBodyByDXL;
            op.sourceFileListData = sourceFiles;
            op.pd = pd;
            op.Plan = lc.Plan;
            op.DestinationStoreName = sourceFileName;
            op.StartPosition = FormStartPosition.CenterParent;

            op.FormClosed += new FormClosedEventHandler(op_FormClosed);
            op.ShowDialog();
        }

        /// <summary>
        /// Builds the window title from pd's title, a space and its version, so a title "X" with
        /// version "2.1" gives "X 2.1". Both activation branches assign the same values, and either
        /// branch shows any exception's message in a box.
        /// </summary>
        private void Form1_Load()
        {
            if (software_activation())
            {
                try
                {
                    PdName = pd.pd_title;
                    softwareName = "Selmerex Data File Converter";
                    this.Text = PdName +" "+ pd.pd_version;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, pd.pd_title);
                }
            }
            else
            {
                try
                {
                    PdName = pd.pd_title;
                    softwareName = "Selmerex Data File Converter";
                    this.Text = PdName + " " + pd.pd_version;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, pd.pd_title);
                }
            }
        }

        void FolderTree_ImageList()
        {
            folderTreeView.ImageList = folderImageList;
        }

    

        static void rei_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        static void op_FormClosed(object sender, FormClosedEventArgs e)
        {
         
        }

        /// <summary>
        /// Puts the tree back in its idle state. If the tree has nodes, the first root is selected,
        /// and every node is expanded. The progress bar is zeroed and the loading panel is hidden
        /// with its label reset.
        /// </summary>
        private void FolderTree_Reset()
        {
            progressBar.Value = 0;
            if (folderTreeView.Nodes != null && folderTreeView.Nodes.Count > 0)
            {
                this.folderTreeView.SelectedNode = this.folderTreeView.Nodes[0];
            }
            folderTreeView.ExpandAll();
            statusLabel.Text = "";
            statusLabel.Visible = false;
            loadingPanel.Visible = false;
            loadingLabel.Text = "Loading...";
            loadingCircle.Active = false;
        }

        /// <summary>
        /// BeginUpdate suspends repainting until FolderTree_Unlocked calls EndUpdate, so the two
        /// calls must be paired. Node changes made in between are drawn once.
        /// </summary>
        private void FolderTree_Locked()
        {
            folderTreeView.BeginUpdate();
        }

        private void FolderTree_Unlocked()
        {
            folderTreeView.EndUpdate();
            
        }

        /// <summary>
        /// Busy state: disables the tree so the selection can't change during an update, and shows
        /// the loading panel with its spinner. LoadingFinish undoes each of these.
        /// </summary>
        void  LoadingProcess()
        {
            folderTreeView.Enabled = false;
            statusLabel.Visible = true;
            loadingPanel.Visible = true;
            loadingCircle.Active = true;
            loadingLabel.Text = "Updating...";
        }

        /// <summary>
        /// Besides undoing LoadingProcess, this zeroes the progress bar and hides the whole status
        /// strip. It leaves the loading label reading "Updating...".
        /// </summary>
        void LoadingFinish()
        {
            folderTreeView.Enabled = true;
            statusLabel.Visible = false;
            progressBar.Value = 0;
            loadingPanel.Visible = false;
            loadingCircle.Active = false;
            statusStrip.Visible = false;

            loadingLabel.Text = "Updating...";
            statusLabel.Text = "";
         
            statusStrip.Visible = false;
        }


        /// <summary>
        /// Empties the attachment list before another item's attachments are shown.
        /// </summary>
        private void AttachmentList_Clear()
        {
            attachmentListView.Items.Clear();
        }
    }
}
