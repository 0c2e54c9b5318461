/*
 * Holds the save form's control-state helpers: disabling the option controls when a save starts,
 * and restoring them after success or failure. It also holds small state-holder classes whose
 * methods write counts and text onto progressBar1, label2 and linkLabel2. Each holder keeps a
 * reference to the form and the values that one UI update needs; count holders set
 * progressBar1.Maximum, and progress holders set Value and the label2 text. A count holder's
 * SetMaximum must run before larger values reach ShowProgress, since ProgressBar throws when Value
 * goes above Maximum.
 */
namespace PelmeVan
{
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;

    public partial class SaveData : Form
    {

        private void BeginOptionsUpdate()

        {
            // Each call here must be paired with EndOptionsUpdate, or treeView1 stays in its
            // suspended-update state.
            this.treeView1.BeginUpdate();
        }


        /// <summary>
        /// Ends the suspended update started by BeginOptionsUpdate, so treeView1 repaints its
        /// changes at once.
        /// </summary>
        private void EndOptionsUpdate()

        {
            this.treeView1.EndUpdate();
        }


        /// <summary>
        /// This re-enables the same five controls that DisableControls turns off, resets the
        /// progress value and labels, and then opens destPath with the shell. It blocks on the
        /// message box before it starts the process.
        /// </summary>
        private void ResetAfterSave()

        {
            this.btnBrowser.Enabled = true;

            this.treeView1.Enabled = true;

            this.groupBox1.Enabled = true;

            this.groupBox3.Enabled = true;

            this.groupBox4.Enabled = true;

            this.progressBar1.Value = 0;

            this.linkLabel2.Text = "";

            this.panel1.Visible = false;

            this.loadingCircle2.Active = false;

            this.btnBrowser.Text = "TMsA=LB8";

            this.label2.Text = "TMD4=IP8";

            MessageBox.Show("TMD4=IP8", this.pd.pd_title);

            // Process.Start throws if destPath is null, empty or cannot be opened.
            Process.Start(this.destPath);
        }


        /// <summary>
        /// This holds the state shared between starting a save and the later progress callbacks:
        /// the owning form and the integer parsed from comboBox1.
        /// </summary>
        private sealed class SaveStartScope
        {
            /// <summary>
            /// Filled from comboBox1 by DisableControls; it stays 0 until then.
            /// </summary>
            public int textFileSize1;

            public SaveData form;


            public void DisableControls()

            {
                this.form.btnBrowser.Enabled = false;

                this.form.treeView1.Enabled = false;

                this.form.groupBox1.Enabled = false;

                this.form.groupBox3.Enabled = false;

                this.form.groupBox4.Enabled = false;

                // Convert.ToInt32 throws FormatException for empty or non-numeric text and
                // OverflowException outside the int range. The five controls are already disabled
                // by then, so such a throw leaves them disabled, before panel1 is shown, until
                // RestoreControls or ResetAfterSave runs.
                this.textFileSize1 = Convert.ToInt32(this.form.comboBox1.Text);

                this.form.panel1.Visible = true;

                this.form.loadingCircle2.Active = true;
            }
        }


        private sealed class SourceFileScope
        {
            /// <summary>
            /// Supplies the source root that FolderScope strips from folder paths.
            /// </summary>
            public sourceFileList sfl;
        }


        private sealed class FolderScope
        {
            public SaveData.SourceFileScope sourceScope;

            public SaveData.SaveStartScope startScope;

            public FolderList fol;


            /// <summary>
            /// Shows the full folder path in linkLabel2 first, then rewrites fol.folderpath in
            /// place by removing every occurrence of sfl.FilePath. For example,
            /// "C:\data\mail\inbox" with FilePath "C:\data" becomes "\mail\inbox". String.Replace
            /// throws when FilePath is empty or null.
            /// </summary>
            public void ShowFolder()

            {
                this.startScope.form.linkLabel2.Text = "TMsBfoMrYDQ" + this.fol.folderpath;

                if (!string.IsNullOrEmpty(this.fol.folderpath))
                {

                    this.fol.folderpath = this.fol.folderpath.Replace(this.sourceScope.sfl.FilePath, "");

                }
            }
        }


        /// <summary>
        /// This undoes DisableControls after a failure and puts the exception message in
        /// label2. Its steps mirror ResetAfterSave, but it does not show a message box or start
        /// a process.
        /// </summary>
        private sealed class ErrorScope
        {
            public Exception ex;

            public SaveData form;


            public void RestoreControls()

            {
                this.form.btnBrowser.Enabled = true;

                this.form.treeView1.Enabled = true;

                this.form.groupBox1.Enabled = true;

                this.form.groupBox3.Enabled = true;

                this.form.groupBox4.Enabled = true;

                this.form.progressBar1.Value = 0;

                this.form.linkLabel2.Text = "";

                this.form.panel1.Visible = false;

                this.form.loadingCircle2.Active = false;

                // The exception's message follows a fixed literal; a null ex makes this line throw
                // after the controls have already been restored.
                this.form.label2.Text = "TMzeZhFEA2" + this.ex.Message;
            }
        }


        private sealed class ItemCountScope
        {
            public int totalcountitems;

            public string subject;

            public SaveData form;


            /// <summary>
            /// Sets the bar's upper bound to the total before ShowProgress calls raise Value toward
            /// it; a negative total makes the setter throw.
            /// </summary>
            public void SetMaximum()

            {
                this.form.progressBar1.Maximum = this.totalcountitems;
            }
        }


        private sealed class ItemProgressScope
        {
            public SaveData.ItemCountScope countScope;

            public int rowCount;


            /// <summary>
            /// Value is set before the label text, so a rowCount above Maximum throws before label2
            /// changes. The label is a literal, the count, a closing parenthesis and the subject.
            /// </summary>
            public void ShowProgress()

            {
                this.countScope.form.progressBar1.Value = this.rowCount;

                this.countScope.form.label2.Text = "TMs2sogH0P" + this.rowCount.ToString() + ") " + this.countScope.subject;
            }
        }


        /// <summary>
        /// Plays the same role as ItemCountScope, for progress shown without a subject.
        /// </summary>
        private sealed class RowCountScope
        {
            public int totalcountitems;

            public SaveData form;


            public void SetMaximum()

            {
                this.form.progressBar1.Maximum = this.totalcountitems;
            }
        }


        private sealed class RowProgressScope
        {
            public SaveData.RowCountScope countScope;

            public int rowCount;


            public void ShowProgress()

            {
                this.countScope.form.progressBar1.Value = this.rowCount;

                this.countScope.form.label2.Text = "TMs2sogH0P" + this.rowCount.ToString();
            }
        }


        private sealed class RecordCountScope
        {
            public int totalcountitems;

            public SaveData form;


            public void SetMaximum()

            {
                this.form.progressBar1.Maximum = this.totalcountitems;
            }
        }


        private sealed class RecordProgressScope
        {
            public SaveData.RecordCountScope countScope;

            public int rowCount;


            /// <summary>
            /// Unlike the item and row versions, this writes label2 before Value, so the label is
            /// updated even when the Value setter throws.
            /// </summary>
            public void ShowProgress()

            {
                this.countScope.form.label2.Text = "TMs7dq9RKI" + this.rowCount.ToString();

                this.countScope.form.progressBar1.Value = this.rowCount;
            }
        }


        private sealed class ViewScope
        {
            public Domino.NotesViewEntryCollection notesViewCollection;

            public SaveData form;


            /// <summary>
            /// The bar's Maximum is never below 100: a collection of 40 entries gives 100, and one
            /// of 250 gives 250.
            /// </summary>
            public void SetMaximum()

            {
                if (this.notesViewCollection.Count > 100)
                {

                    this.form.progressBar1.Maximum = this.notesViewCollection.Count;

                    return;
                }

                this.form.progressBar1.Maximum = 100;
            }
        }


        /// <summary>
        /// The count is held in a shared object, so ViewProgressScope reads whatever value it has
        /// at the moment ShowProgress runs.
        /// </summary>
        private sealed class RowScope
        {
            public int rowCount;
        }


        private sealed class ViewProgressScope
        {
            public SaveData.RowScope rowScope;

            public SaveData.ViewScope viewScope;

            public string subject;


            /// <summary>
            /// The label combines two literals with the count read from rowScope and the subject,
            /// and it is set before Value.
            /// </summary>
            public void ShowProgress()

            {
                this.viewScope.form.label2.Text = "TMzdSHlHxt" + this.rowScope.rowCount.ToString() + "TMs2xcSl3M" + this.subject;

                this.viewScope.form.progressBar1.Value = this.rowScope.rowCount;
            }
        }
    }
}
