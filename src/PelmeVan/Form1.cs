/*
 * Main form of a viewer for Lotus Notes databases. The user picks NSF files, each one is appended
 * to a source list, and the folder tree is rebuilt from that list by a background worker. The form
 * also holds state that its other members share: a Notes session and database, a PST storage
 * object, message header lists and a DXL exporter. The constructor prepares a temporary folder,
 * the icon lists and the licence, and leaves the rest of startup to the Load event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using Domino;

namespace PelmeVan
{
    public partial class Form1 : Form
    {
        #region Fields

        private IContainer components;
        private MenuStrip menuStrip;
        private StatusStrip statusStrip;
        private ToolStrip toolStrip;
        private SplitContainer mainSplitContainer;
        private SplitContainer contentSplitContainer;
        private SplitContainer messageSplitContainer;
        private OutlookStyleControls.OutlookBar outlookBar;
        private ToolStripMenuItem menuItem1;
        private ToolStripMenuItem menuItem2;
        private ToolStripMenuItem menuItem3;
        private ToolStripMenuItem menuItem4;
        private ToolStripMenuItem menuItem5;
        private ToolStripMenuItem menuItem6;
        private ToolStripMenuItem menuItem7;
        private ToolStripButton toolButton1;
        private ToolStripSeparator toolSeparator1;
        private ToolStripButton toolButton2;
        private ToolStripSeparator toolSeparator2;
        private ToolStripButton toolButton3;
        private ToolStripSeparator toolSeparator3;
        private ToolStripButton toolButton4;
        private Panel headerPanel;
        private Label headerLabel;
        private Panel listPanel;
        private ImageList listImageList;
        private BrightIdeasSoftware.FastObjectListView objectListView;
        private BrightIdeasSoftware.OLVColumn column1;
        private BrightIdeasSoftware.OLVColumn column2;
        private BrightIdeasSoftware.OLVColumn column3;
        private BrightIdeasSoftware.OLVColumn column4;
        private BrightIdeasSoftware.OLVColumn column5;
        private BrightIdeasSoftware.OLVColumn column6;
        private WebBrowser webBrowser;
        private Panel attachmentPanel;
        private ListView attachmentListView;
        private Panel detailsPanel;
        private Panel folderPanel;
        private TreeView folderTreeView;
        private ToolStripProgressBar progressBar;
        private ToolStripStatusLabel statusLabel;
        private Label fromLabel;
        private Label subjectLabel;
        private Label dateLabel;
        private Label toLabel;
        private Label ccLabel;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private PictureBox pictureBox;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem contextMenuItem;
        private ToolStripButton toolButton5;
        private ToolStripSeparator toolSeparator4;
        private Panel loadingPanel;
        private Button cancelButton;
        private MRG.Controls.UI.LoadingCircle loadingCircle;
        private Label loadingLabel;
        private ImageList folderImageList;
        private ToolStripButton toolButton6;
        private ToolStripSeparator toolSeparator5;
        private ToolStripButton toolButton7;
        private ToolStripSeparator toolSeparator6;
        private CheckBox autoCheckBox;

        public static string PdName;
        private string sourceFilePath;
        private string targetPath;
        private string sourceFileName;
        private string currentViewName;
        private string tempFolderPath;
        private string exportFormat;
        private string selectedFolderName;
        private PersonalStorage personalStorage;
        private string workingDirectory;
        private string attachmentPath;
        private string htmlBody;
        private ImageList smallImageList;
        private ImageList largeImageList;
        private IconListManager iconListManager;
        private string currentFolderPath;
        private List<FolderList> folderList;
        private List<MapiMessage> tempMessageList;
        private List<clsMessageHeader> messageHeaders = new List<clsMessageHeader>();
        private FolderList selectedFolder;
        private NotesSession notesSession;
        private NotesDatabase notesDatabase;
        private bool isMaximized;
        private Point lastLocation;
        private Point lastMousePosition;
        private FormWindowState previousWindowState;
        private string tempFilePath;
        private string logFilePath;
        public Lisense lc;
        public Product pd;
        private List<clsMessageHeader> tempMessageHeaders;
        private bool stopRequested;
        public bool extactBodyByDXL;
        private clsMessageHeader messageHeader;
        private NotesDXLExporter dxlExporter;
        private string selectedFolderClass;
        private string softwareName;
        /// <summary>
        /// Starts as an empty list, so OpenFile can append to it without a null check. It grows
        /// with every dialog and nothing here clears it.
        /// </summary>
        private List<sourceFileList> sourceFiles = new List<sourceFileList>();
        /// <summary>
        /// Releases the designer's component container only on an explicit dispose, not on
        /// finalization, and then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) { if (disposing && components != null) { components.Dispose(); } base.Dispose(disposing); }
        #endregion

        public Form1()
        {
            // Runs first, because the lines below use controls and image lists that the designer
            // code creates.
            InitializeComponent();
            // Combines the user's temp directory, the namespace name and a trailing separator. For
            // example, a temp path ending in Temp gives Temp, then PelmeVan, then the separator,
            // so later code can append file names directly.
            tempFolderPath = Path.Combine(Path.GetTempPath(), GetType().Namespace) + Path.DirectorySeparatorChar;
            // Creates nothing and throws nothing if the folder already exists, so starting the
            // form again reuses the same folder.
            Directory.CreateDirectory(tempFolderPath);
            iconListManager = new IconListManager(smallImageList, largeImageList);
            FolderTree_ImageList();
            SetASEPOSELicense();
            // The lambda drops the sender and event arguments because Form1_Load takes none. It
            // runs when the form is first shown, after this constructor has finished.
            Load += (sender, e) => Form1_Load();
        }

        /// <summary>
        /// Asks the licence server to activate the key stored in the settings.
        /// </summary>
        private bool software_activation()
        {
            // Reads the key from the appSettings section under LicenseKey. If that entry is
            // missing, AppSettings returns null and that null is passed on to Activate.
            return LicenseServer.ActivationClient.Activate(ConfigurationManager.AppSettings["LicenseKey"]);
        }

        /// <summary>
        /// Lets the user pick NSF files, adds each to the source list and loads them into the tree.
        /// </summary>
        private void OpenFile(object sender, EventArgs e)
        {
            // With Multiselect on, FileNames holds every chosen path, not just the first one.
            OpenFileDialog dialog = new OpenFileDialog { Filter = "Lotus Notes databases (*.nsf)|*.nsf", Multiselect = true };
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                foreach (string file in dialog.FileNames)
                {
                    // Files are appended without checking for ones already in the list, so picking
                    // the same file twice adds it twice. FileName drops both folder and extension,
                    // so a.nsf becomes a.
                    sourceFiles.Add(new sourceFileList { FilePath = file, FileName = Path.GetFileNameWithoutExtension(file) });
                }
                // Only an OK result reaches this call, so cancelling the dialog leaves both the
                // list and the tree untouched.
                UpdateTreeView(folderTreeView.Nodes, sourceFiles);
            }
        }

        /// <summary>
        /// Rebuilds the tree from every file of the source list on a background worker.
        /// </summary>
        private void UpdateTreeView(TreeNodeCollection nodes, List<sourceFileList> files)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += LoadSourceFiles_DoWork;
            // Returns at once, and DoWork runs on a thread-pool thread. Any control access in that
            // work must therefore be marshalled to the UI thread. Each call creates a new worker,
            // so two rebuilds can run at the same time.
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Clears the tree, as every file of the source list is added again.
        /// </summary>
        private void ClearFolderTree()
        {
            // Invoke runs the clear on the thread that owns the tree and waits until it has
            // finished, so a worker thread can call this method and then add nodes without racing
            // the clear.
            folderTreeView.Invoke((MethodInvoker)delegate { folderTreeView.Nodes.Clear(); });
        }

        private void ShowFolderView(string kind)
        {
            // Passes the string to the UpdateTreeView overload that takes a single string, not the
            // one that starts the worker.
            UpdateTreeView(kind);
        }

        /// <summary>
        /// Gives every child of a checked or unchecked node the same state; each child's AfterCheck
        /// passes it further down.
        /// </summary>
        private void CheckChildNodes(TreeNode node, bool check)
        {
            foreach (TreeNode child in node.Nodes)
            {
                // The loop itself reaches only direct children. Assigning Checked raises
                // AfterCheck for each child, and that is how the state reaches deeper levels.
                child.Checked = check;
            }
        }
    }
}
