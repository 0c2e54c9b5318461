using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using Domino;

namespace PelmeVan
{
    public partial class Form1 : Form
    {
        #region Fields

        /// <summary>
        /// This stays null when the designer created no container-owned components, which is why
        /// Dispose checks it before calling into it.
        /// </summary>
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
        private Paravit.FastObjectListView messageListView;
        private Paravit.OLVColumn column1;
        private Paravit.OLVColumn column2;
        private Paravit.OLVColumn column3;
        private Paravit.OLVColumn column4;
        private Paravit.OLVColumn column5;
        private Paravit.OLVColumn column6;
        private WebBrowser previewBrowser;
        private Panel attachmentPanel;
        private ListView attachmentListView;
        private Panel detailsPanel;
        private Panel folderPanel;
        private TreeView folderTreeView;
        private ToolStripProgressBar progressBar;
        private ToolStripStatusLabel statusLabel;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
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
        private ImageList iconImageList;
        private ToolStripButton toolButton6;
        private ToolStripSeparator toolSeparator5;
        private ToolStripButton toolButton7;
        private ToolStripSeparator toolSeparator6;

        /// <summary>
        /// Because this is static, one value is shared by every Form1 instance and can be read
        /// without holding a form.
        /// </summary>
        public static string PdName;
        private string sourcePath;
        private string targetPath;
        private string fileName;
        private string folderName;
        private string tempPath;
        private string exportFormat;
        private string selectedFolderName;
        /// <summary>
        /// The Aspose.Email PersonalStorage type represents an opened or created Outlook storage
        /// file. Release it before the file on disk is reused.
        /// </summary>
        private PersonalStorage personalStorage;
        private string workingDirectory;
        private string attachmentPath;
        private string htmlBody;
        private ImageList smallImageList;
        private ImageList largeImageList;
        private IconListManager iconListManager;
        private string currentFolderPath;
        private List<FolderList> folderList;
        private List<MapiMessage> mapiMessages;
        private List<clsMessageHeader> messageHeaders;
        private FolderList currentFolder;
        /// <summary>
        /// The Domino NotesSession and NotesDatabase objects are COM interop objects, so the
        /// database handle depends on the session it was opened from.
        /// </summary>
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
        private List<clsMessageHeader> selectedHeaders;
        private bool isCancelled;
        public bool extactBodyByDXL;
        private clsMessageHeader selectedHeader;
        private NotesDXLExporter dxlExporter;
        private List<sourceFileList> sourceFiles;
        /// <summary>
        /// With disposing false (the finalizer path), other managed objects must not be touched, so
        /// components is released only on an explicit Dispose call. base.Dispose runs in both cases
        /// so the form's own cleanup always happens.
        /// </summary>
        protected override void Dispose(bool disposing) { if (disposing && components != null) { components.Dispose(); } base.Dispose(disposing); }
        #endregion
    }
}
