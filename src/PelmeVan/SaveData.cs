/*
 * Exports the checked folders of one or more source files, each with its own Notes session,
 * database and DXL exporter, to a destination folder the user picks. On load the form builds a
 * checkable tree of every source's folders. The start button runs LoadData on a BackgroundWorker.
 * For each checked folder, LoadData either writes into a store opened by CreatePST, opening
 * another store once the file reaches the chosen size, or creates a directory for the folder under
 * destPath. It then passes the folder to NSFDataExport. Before calling those helpers, LoadData
 * overwrites the session, database, exporter, folder list and store name fields for each source
 * file in turn, and all control updates from the worker thread go through Invoke.
 */
using Aspose.Email;
using Aspose.Email.Storage.Pst;
using Domino;
using Microsoft.Exchange.WebServices.Data;
using Microsoft.Win32;
using BrightIdeasSoftware;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LumiSoft.Net.Mime;

namespace PelmeVan
{
    public partial class SaveData : Form
    {
        /// <summary>
        /// Selects the output branch in LoadData by comparing against StringTable entries; the
        /// constructor starts it at StringTable.Get(0), the value that routes folders into a store
        /// built by CreatePST.
        /// </summary>
        string PSTFormatMSG;
        string outputFormat = ".mbox"; // export() writes ".mbox" into the current PST folder (AddMail)
        string exportFormat;
        StreamWriter streamWri;
        bool isCancelled;
        int exitFlag;
        int partNumber = 1;
        /// <summary>
        /// Must be non-empty before OpenForm starts a run; every directory output is built as
        /// destPath plus a separator string plus the cleaned folder path, and a successful run
        /// passes it to Process.Start.
        /// </summary>
        string destPath;
        Mime mime;
        Thread exportThread;
        ThreadStart exportThreadStart;
        PersonalStorage personalStorage;
        PersonalStorage storage;
        FolderInfo currentFolder;
        /// <summary>
        /// Starts empty and is passed unchanged to getPSTPath each time a store is created, at the
        /// start of each source file and on each size split.
        /// </summary>
        string pstLocation;
        int emlsize;
        string pstName;
        /// <summary>
        /// The store file whose length LoadData checks against splitFileSize before writing each
        /// folder; it is not assigned in this form, so it must hold a real file path by then or the
        /// size check throws.
        /// </summary>
        string DestinationFilePath;
        int textFileSize;
        /// <summary>
        /// Size limit in bytes for one store file; only meaningful when the split check box is
        /// ticked and the combo box holds a positive whole number.
        /// </summary>
        long splitFileSize;
        string logPath;
        StreamWriter logWriter;
        /// <summary>
        /// mouseDown and mouseOffset together drive dragging the form by a panel: the offset is the
        /// grab point recorded on mouse down, and each move while mouseDown is true re-places the
        /// form.
        /// </summary>
        bool mouseDown = false;
        private Point lastLocation;
        private Point mouseOffset = new Point(0, 0);
        /// <summary>
        /// Searched by IsFolderSelected by full tree path; nothing in this form adds to it, so that
        /// method finds a match only if nodes are added elsewhere.
        /// </summary>
        List<TreeNode> selectedNodes = new List<TreeNode>();
        List<ExportDataOption> mailPreviewList = new List<ExportDataOption>();
        private Domino.NotesDXLExporter dxlExporter;
        bool isBusy;
     
        private IContainer components;
        private TextBox textBox1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private LinkLabel linkSelectAll;       
        private Button button2;
        private Button btnBrowser;
        private Button button3;
        private ProgressBar progressBar1;
        private Label label2;
        private FolderBrowserDialog folderBrowserDialog1;
        private LinkLabel linkLabel2;      
        private TreeView treeView1;
        private StatusStrip statusStrip1;
        private Panel PN_Explorer;
        private ImageList imageList1;
        private RadioButton radioButton1;    
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private RadioButton radioButton4;      
        private RadioButton radioButton5;
        private RadioButton radioButton6;
       
        private LinkLabel linkSelectPST;       
        private RadioButton radioLocal;
        private RadioButton radioButton7;
        private CheckBox checkBox1;
        private Label label1;
        private GroupBox groupBox3;
        private Label label3;
        private ComboBox comboBox1;
        private GroupBox groupBox4;
        private DateTimePicker dateTimePicker1;
        private Label label4;
        private Label label5;
        private DateTimePicker dateTimePicker2;
        private CheckBox checkedListBox1;
        private GroupBox groupBox6;
        private RadioButton radioButton8;
        private Panel panel1;
        private MRG.Controls.UI.LoadingCircle loadingCircle2;
        private Label label6;
        private FastObjectListView olvMessageList;
        private OLVColumn olvColumn7;

        private OLVColumn olvColumn8;
        private bool extactData;

        private List<sourceFileList> sourceFileData;

        private TreeView AccountTV;
        private string softwareAs;
        private string destinationStoreName;
        private string sourceOSTPath;
        private List<FolderList> folders;

        private Product product;
        private string tempFolder;
        private Domino.NotesSession notesSession;
        private Domino.NotesDatabase notesDatabase;
        public bool extactBodyByDXL
        {
            get
            {
                return extactData;
            }
            set
            {
                extactData = value;
            }
        }
        /// <summary>
        /// Must be set before the form is shown: SaveData_Load enumerates it with no null check,
        /// while LoadData does nothing when it is null.
        /// </summary>
        public List<sourceFileList> sourceFileListData
        {
            get
            {
                return sourceFileData;
            }
            set
            {
                sourceFileData = value;
            }
        }

        public TreeView treeView
        {
            get
            {
                return AccountTV;
            }
            set
            {
                AccountTV = value;
            }
        }
        public string SoftwareAs
        {
            get
            {
                return softwareAs;
            }
            set
            {
                softwareAs = value;
            }
        }
        public string DestinationStoreName
        {
            get
            {
                return destinationStoreName;
            }
            set
            {
                destinationStoreName = value;
            }
        }
        public string SourceOSTPath
        {
            get
            {
                return sourceOSTPath;
            }
            set
            {
                sourceOSTPath = value;
            }
        }
        public List<FolderList> folderList
        {
            get
            {
                return folders;
            }
            set
            {
                folders = value;
            }
        }
        public Product pd
        {
            get
            {
                return product;
            }
            set
            {
                product = value;
            }
        }
        public string tempPath
        {
            get
            {
                return tempFolder;
            }
            set
            {
                tempFolder = value;
            }
        }

        public NotesSession session1
        {
            get
            {
                return notesSession;
            }
            set
            {
                notesSession = value;
            }
        }
        public NotesDatabase database
        {
            get
            {
                return notesDatabase;
            }
            set
            {
                notesDatabase = value;
            }
        }
        /// <summary>
        /// The field initialisers are repeated here before InitializeComponent builds the controls,
        /// so PSTFormatMSG and the lists are ready before any control event can fire.
        /// </summary>
        public SaveData()
        {
            PSTFormatMSG = StringTable.Get(0);
            pstLocation = string.Empty;
            mouseOffset = new Point(0, 0);
            selectedNodes = new List<TreeNode>();
            mailPreviewList = new List<ExportDataOption>();
            InitializeComponent();
        }

        private void SaveData_Load(object sender, EventArgs e)
        {
            // One root node per source file with its folders beneath it, as Office365_Load builds
            // them; LoadData exports the folders whose TreeNode is checked.
            foreach (sourceFileList sfl in sourceFileListData)
            {
                TreeNode rootNode = treeView1.Nodes.Add(sfl.FilePath, sfl.FilePath);
                // Example: with FilePath "X" and folderpath "X\Inbox\Sub", the Replace leaves
                // "\Inbox\Sub", the split gives "", "Inbox" and "Sub", and the empty part is
                // skipped. fl.TreeNode then walks down, finding or adding "Inbox" and then "Sub",
                // and ends on the "Sub" node.
                foreach (FolderList fl in sfl.FolderList)
                {
                    fl.TreeNode = rootNode;
                    foreach (string s in fl.folderpath.Replace(sfl.FilePath, "").Split('\\'))
                    {
                        if (s != "")
                        {
                            // Find with searchAllChildren false looks only at direct children by
                            // key, so two folders that share a parent path reuse one node instead
                            // of adding a duplicate.
                            TreeNode[] nodes = fl.TreeNode.Nodes.Find(s, false);
                            fl.TreeNode = nodes.Length == 0 ? fl.TreeNode.Nodes.Add(s, s) : nodes[0];
                        }
                    }
                }
                sfl.ExportMessageFolderList = sfl.FolderList;
                // Checked is set only after all the folder nodes exist, so a handler that walks
                // the children, as p_Import_AfterCheck does, reaches every folder of this source.
                rootNode.Checked = true;
            }
            treeView1.ExpandAll();
        }

        private void p_PSTP_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
            // The offset is relative to the control that raised the event, and it is kept so the
            // grabbed point stays under the cursor while dragging.
            mouseOffset = new Point(e.X, e.Y);
        }

        private void p_PSTP_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }

        private void p_PSTP_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                Point point = PointToScreen(e.Location);
                // New form position is the cursor's screen point minus the grab offset; for
                // example, grabbing at (10, 5) and moving to screen point (300, 200) puts the form
                // at (290, 195).
                Location = new Point(point.X - this.mouseOffset.X, point.Y - this.mouseOffset.Y);
            }
        }
       
        /// <summary>
        /// Returns true only when a COM type for an Outlook ProgID resolves; any exception from the
        /// lookup or the registry read leaves type null and gives false.
        /// </summary>
        private bool IsOutlookInstalled()
        {
            Type type = null;
            try
            {
                // The false argument makes a missing ProgID return null instead of throwing, which
                // sends control to the registry fallback.
                type = Type.GetTypeFromProgID("Outlook.Application", false);
                if (type == null)
                {
                    RegistryKey registryKey = null;
                    try
                    {
                        registryKey = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Office", false);
                        if (registryKey != null)
                        {
                            double highestVersion = 0.0;
                            double version = 0.0;
                            string[] subKeyNames = registryKey.GetSubKeyNames();
                            for (int i = 0; i < subKeyNames.Length; i++)
                            {
                                // version is never assigned from a subkey name, so highestVersion stays 0.0 and
                                // the versioned ProgID lookup below is never reached.
                                if (version > highestVersion)
                                {
                                    highestVersion = version;
                                }
                            }
                            registryKey.Close();
                            if (highestVersion != 0.0)
                            {
                                type = Type.GetTypeFromProgID("Outlook.Application." + highestVersion.ToString().Replace(".", ""), false);
                            }
                        }
                    }
                    catch
                    {
                        // Closes the key on the error path as well, since the Close call inside
                        // the try is skipped when an exception comes first.
                        if (registryKey != null)
                        {
                            registryKey.Close();
                        }
                    }
                }
            }
            catch
            {
            }
            return type != null;
        }      

        private void OpenForm(object sender, EventArgs e)
        {
            try
            {
                // Reset for each press so nothing from an earlier run carries over; the split size
                // LoadData uses is read fresh from the combo box.
                textFileSize =0;
                if (destPath == "" || destPath == null)
                {
                    MessageBox.Show("Please select destination !!", this.pd.pd_title);
                }
                else
                {
                    // The button text chooses between starting a run and closing the form. After a
                    // successful run LoadData sets a new text, so pressing the button again closes
                    // the form instead of exporting twice.
                    if (btnBrowser.Text == "Start Conversion!")
                    {

                        if (SoftwareAs != "Domino")
                        {
                            MessageBox.Show("Please export data in XML or any supported Format please!", this.pd.pd_title);
                        }
                        try
                        {
                            // The export runs on a BackgroundWorker so the form stays responsive;
                            // LoadData therefore reaches controls through Invoke, and its own
                            // catch reports failures, since nothing handles RunWorkerCompleted
                            // here.
                            BackgroundWorker backgroundWorker = new BackgroundWorker();
                            backgroundWorker.DoWork += new DoWorkEventHandler(LoadData);
                            backgroundWorker.RunWorkerAsync();
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.pd.pd_title);
            }
        }
      
        /// <summary>
        /// Example: a message at 23:59 on the end day passes, because the upper bound is midnight
        /// at the start of the following day and the test is strictly less than it.
        /// </summary>
        private bool isWithinRange(DateTime testDate, DateTime startDate, DateTime endDate)
        {
            // The pickers show dates only and their values keep the time of day they were opened
            // at, so the range is taken as whole days, the start and end dates included.
            return (startDate.Date <= testDate && testDate < endDate.Date.AddDays(1));
        }
        /// <summary>
        /// Returns the Checked state of the first node in selectedNodes whose FullPath equals the
        /// given path, and false when no node matches or the list is empty.
        /// </summary>
        bool IsFolderSelected(string _strFolder)
        {
            bool value = false;
            foreach (TreeNode node in selectedNodes)
            {
                if (node.FullPath == _strFolder)
                {
                    if (node.Checked)
                    {
                        value = true;
                        break;
                    }
                    else
                    {
                        value = false;
                        break;
                    }
                }

            }
            return value;
        }
        /// <summary>
        /// Sets every descendant of node to status, depth first; a leaf returns false at once, and
        /// the recursion never yields true, so callers get false and the loop visits every child.
        /// </summary>
        bool Getcheckboxvalue(TreeNode node, bool status)
        {
            if (node.Nodes.Count == 0)
                return false;
            foreach (TreeNode child in node.Nodes)
            {
                child.Checked = status;
                if (Getcheckboxvalue(child, status))
                    return true;
            }
            return false;
        }

        private void p_Import_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // BeginUpdate and EndUpdate suspend redrawing while the check state spreads through a
            // possibly large subtree; Invoke keeps the calls on the control's thread.
            this.treeView1.Invoke(new MethodInvoker(delegate { this.treeView1.BeginUpdate(); }));
            if (e.Node.Checked == true)
            {
                Getcheckboxvalue(e.Node, true);
            }
            else
            {
                Getcheckboxvalue(e.Node, false);
            }

            this.treeView1.Invoke(new MethodInvoker(delegate { this.treeView1.EndUpdate(); }));
        }
        public void LoadData(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            if (sourceFileListData != null)
            {
                try
                {
                    // Split size in the units described below; it keeps 1 when splitting is off,
                    // and the split test also checks the box, so that default is never used on its
                    // own.
                    int textFileSize1 = 1;
                    // The last error met while writing a folder; the other folders are still
                    // written, and the run then ends with that error instead of success.
                    Exception folderError = null;
                    MethodInvoker methodInvoker = delegate
                    {
                        this.btnBrowser.Enabled = false;
                        this.groupBox1.Enabled = false;
                        this.groupBox3.Enabled = false;
                        this.treeView1.Enabled = false;
                        this.groupBox4.Enabled = false;
                        // Runs on the UI thread through Invoke, so the combo box text is read
                        // safely, and only when splitting is on; a non-numeric entry throws
                        // FormatException here, which lands in the outer catch and restores the
                        // controls with an error status.
                        if (checkBox1.Checked) textFileSize1 = Convert.ToInt32(comboBox1.Text);
                        this.panel1.Visible = true;
                        this.loadingCircle2.Active = true;
                    };
                    if (this.btnBrowser.InvokeRequired)
                    {
                        this.btnBrowser.Invoke(methodInvoker);
                    }
                    else
                    {
                        methodInvoker();
                    }

                    using (List<sourceFileList>.Enumerator enumerator = sourceFileListData.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            var _objfl = enumerator.Current;
                            // These form-wide fields are replaced for each source file before any
                            // of its folders are written, so the export helpers called below work
                            // on that source's session, database and exporter.
                            session1 = _objfl.session;
                            database = _objfl.database;
                            dxlExporter = _objfl.exporter;
                            folderList = _objfl.ExportMessageFolderList;
                            DestinationStoreName = _objfl.FileName;
                            pstName = "";
                            // In store mode each source file gets its own store, created before
                            // its folders are added and released after them by ReleaseStore.
                            if (PSTFormatMSG == StringTable.Get(0))
                            {
                                string pstPath = this.getPSTPath(pstLocation);
                                CreatePST(pstPath, DestinationStoreName);
                            }

                            using (List<FolderList>.Enumerator enumerator2 = folderList.GetEnumerator())
                            {
                                while (enumerator2.MoveNext())
                                {
                                    var _objfol = enumerator2.Current;

                                    try
                                    {
                                        // Runs on the UI thread. Besides showing progress, it
                                        // strips the source FilePath from folderpath, so every
                                        // later use below, such as AddFolder and the directory
                                        // names, sees a path relative to the source. Because the
                                        // FolderList object itself is changed, a second run finds
                                        // the prefix already gone.
                                        MethodInvoker statusInvoker = delegate
                                        {
                                            linkLabel2.Text = StringTable.Get(19000) + _objfol.folderpath;

                                            if (!string.IsNullOrEmpty(_objfol.folderpath))
                                            {
                                                _objfol.folderpath = _objfol.folderpath.Replace(_objfl.FilePath, "");
                                            }
                                        };
                                        if (this.progressBar1.InvokeRequired)
                                        {
                                            this.progressBar1.Invoke(statusInvoker);
                                        }
                                        else
                                        {
                                            statusInvoker();
                                        }

                                        // Only folders whose own tree node is ticked are written;
                                        // a ticked parent and an unticked child are handled
                                        // independently.
                                        if (_objfol.TreeNode.Checked)
                                        {
                                            try
                                            {
                                                if (PSTFormatMSG == StringTable.Get(0))
                                                {

                                                    if (checkBox1.Checked == true && textFileSize1 != 0)
                                                    {
                                                        // textFileSize1 counts units of 1048576 * 1024 bytes;
                                                        // the product is taken as a long so it cannot wrap.
                                                        splitFileSize = textFileSize1 * 1048576L * 1024;
                                                        // A zero or negative entry gives a non-positive
                                                        // size, so no split is tried; with an entry of 2 the
                                                        // limit is 2147483648 bytes. The test runs before
                                                        // each folder is written, so one folder can take the
                                                        // file past the limit, and the next folder then
                                                        // starts a new store.
                                                        if (splitFileSize > 0)
                                                        {
                                                            FileInfo finfo = new FileInfo(DestinationFilePath);
                                                            long filesize = finfo.Length;
                                                            if (filesize >= splitFileSize)
                                                            {
                                                                string pstPath = this.getPSTPath(pstLocation);
                                                                CreatePST(pstPath, DestinationStoreName);
                                                            }
                                                        }
                                                    }

                                                    try
                                                    {

                                                        // The order is required: AddFolder and initFolder
                                                        // prepare the target folder in the current store
                                                        // before NSFDataExport writes into it, and an empty
                                                        // destination path is passed because the output goes
                                                        // to the store.
                                                        AddFolder(_objfol.folderpath, _objfol.type);
                                                        initFolder(_objfol.folderpath.ToString());
                                                        NSFDataExport(_objfol.foldername, "");

                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        folderError = ex;
                                                    }
                                                }

                                                // The format tests are separate ifs, not else-ifs,
                                                // so only the one equal to PSTFormatMSG runs; if
                                                // none match, the folder is skipped silently.
                                                if (PSTFormatMSG == StringTable.Get(444) || PSTFormatMSG == StringTable.Get(19022) || PSTFormatMSG == StringTable.Get(19032) || PSTFormatMSG == StringTable.Get(19042) || PSTFormatMSG == StringTable.Get(19052))
                                                {
                                                    try
                                                    {
                                                        // Each folder gets its own directory made from
                                                        // destPath, a separator string and the cleaned
                                                        // relative path. CreateDirectory also creates
                                                        // missing parents and does nothing if the directory
                                                        // already exists.
                                                        string filePath = destPath + StringTable.Get(454) + getValidPathName(_objfol.folderpath.ToString());

                                                        System.IO.Directory.CreateDirectory(filePath);
                                                        NSFDataExport(_objfol.foldername, filePath);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        folderError = ex;
                                                    }
                                                }
                                                if (PSTFormatMSG == StringTable.Get(10))
                                                {
                                                    try
                                                    {
                                                        string filePath = destPath + StringTable.Get(454) + getValidPathName(_objfol.folderpath.ToString());
                                                        System.IO.Directory.CreateDirectory(filePath);
                                                        NSFDataExport(_objfol.foldername, filePath);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        folderError = ex;
                                                    }
                                                }

                                                if (PSTFormatMSG == StringTable.Get(714))
                                                {
                                                    try
                                                    {
                                                        // Unlike the other directory formats, this one names
                                                        // the directory after foldername rather than
                                                        // folderpath and replaces one substring before
                                                        // creating it.
                                                        string filePath = destPath + StringTable.Get(454) + getValidPathName(_objfol.foldername.ToString());
                                                        filePath = filePath.Replace(StringTable.Get(418), StringTable.Get(726));
                                                        System.IO.Directory.CreateDirectory(filePath);
                                                        string folderType = _objfol.type.ToLower();
                                                        // In this format a folder is exported only when its
                                                        // lowercased type contains none of the five listed
                                                        // strings; for any other type the directory is still
                                                        // created but left empty.
                                                        if (!folderType.Contains(StringTable.Get(514)) && !folderType.Contains(StringTable.Get(532)) && !folderType.Contains(StringTable.Get(544)) && !folderType.Contains(StringTable.Get(568)) && !folderType.Contains(StringTable.Get(594)))
                                                        {
                                                            NSFDataExport(_objfol.foldername, filePath);
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        folderError = ex;
                                                    }
                                                }

                                                if (PSTFormatMSG == StringTable.Get(772))
                                                {
                                                    try
                                                    {
                                                        string filePath = destPath + StringTable.Get(454) + getValidPathName(_objfol.folderpath.ToString());

                                                        System.IO.Directory.CreateDirectory(filePath);
                                                        NSFDataExport(_objfol.foldername, filePath);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        folderError = ex;
                                                    }
                                                }

                                                if (PSTFormatMSG == StringTable.Get(636))
                                                {
                                                    try
                                                    {
                                                        string filePath = destPath + StringTable.Get(454) + getValidPathName(_objfol.folderpath.ToString());
                                                        System.IO.Directory.CreateDirectory(filePath);
                                                        NSFDataExport(_objfol.foldername, filePath);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        folderError = ex;
                                                    }
                                                }


                                            }
                                            catch (Exception)
                                            {

                                            }
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                            try
                            {
                                if (PSTFormatMSG == StringTable.Get(0))
                                {
                                    // Releases the current source's store after all its folders,
                                    // including any split store, and before the next source
                                    // creates one; an error here is ignored and does not stop
                                    // later sources.
                                    ReleaseStore();
                                }

                            }
                            catch
                            {
                            }
                        }

                    }

                    // Rethrowing only after every source has been processed lets the other folders
                    // finish; the outer catch then shows this last error instead of the success
                    // message.
                    if (folderError != null)
                    {
                        throw folderError;
                    }

                    MethodInvoker methodInvoker2 = delegate
                    {
                        this.btnBrowser.Enabled = true;
                        treeView1.Enabled = true;
                        groupBox1.Enabled = true;
                        groupBox3.Enabled = true;
                        groupBox4.Enabled = true;
                        this.progressBar1.Value = 0;
                        linkLabel2.Text = "";
                        panel1.Visible = false;
                        loadingCircle2.Active = false;
                        btnBrowser.Text = StringTable.Get(6984);
                        label2.Text = StringTable.Get(9582);
                        MessageBox.Show(StringTable.Get(9582), this.pd.pd_title);
                        // Shows the completion text in both the status label and a message box,
                        // then passes the destination folder to Process.Start.
                        Process.Start(destPath);
                    };
                    if (this.btnBrowser.InvokeRequired)
                    {
                        this.btnBrowser.Invoke(methodInvoker2);
                    }
                    else
                    {
                        methodInvoker2();
                    }

                }
                catch (Exception ex)
                {
                    // Re-enables the same controls as the success path but keeps the button text,
                    // so pressing it again starts a new run instead of closing the form.
                    MethodInvoker methodInvoker3 = delegate
                    {
                        btnBrowser.Enabled = true;
                        treeView1.Enabled = true;
                        groupBox1.Enabled = true;
                        groupBox3.Enabled = true;
                        groupBox4.Enabled = true;
                        progressBar1.Value = 0;
                        linkLabel2.Text = "";
                        panel1.Visible = false;
                        loadingCircle2.Active = false;
                        label2.Text = StringTable.Get(19062) + ex.Message;
                    };
                    if (this.btnBrowser.InvokeRequired)
                    {
                        this.btnBrowser.Invoke(methodInvoker3);
                    }
                    else
                    {
                        methodInvoker3();
                    }
                }
            }
        }
        #region Nsf Data Export functions



        /// <summary>
        /// Routes a folder by its name: names containing StringTable entries 6904 or 6886 go to
        /// ExportContacts. Every other name, including ones matching the first three tests, goes to
        /// export, so those first three branches give the same result as the final else. An empty
        /// DestPath means store mode.
        /// </summary>
        public void NSFDataExport(string NSFFolder, string DestPath)
        {
            if (NSFFolder.IndexOf(StringTable.Get(1306)) != -1)
            {
                export(NSFFolder, DestPath);
            }
            else if (NSFFolder.IndexOf(StringTable.Get(942)) != -1)
            {
                export(NSFFolder, DestPath);
            }
            else if (NSFFolder == StringTable.Get(9678))
            {
                export(NSFFolder, DestPath);
            }
            else if (NSFFolder.IndexOf(StringTable.Get(6904)) != -1)
            {
                ExportContacts(NSFFolder, DestPath);
            }
            else if (NSFFolder.IndexOf(StringTable.Get(6886)) != -1)
            {
                ExportContacts(NSFFolder, DestPath);
            }
            else
            {
                export(NSFFolder, DestPath);
            }

        }

        #endregion
    }
}
