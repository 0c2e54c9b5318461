/*
 * Migrates items from Notes databases into an Exchange or Office 365 mailbox over EWS.
 * Office365_Load builds a check-box tree from each source's folder list and links every FolderList
 * entry to its node. button2_Click validates the credentials on a worker thread, which sets the
 * static exservices, and then runs LoadData on a BackgroundWorker. LoadData sets the shared
 * database, dxlExporter and folderList fields for each source and calls NSFDataExport for each
 * checked folder; that call creates the destination folder and picks a reader by view name. The
 * readers turn Notes documents into Aspose MAPI objects or EML files, and static savers upload
 * them, counting failures in failedUploads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Exchange.WebServices.Data;
using Aspose.Email.Mapi;
using Domino;
using System.Text.RegularExpressions;
using LumiSoft.Net.Mime;


namespace PelmeVan
{
    /// <summary>
    /// The Load handler reads sourceFileListData without a null check, so callers set it, along
    /// with tempPath and SoftwareAs, before showing the form. tempPath is joined to row numbers and
    /// to "mig.txt" as a plain string prefix with no separator added. It therefore needs its own
    /// trailing separator for those paths to fall inside it.
    /// </summary>
    public class Office365 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Designer container that owns components such as imageList1; Dispose releases it with the
        /// form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox password_txt;
        private System.Windows.Forms.TextBox email_txt;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Its text is both the status display and the success flag that button2_Click reads before
        /// starting the migration.
        /// </summary>
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Check-box tree of source folders. query keys each node by its cumulative cleaned path,
        /// and LoadData migrates only the folders whose linked node is checked.
        /// </summary>
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// Per-folder progress: each reader sets Maximum from its item count and Value to the
        /// current row, and LoadData resets it to zero at the end of a run.
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.TextBox domain_txt;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// The version strings listed here must match the cases in getExchangeVersion, which maps
        /// any other text to Exchange2010_SP1.
        /// </summary>
        private System.Windows.Forms.ComboBox cboVersion;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private MRG.Controls.UI.LoadingCircle loadingCircle1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label16;

        private List<TreeNode> TreeList;
        /// <summary>
        /// Selects the EWS endpoint in ValidateCredentials: "Office365" uses the fixed Office 365
        /// URL, and "1" uses the typed server with the chosen schema version. Any other value
        /// matches neither branch, so validation fails.
        /// </summary>
        private string funcPath;
        /// <summary>
        /// Validation outcome: empty means success, and any text is the error shown to the user.
        /// AutodiscoverService clears it before each attempt.
        /// </summary>
        private string str_Result;
        /// <summary>
        /// funcEMAILID through funcDOMAIN carry the login inputs to AutodSrv, because a ThreadStart
        /// delegate takes no arguments.
        /// </summary>
        private string funcEMAILID;
        private string funcPASSWORD;
        private string funcEXCHANGEVERSIONNO;
        private string funcDOMAIN;
        /// <summary>
        /// Result of ValidateCredentials. It is written on the validation thread and read in
        /// AutodSrv's finally block to decide whether str_Result gets an error text.
        /// </summary>
        private bool flag;
        /// <summary>
        /// Handshake between the UI thread's wait loop in AutodiscoverService and AutodSrv.
        /// AutodSrv sets it in a finally block, so the loop ends even when validation throws.
        /// </summary>
        private bool validationDone;
        private Aspose.Email.Storage.Pst.PersonalStorage pst;
        /// <summary>
        /// Destination folder that NSFDataExport sets before each reader runs. The readers take a
        /// parameter of the same name, which hides this field inside them.
        /// </summary>
        private Folder outlookFolder;
        /// <summary>
        /// DXL exporter of the current source, copied from sfl.exporter in LoadData. While it is
        /// null, extactDXLBody returns an empty string.
        /// </summary>
        private NotesDXLExporter dxlExporter;
        /// <summary>
        /// Shared EWS connection used by every static saver. ValidateCredentials replaces it on
        /// each validation, and AutodSrv sets it to null first, so a failed attempt does not fall
        /// back to a service from an earlier one.
        /// </summary>
        public static ExchangeService exservices = new ExchangeService();
        /// <summary>
        /// Count of items whose EWS Save threw. LoadData zeroes it at the start of a run and
        /// reports it at the end. It is static so that the static savers can increment it.
        /// </summary>
        private static int failedUploads;
        /// <summary>
        /// Set by both Cancel buttons. Only BinaryExport's per-message loop reads it, and it breaks
        /// before the next message.
        /// </summary>
        private bool isCancelled;

        /// <summary>
        /// Applies when a message Body has no MIME entity. True makes BinaryExport take the body
        /// through extactDXLBody as plain text; false takes the text of bodyItem.Values as the HTML
        /// candidate.
        /// </summary>
        public bool extactBodyByDXL { get; set; }
        /// <summary>
        /// Sources to migrate. Office365_Load reads FolderList from each one and stores the same
        /// list back as ExportMessageFolderList, which LoadData then walks.
        /// </summary>
        public List<sourceFileList> sourceFileListData { get; set; }
        public TreeView treeView { get; set; }
        /// <summary>
        /// Caps the items read per folder at 30. The contact and mail readers cap when it equals
        /// "Outlook"; the task and calendar readers cap whenever it differs from "Office365".
        /// </summary>
        public String SoftwareAs { get; set; }
        /// <summary>
        /// Set for each source to sfl.FileName. It becomes the first segment of every destination
        /// path, so each source gets its own folder under the mailbox's message-folder root.
        /// </summary>
        public String DestinationStoreName { get; set; }
        public String SourceOSTPath { get; set; }
        /// <summary>
        /// Shared list. Office365_Load points it at a source's FolderList before query reads it,
        /// and LoadData points it at ExportMessageFolderList for each source in turn.
        /// </summary>
        public List<FolderList> folderList { get; set; }
        public NotesSession session1 { get; set; }
        /// <summary>
        /// Notes database of the current source. Each reader and extactDXLBody does no work while
        /// it is null.
        /// </summary>
        public NotesDatabase database { get; set; }
        public Product pd { get; set; }
        public string Plan { get; set; }
        /// <summary>
        /// Scratch prefix for extracted attachments (tempPath plus a row number, then the file
        /// name) and for the EML file (tempPath plus "mig.txt").
        /// </summary>
        public string tempPath { get; set; }

        /// <summary>
        /// Disposes the designer components only when called through Dispose(), not from a
        /// finalizer, then lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. The login Cancel button (button1) calls
        /// button11_Click, the migration Cancel button (button4) calls button4_Click, and
        /// AfterCheck drives check cascading. radioButton1 is checked before its CheckedChanged
        /// handler is attached, so that handler does not run at startup; the domain and version
        /// controls start disabled by their own settings. panel1 with the spinner starts hidden,
        /// and lblStatus starts with the failure text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Office365));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cboVersion = new System.Windows.Forms.ComboBox();
            this.domain_txt = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.password_txt = new System.Windows.Forms.TextBox();
            this.email_txt = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.loadingCircle1 = new MRG.Controls.UI.LoadingCircle();
            this.label3 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cboVersion);
            this.groupBox1.Controls.Add(this.domain_txt);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.password_txt);
            this.groupBox1.Controls.Add(this.email_txt);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Location = new System.Drawing.Point(235, 86);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(487, 246);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Login Details";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Enabled = false;
            this.label6.Location = new System.Drawing.Point(20, 98);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(93, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Exchange Version";
            // 
            // cboVersion
            // 
            this.cboVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVersion.Enabled = false;
            this.cboVersion.FormattingEnabled = true;
            this.cboVersion.Items.AddRange(new object[] {
            "2007SP1",
            "2010",
            "2010SP1",
            "2010SP2",
            "2013",
            "2013SP1"});
            this.cboVersion.Location = new System.Drawing.Point(151, 95);
            this.cboVersion.Name = "cboVersion";
            this.cboVersion.Size = new System.Drawing.Size(314, 21);
            this.cboVersion.TabIndex = 11;
            // 
            // domain_txt
            // 
            this.domain_txt.Enabled = false;
            this.domain_txt.Location = new System.Drawing.Point(151, 62);
            this.domain_txt.Name = "domain_txt";
            this.domain_txt.Size = new System.Drawing.Size(314, 20);
            this.domain_txt.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Enabled = false;
            this.label1.Location = new System.Drawing.Point(20, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Domain / Server";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(285, 29);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(107, 17);
            this.radioButton2.TabIndex = 7;
            this.radioButton2.Text = "Exchange Server";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(34, 29);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(117, 17);
            this.radioButton1.TabIndex = 6;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Office 365";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // password_txt
            // 
            this.password_txt.Location = new System.Drawing.Point(151, 158);
            this.password_txt.Name = "password_txt";
            this.password_txt.Size = new System.Drawing.Size(314, 20);
            this.password_txt.TabIndex = 5;
            this.password_txt.UseSystemPasswordChar = true;
            // 
            // email_txt
            // 
            this.email_txt.Location = new System.Drawing.Point(151, 128);
            this.email_txt.Name = "email_txt";
            this.email_txt.Size = new System.Drawing.Size(314, 20);
            this.email_txt.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 161);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Password";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 131);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Email Address";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(312, 198);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(84, 32);
            this.button1.TabIndex = 1;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button11_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(152, 198);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(154, 32);
            this.button2.TabIndex = 0;
            this.button2.Text = "Validate and Migrate";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.treeView1);
            this.groupBox2.Location = new System.Drawing.Point(2, 45);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(227, 453);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Select Folders";
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.FullRowSelect = true;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(3, 16);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(221, 434);
            this.treeView1.TabIndex = 21;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label7.Location = new System.Drawing.Point(540, 61);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "Login Status :";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.Green;
            this.lblStatus.Location = new System.Drawing.Point(626, 61);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(92, 13);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "Validation Failed";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.panel1);
            this.groupBox3.Controls.Add(this.button4);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.progressBar1);
            this.groupBox3.Location = new System.Drawing.Point(232, 338);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(490, 160);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Migration Status";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 36);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(52, 13);
            this.label16.TabIndex = 24;
            this.label16.Text = "Status";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.loadingCircle1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Location = new System.Drawing.Point(267, 112);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(214, 31);
            this.panel1.TabIndex = 23;
            this.panel1.Visible = false;
            // 
            // loadingCircle1
            // 
            this.loadingCircle1.Active = false;
            this.loadingCircle1.BackColor = System.Drawing.Color.Transparent;
            this.loadingCircle1.Color = System.Drawing.Color.DarkGray;
            this.loadingCircle1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.loadingCircle1.InnerCircleRadius = 5;
            this.loadingCircle1.Location = new System.Drawing.Point(0, 3);
            this.loadingCircle1.Name = "loadingCircle1";
            this.loadingCircle1.NumberSpoke = 12;
            this.loadingCircle1.OuterCircleRadius = 11;
            this.loadingCircle1.RotationSpeed = 80;
            this.loadingCircle1.Size = new System.Drawing.Size(37, 24);
            this.loadingCircle1.SpokeThickness = 2;
            this.loadingCircle1.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.MacOSX;
            this.loadingCircle1.TabIndex = 15;
            this.loadingCircle1.Text = "loadingCircle1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(38, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(157, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Please wait...";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(152, 112);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(101, 29);
            this.button4.TabIndex = 2;
            this.button4.Text = "Cancel";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 60);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(52, 13);
            this.label17.TabIndex = 1;
            this.label17.Text = "Status";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(6, 83);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(478, 22);
            this.progressBar1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(2, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(723, 43);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // Office365
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 505);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Office365";
            this.Text = "Office 365 Migration";
            this.Load += new System.EventHandler(this.Office365_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region WindowForm

        /// <summary>
        /// Initialises the state fields and then builds the controls. None of the fields set here
        /// depends on a control.
        /// </summary>
        public Office365()
        {
            TreeList = new List<TreeNode>();
            // Matches the initially checked Office 365 radio button, whose handler does not run
            // during layout and so never sets this itself.
            funcPath = "Office365";
            str_Result = "";
            funcEMAILID = "";
            funcPASSWORD = "";
            funcEXCHANGEVERSIONNO = "";
            funcDOMAIN = "";
            InitializeComponent();
        }
        /// <summary>
        /// Builds the folder tree once per form load. Each source becomes a root node keyed and
        /// labelled by its FilePath, query("ALL") adds its folders beneath it, and checking the
        /// root cascades the check to all of them. Afterwards the whole tree is expanded and the
        /// version list defaults to 2013.
        /// </summary>
        private void Office365_Load(object sender, EventArgs e)
        {
            foreach (sourceFileList sfl in sourceFileListData)
            {
                // query reads the folderList field, not a parameter, so the field must point at
                // this source's list before the call.
                folderList = sfl.FolderList;

                TreeNode tree = treeView1.Nodes.Add(sfl.FilePath, sfl.FilePath, 10, 10);

                // Sets each FolderList entry's TreeNode. LoadData later migrates an entry only if
                // that node is checked.
                query("ALL", tree);

                // Stores the same list instance, which now carries the TreeNode links, as the list
                // LoadData exports from.
                sfl.ExportMessageFolderList = folderList;
                // Setting Checked raises AfterCheck, whose handler checks every descendant, so all
                // folders start selected.
                tree.Checked = true;
            }

            treeView1.ExpandAll();

            // FindString returns the first item that starts with "2013". With the list 2007SP1,
            // 2010, 2010SP1, 2010SP2, 2013, 2013SP1, that is index 4, the plain "2013" entry.
            int index = cboVersion.FindString("2013");
            cboVersion.SelectedIndex = index;
        }
        /// <summary>
        /// Login-box Cancel: marks the run cancelled for BinaryExport's loop and closes the form.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            isCancelled = true;
            Close();
        }
        /// <summary>
        /// Maps a folder name, or failing that its type text, to an imageList1 index. The tests run
        /// top to bottom and the first match wins. A folder named "Inbox" gets 5 whatever its type,
        /// while a folder "Work" of type "IPF.Contact" reaches the contact test and gets 2. Once
        /// the name tests before a type test have failed, type must be non-null, because Contains
        /// is called on it.
        /// </summary>
        private int imageIndex(string folderName, string type)
        {
            int ret = 0;
            // Compares with the form's ProductName, so a root named after the application gets
            // index 0.
            if (folderName == this.ProductName)
            {
                ret = 0;
            }
            else if (folderName == "Views" || folderName == "$Views")
            {
                ret = 3;
            }
            else if (folderName == "Navigation" || folderName == "$Navigation")
            {
                ret = 10;
            }
            else if (folderName == "Public Forms")
            {
                ret = 9;
            }
            else if (folderName == "$Icon")
            {
                ret = 7;
            }
            else if (folderName == "Inbox")
            {
                ret = 5;
            }
            else if (folderName == "$Outbox")
            {
                ret = 10;
            }
            else if (folderName == "$Sent")
            {
                ret = 4;
            }
            else if (folderName == "Contacts" || type.Contains("IPF.Contact") || type.Contains("Contact"))
            {
                ret = 2;
            }
            else if (folderName == "Calendar" || type.Contains("IPF.Appointment") || type.Contains("Appointment"))
            {
                ret = 1;
            }
            else if (folderName == "Journal" || type.Contains("IPF.Journal") || type.Contains("IPM.Appointment"))
            {
                ret = 8;
            }
            else if (folderName == "Notes" || type.Contains("Memo") || type.Contains("Note"))
            {
                ret = 6;
            }
            else if (folderName == "ALL")
            {
                ret = 10;
            }
            else if (folderName == "ToDo" || folderName == "Appointments" || folderName == "TASK" || type.Contains("IPF.Task") || type.Contains("Task"))
            {
                ret = 9;
            }
            else if (folderName == "Security Summary")
            {
                ret = 10;
            }
            else if (folderName == "servers")
            {
                ret = 10;
            }
            else if (folderName == "Setup Profile Form")
            {
                ret = 10;
            }
            else
            {
                // Every unmatched name and type ends here with 10, the same index that several
                // named cases return.
                ret = 10;
            }

            return ret;
        }

        /// <summary>
        /// Adds nodes under parent for the folderList entries that type selects. "ALL" takes every
        /// entry with a path; "contact", "CALENDAR", "MAIL", "task" and "memo" keep entries whose
        /// lower-cased type contains that word. Each path becomes a chain of nodes, one per
        /// segment. Nodes that an earlier entry already created are reused, so shared prefixes
        /// appear once.
        /// </summary>
        private void query(String type, TreeNode parent)
        {
            // The backslash splits the paths and also ends each segment of the node keys, so keys
            // look like "Mail\Inbox\".
            char c = '\\';
            foreach (FolderList fl in folderList)
            {
                if (type == "ALL")
                {
                    string nodeKey = "";
                    TreeNode newNode = null;
                    // An entry with a null path adds no node and keeps a null TreeNode.
                    string folderpath = fl.folderpath;
                    if (folderpath != null)
                    {
                        // Replace removes every occurrence of the root's text, not just a leading
                        // one. With root "C:\m\a.nsf" and path "C:\m\a.nsf\Mail\Inbox", this
                        // leaves "\Mail\Inbox".
                        folderpath = folderpath.Replace(parent.Text, "");
                        // For "\Mail\Inbox" the split gives "", "Mail" and "Inbox"; the empty
                        // first segment is skipped below.
                        string[] folderpathdata = folderpath.Split(c);
                        foreach (string segment in folderpathdata)
                        {
                            if (segment != "")
                            {
                                // Display names drop every "$" and any ".nsf" or ".ntf": "$Inbox"
                                // becomes "Inbox" and "names.nsf" becomes "names". Keys are built
                                // from these cleaned names, so "$Inbox" and "Inbox" at the same
                                // level share one node.
                                string folderName = segment.Replace("$", "");
                                folderName = folderName.Replace(".nsf", "");
                                folderName = folderName.Replace(".ntf", "");
                                // The key accumulates the whole path so far: "Mail\" for the first
                                // segment, then "Mail\Inbox\" for the second.
                                nodeKey = nodeKey + folderName + c;
                                // A node keeps the image of the entry that created it; later
                                // entries that reuse the node do not change its image.
                                int idx = imageIndex(folderName, fl.type);
                                // Find with true searches all descendants of parent, not only its
                                // direct children, and matches by key. A node that an earlier
                                // entry made with the same prefix is therefore found at any depth.
                                TreeNode[] nodes = parent.Nodes.Find(nodeKey, true);

                                if (nodes.Length == 0)
                                {
                                    if (newNode == null)
                                    {
                                        // The first missing segment goes directly under the source
                                        // root.
                                        newNode = parent.Nodes.Add(nodeKey, folderName, idx, idx);
                                        // fl.TreeNode follows each segment, created or found, so
                                        // it ends on the node of the entry's full path.
                                        fl.TreeNode = newNode;
                                    }
                                    else
                                    {
                                        // Later missing segments nest under the node of the
                                        // previous segment, whether that node was created or
                                        // found.
                                        newNode = newNode.Nodes.Add(nodeKey, folderName, idx, idx);
                                        fl.TreeNode = newNode;
                                    }
                                }
                                else
                                {
                                    // Reuses the first node found with this key. Keys are full
                                    // cumulative paths, so one match is expected.
                                    newNode = nodes[0];
                                    fl.TreeNode = newNode;
                                }
                                // Expands each node on the path as it goes; Office365_Load also
                                // expands the whole tree afterwards.
                                newNode.Expand();
                            }
                        }
                    }
                }
                else if (type == "contact")
                {
                    string nodeKey = "";
                    TreeNode newNode = null;
                    string folderpath = fl.folderpath;
                    // Same chain building as the "ALL" branch, restricted to entries whose type
                    // contains "contact" in any case. fl.type must be non-null here because
                    // ToLower is called on it.
                    if (folderpath != null && fl.type.ToLower().Contains("contact"))
                    {
                        folderpath = folderpath.Replace(parent.Text, "");
                        string[] folderpathdata = folderpath.Split(c);
                        foreach (string segment in folderpathdata)
                        {
                            if (segment != "")
                            {
                                string folderName = segment.Replace("$", "");
                                folderName = folderName.Replace(".nsf", "");
                                folderName = folderName.Replace(".ntf", "");
                                nodeKey = nodeKey + folderName + c;
                                int idx = imageIndex(folderName, fl.type);
                                TreeNode[] nodes = parent.Nodes.Find(nodeKey, true);

                                if (nodes.Length == 0)
                                {
                                    if (newNode == null)
                                    {
                                        newNode = parent.Nodes.Add(nodeKey, folderName, idx, idx);
                                        fl.TreeNode = newNode;
                                    }
                                    else
                                    {
                                        newNode = newNode.Nodes.Add(nodeKey, folderName, idx, idx);
                                        fl.TreeNode = newNode;
                                    }
                                }
                                else
                                {
                                    // In this branch and the other filtered branches, reusing a
                                    // found node leaves fl.TreeNode as it was; only created nodes
                                    // are recorded.
                                    newNode = nodes[0];
                                }
                                newNode.Expand();
                            }
                        }
                    }
                }
                else if (type == "CALENDAR")
                {
                    string nodeKey = "";
                    TreeNode newNode = null;
                    string folderpath = fl.folderpath;
                    // Calendar filter: the lower-cased type must contain "calendar". The remaining
                    // steps match the contact branch.
                    if (folderpath != null && fl.type.ToLower().Contains("calendar"))
                    {
                        folderpath = folderpath.Replace(parent.Text, "");
                        string[] folderpathdata = folderpath.Split(c);
                        foreach (string segment in folderpathdata)
                        {
                            if (segment != "")
                            {
                                string folderName = segment.Replace("$", "");
                                folderName = folderName.Replace(".nsf", "");
                                folderName = folderName.Replace(".ntf", "");
                                nodeKey = nodeKey + folderName + c;
                                int idx = imageIndex(folderName, fl.type);
                                TreeNode[] nodes = parent.Nodes.Find(nodeKey, true);

                                if (nodes.Length == 0)
                                {
                                    if (newNode == null)
                                    {
                                        newNode = parent.Nodes.Add(nodeKey, folderName, idx, idx);
                                        fl.TreeNode = newNode;
                                    }
                                    else
                                    {
                                        newNode = newNode.Nodes.Add(nodeKey, folderName, idx, idx);
                                        fl.TreeNode = newNode;
                                    }
                                }
                                else
                                {
                                    newNode = nodes[0];
                                }
                                newNode.Expand();
                            }
                        }
                    }
                }
                else if (type == "MAIL")
                {
                    string nodeKey = "";
                    TreeNode newNode = null;
                    string folderpath = fl.folderpath;
                    // Mail filter: the lower-cased type must contain "mail".
                    if (folderpath != null && fl.type.ToLower().Contains("mail"))
                    {
                        folderpath = folderpath.Replace(parent.Text, "");
                        string[] folderpathdata = folderpath.Split(c);
                        foreach (string segment in folderpathdata)
                        {
                            if (segment != "")
                            {
                                string folderName = segment.Replace("$", "");
                                folderName = folderName.Replace(".nsf", "");
                                folderName = folderName.Replace(".ntf", "");
                                nodeKey = nodeKey + folderName + c;
                                int idx = imageIndex(folderName, fl.type);
                                TreeNode[] nodes = parent.Nodes.Find(nodeKey, true);

                                if (nodes.Length == 0)
                                {
                                    if (newNode == null)
                                    {
                                        newNode = parent.Nodes.Add(nodeKey, folderName, idx, idx);
                                        fl.TreeNode = newNode;
                                    }
                                    else
                                    {
                                        newNode = newNode.Nodes.Add(nodeKey, folderName, idx, idx);
                                        fl.TreeNode = newNode;
                                    }
                                }
                                else
                                {
                                    newNode = nodes[0];
                                }
                                newNode.Expand();
                            }
                        }
                    }
                }
                else if (type == "task")
                {
                    string nodeKey = "";
                    TreeNode newNode = null;
                    string folderpath = fl.folderpath;
                    // Task filter: the lower-cased type must contain "task".
                    if (folderpath != null && fl.type.ToLower().Contains("task"))
                    {
                        folderpath = folderpath.Replace(parent.Text, "");
                        string[] folderpathdata = folderpath.Split(c);
                        foreach (string segment in folderpathdata)
                        {
                            if (segment != "")
                            {
                                string folderName = segment.Replace("$", "");
                                folderName = folderName.Replace(".nsf", "");
                                folderName = folderName.Replace(".ntf", "");
                                nodeKey = nodeKey + folderName + c;
                                int idx = imageIndex(folderName, fl.type);
                                TreeNode[] nodes = parent.Nodes.Find(nodeKey, true);

                                if (nodes.Length == 0)
                                {
                                    if (newNode == null)
                                    {
                                        newNode = parent.Nodes.Add(nodeKey, folderName, idx, idx);
                                        fl.TreeNode = newNode;
                                    }
                                    else
                                    {
                                        newNode = newNode.Nodes.Add(nodeKey, folderName, idx, idx);
                                        fl.TreeNode = newNode;
                                    }
                                }
                                else
                                {
                                    newNode = nodes[0];
                                }
                                newNode.Expand();
                            }
                        }
                    }
                }
                else if (type == "memo")
                {
                    string nodeKey = "";
                    TreeNode newNode = null;
                    string folderpath = fl.folderpath;
                    // Memo filter: the lower-cased type must contain "memo".
                    if (folderpath != null && fl.type.ToLower().Contains("memo"))
                    {
                        folderpath = folderpath.Replace(parent.Text, "");
                        string[] folderpathdata = folderpath.Split(c);
                        foreach (string segment in folderpathdata)
                        {
                            if (segment != "")
                            {
                                string folderName = segment.Replace("$", "");
                                folderName = folderName.Replace(".nsf", "");
                                folderName = folderName.Replace(".ntf", "");
                                nodeKey = nodeKey + folderName + c;
                                int idx = imageIndex(folderName, fl.type);
                                TreeNode[] nodes = parent.Nodes.Find(nodeKey, true);

                                if (nodes.Length == 0)
                                {
                                    if (newNode == null)
                                    {
                                        newNode = parent.Nodes.Add(nodeKey, folderName, idx, idx);
                                        fl.TreeNode = newNode;
                                    }
                                    else
                                    {
                                        newNode = newNode.Nodes.Add(nodeKey, folderName, idx, idx);
                                        fl.TreeNode = newNode;
                                    }
                                }
                                else
                                {
                                    newNode = nodes[0];
                                }
                                newNode.Expand();
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region EWSMigration
        /// <summary>
        /// Validates the inputs for the selected mode, checks the credentials against EWS, and on
        /// success starts the migration on a BackgroundWorker. The check blocks this handler inside
        /// AutodiscoverService's message-pumping loop. Success is read back from lblStatus's text,
        /// so the status strings set here also decide whether LoadData starts.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Office 365 mode requires only email and password. The domain is passed as empty, and
            // the version is passed but ValidateCredentials does not read it on this path.
            if (radioButton1.Checked)
            {
                if (string.IsNullOrEmpty(email_txt.Text))
                {
                    MessageBox.Show("Please Provide Email ID", pd.pd_title);
                    email_txt.Focus();
                    return;
                }
                else if (string.IsNullOrEmpty(password_txt.Text))
                {
                    MessageBox.Show("Please Provide Password", pd.pd_title);
                    password_txt.Focus();
                    return;
                }
                // IsValidEmail accepts only a bare address. Text with a display name and an
                // address in angle brackets fails this check.
                if (IsValidEmail(email_txt.Text))
                {
                    this.Cursor = Cursors.WaitCursor;
                    lblStatus.Visible = true;
                    lblStatus.Text = "Validating...";
                    AutodiscoverService(email_txt.Text, password_txt.Text, cboVersion.Text, "");
                    this.Cursor = Cursors.Default;

                    // AutodSrv leaves str_Result empty only when ValidateCredentials returned
                    // true.
                    if (string.IsNullOrEmpty(str_Result))
                    {
                        lblStatus.Text = "Validated Successfully";
                        // Disables the whole login group so the credentials cannot change while
                        // the migration runs. LoadData enables it again at the end.
                        groupBox1.Enabled = false;
                    }
                    else
                    {
                        lblStatus.Text = "Validation Failed";
                        MessageBox.Show("Error:" + str_Result + "", pd.pd_title);
                    }
                }
                else
                {
                    MessageBox.Show("Please Provide Valid Email ID", pd.pd_title);
                    email_txt.Focus();

                    return;
                }
            }
            else
            {
                // Exchange mode requires domain, version, admin email and password, checked in
                // that order, with focus moved to the first missing field. The email is not passed
                // through IsValidEmail here.
                if (string.IsNullOrEmpty(domain_txt.Text))
                {
                    MessageBox.Show(this, "Please Provide Domain Name", "Alert", MessageBoxButtons.OK);
                    domain_txt.Focus();
                    return;
                }
                else if (string.IsNullOrEmpty(cboVersion.Text))
                {
                    MessageBox.Show("Please Select Version", pd.pd_title);
                    cboVersion.Focus();
                    return;
                }
                else if (string.IsNullOrEmpty(email_txt.Text))
                {
                    MessageBox.Show("Please Provide Admin Email ID", pd.pd_title);
                    email_txt.Focus();
                    return;
                }
                else if (string.IsNullOrEmpty(password_txt.Text))
                {
                    MessageBox.Show("Please Provide Admin Password", pd.pd_title);
                    password_txt.Focus();
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                // Forces the Exchange endpoint, whatever the radio handlers last set.
                funcPath = "1";
                lblStatus.Text = "Validating...";

                AutodiscoverService(email_txt.Text, password_txt.Text, cboVersion.Text, domain_txt.Text);
                this.Cursor = Cursors.Default;
                if (string.IsNullOrEmpty(str_Result))
                {
                    lblStatus.Text = "Validated Successfully";
                    groupBox1.Enabled = false;
                }
                else
                {
                    MessageBox.Show("Error:" + str_Result + "", pd.pd_title);
                }
            }
            // Compares against the exact text set on success above. Any other label text,
            // including "Validating..." left after a failed Exchange attempt, goes to the else
            // branch.
            if (lblStatus.Text == "Validated Successfully")
            {
                try
                {
                    // DoWork runs LoadData on a thread-pool thread, which is why LoadData and the
                    // readers route every control update through Invoke. No completion handler is
                    // attached; LoadData restores the controls itself.
                    System.ComponentModel.BackgroundWorker bgw = new System.ComponentModel.BackgroundWorker();
                    bgw.DoWork += new System.ComponentModel.DoWorkEventHandler(LoadData);
                    bgw.RunWorkerAsync();
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // Also shown after a failed validation, following the error message box.
                MessageBox.Show("Please Validate.", pd.pd_title);
            }
        }
        /// <summary>
        /// Starts AutodSrv on a new thread with the inputs stored in fields. The UI thread then
        /// keeps pumping messages until validationDone is set, so the window repaints while the
        /// caller still waits. On return, str_Result and exservices hold the outcome.
        /// </summary>
        private void AutodiscoverService(string userEnteredEmail, string userPassword, string exchangeVersion, string domainName)
        {
            funcEMAILID = userEnteredEmail;
            funcPASSWORD = userPassword;
            funcEXCHANGEVERSIONNO = exchangeVersion;
            funcDOMAIN = domainName;
            // Resets the result fields before the thread starts, so values from a previous attempt
            // are never read as this attempt's result.
            flag = false;
            validationDone = false;
            str_Result = "";
            Thread verifyingThread = new Thread(new ThreadStart(AutodSrv));
            verifyingThread.Start();
            // Polls every 100 ms; Application.DoEvents processes pending window messages between
            // polls.
            while (!validationDone)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
        }
        /// <summary>
        /// Body of the validation thread. Any exception leaves flag false. The finally block turns
        /// a false flag into an error text and then signals the wait loop.
        /// </summary>
        private void AutodSrv()
        {
            try
            {
                // Drops the previous service before validating, so only the service built for this
                // attempt can be left in place.
                exservices = null;
                flag = ValidateCredentials(funcEMAILID, funcPASSWORD, funcDOMAIN);
            }
            catch
            {
            }
            finally
            {
                // str_Result is written only on failure, so the empty value set by
                // AutodiscoverService stands for success.
                if (!flag)
                {
                    str_Result = "Unable to validate the account.";
                }
                // Set last, after str_Result, so the wait loop sees the error text already in
                // place when it ends.
                validationDone = true;
            }
        }
        /// <summary>
        /// Builds the shared ExchangeService for the selected mode and proves the credentials with
        /// one FindFolders call on the mailbox's message-folder root. No exception means the
        /// credentials are valid. Any failure shows its message and returns false. funcPath values
        /// other than "Office365" and "1" skip both branches and return false.
        /// </summary>
        private bool ValidateCredentials(string emailId, string pass, string domainname)
        {
            flag = false;
            try
            {
                if (funcPath == "Office365")
                {
                    exservices = new ExchangeService();
                    exservices.Credentials = new WebCredentials(emailId, pass);
                    // Office 365 uses a fixed EWS URL and the service's default requested version;
                    // cboVersion is ignored on this path.
                    exservices.Url = new Uri("https://outlook.office365.com/ews/exchange.asmx");
                    Mailbox mb = new Mailbox(emailId);

                    try
                    {
                        // The view size only bounds the page. The folder list is discarded, and
                        // only the call's success matters.
                        FolderView fv = new FolderView(Int32.MaxValue);
                        exservices.FindFolders(WellKnownFolderName.MsgFolderRoot, fv);
                        flag = true;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        flag = false;
                    }
                }
                if (funcPath == "1")
                {
                    // Exchange mode requests the schema version chosen in cboVersion and turns off
                    // default Windows credentials, so the typed admin login is sent.
                    ExchangeVersion newversion = getExchangeVersion(funcEXCHANGEVERSIONNO);

                    exservices = new ExchangeService(newversion);
                    exservices.UseDefaultCredentials = false;
                    exservices.Credentials = new WebCredentials(emailId, pass);
                    exservices.Url = new Uri("https://" + domainname + "/ews/exchange.asmx");
                    Mailbox mb = new Mailbox(emailId);

                    try
                    {
                        FolderView fv = new FolderView(Int32.MaxValue);
                        exservices.FindFolders(WellKnownFolderName.MsgFolderRoot, fv);
                        flag = true;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        flag = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// Maps the cboVersion strings to EWS versions. For example, "2013SP1" gives
        /// Exchange2013_SP1, while any other text, including an empty string, falls to
        /// Exchange2010_SP1. Every path overwrites the initial Exchange2007_SP1.
        /// </summary>
        private static ExchangeVersion getExchangeVersion(string exchangeVersion)
        {
            ExchangeVersion version = ExchangeVersion.Exchange2007_SP1;
            if (exchangeVersion == "2007SP1")
                version = ExchangeVersion.Exchange2007_SP1;
            else if (exchangeVersion == "2010")
                version = ExchangeVersion.Exchange2010;
            else if (exchangeVersion == "2010SP1")
                version = ExchangeVersion.Exchange2010_SP1;
            else if (exchangeVersion == "2010SP2")
                version = ExchangeVersion.Exchange2010_SP2;
            else if (exchangeVersion == "2013")
                version = ExchangeVersion.Exchange2013;
            else if (exchangeVersion == "2013SP1")
                version = ExchangeVersion.Exchange2013_SP1;
            else
                version = ExchangeVersion.Exchange2010_SP1;
            return version;
        }
        /// <summary>
        /// Runs when radioButton1 is checked or unchecked. Checked means Office 365: the server and
        /// version controls are disabled and funcPath becomes "Office365". Unchecked enables them
        /// and sets funcPath to "1". radioButton2_CheckedChanged also runs on the same switch and
        /// leaves funcPath alone.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {
                label1.Enabled = false;
                domain_txt.Enabled = false;
                label6.Enabled = false;
                cboVersion.Enabled = false;
                funcPath = "Office365";
                return;
            }
            label1.Enabled = true;
            domain_txt.Enabled = true;
            label6.Enabled = true;
            cboVersion.Enabled = true;
            funcPath = "1";
        }
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void Migration_Paths_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Returns the Checked state of the first TreeList node whose FullPath equals fullPath, or
        /// false when none matches. FullPath joins node texts with the tree's path separator, so
        /// the argument must use the same separator.
        /// </summary>
        private bool isNodeChecked(string fullPath)
        {
            bool ret = false;
            foreach (TreeNode node in TreeList)
            {
                if (node.FullPath == fullPath)
                {
                    if (node.Checked)
                    {
                        ret = true;
                        break;
                    }
                    ret = false;
                    break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Sets Checked on every descendant of node, depth first. Every path returns false, so the
        /// early return never triggers and all children are visited. Each assignment raises
        /// AfterCheck, whose handler calls this method again for that child, so deeper nodes are
        /// set more than once.
        /// </summary>
        private bool SetCheckedChildNodes(TreeNode node, bool isChecked)
        {
            if (node.Nodes.Count == 0)
            {
                return false;
            }
            foreach (TreeNode child in node.Nodes)
            {
                child.Checked = isChecked;
                if (SetCheckedChildNodes(child, isChecked))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Uploads an EML file as a mailbox item in folderId. The MIME bytes are sent unchanged,
        /// with the read flag set. The file is deleted only after a successful save; a failed one is
        /// counted in failedUploads, which LoadData reports, like the other savers' failures.
        /// </summary>
        private void singleMailUpload(FolderId folderId, string emlPath)
        {
            // Errors while opening or reading the file go to the outer handler. They are not
            // counted in failedUploads, and the file stays on disk.
            try
            {
                EmailMessage email = new EmailMessage(exservices);
                using (FileStream fs = new FileStream(emlPath, FileMode.Open, FileAccess.Read))
                {
                    byte[] bytes = new byte[fs.Length];
                    int numBytesToRead = (int)fs.Length;
                    int numBytesRead = 0;
                    // Stream.Read may return fewer bytes than requested, so reading repeats until
                    // the buffer is full or a read returns 0 at end of file.
                    while (numBytesToRead > 0)
                    {
                        int n = fs.Read(bytes, numBytesRead, numBytesToRead);
                        if (n == 0)
                        {
                            break;
                        }
                        numBytesRead += n;
                        numBytesToRead -= n;
                    }
                    // The raw file bytes become the item's MIME content, labelled with a UTF-8
                    // character set.
                    email.MimeContent = new MimeContent("UTF-8", bytes);
                    fs.Close();
                }
                // Integer extended property 3591 is set to 1, the read flag named by the variable,
                // so the uploaded item is marked read.
                ExtendedPropertyDefinition PR_MESSAGE_FLAGS_msgflag_read = new ExtendedPropertyDefinition(3591, Microsoft.Exchange.WebServices.Data.MapiPropertyType.Integer);
                email.SetExtendedProperty(PR_MESSAGE_FLAGS_msgflag_read, 1);
                try
                {
                    email.Save(folderId);
                    File.Delete(emlPath);
                }
                catch (Exception)
                {
                    failedUploads++;
                }
                email = null;
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region outlookMigration

        /// <summary>
        /// Returns a random number as text by XOR-ing the four 32-bit words of a new GUID. If the
        /// words were 1, 2, 3 and 4, the result would be 1^2^3^4 = 4, giving "4". Any value from 0
        /// to 4294967295 can occur, so the text has one to ten digits and repeats are possible.
        /// </summary>
        public string GetFormNumber()
        {
            byte[] arrGuid = Guid.NewGuid().ToByteArray();
            uint randnum = (BitConverter.ToUInt32(arrGuid, 0) ^
                BitConverter.ToUInt32(arrGuid, 4) ^
                BitConverter.ToUInt32(arrGuid, 8) ^
                BitConverter.ToUInt32(arrGuid, 12));
            return randnum.ToString("d");
        }
        /// <summary>
        /// Migrates the Notes view NSFFolder as contacts. It counts the entries and sets the
        /// progress bar. For each entry it reads fields into strings, fills an Aspose MapiContact,
        /// extracts file attachments to disk, and hands the contact to SaveContactInNSF for the
        /// folder outlookFolder. A failure before the loop ends the whole folder silently.
        /// </summary>
        private void singleContactFolder(string NSFFolder, Folder outlookFolder)
        {
            try
            {
                int totalcountitems = 0;
                if (database != null)
                {
                    // GetView looks the view up by name. If the lookup yields no view, reading
                    // AllEntries throws and the outer catch ends this folder with nothing counted.
                    NotesView notesViewCollection = database.GetView(NSFFolder);
                    NotesViewEntryCollection collection = notesViewCollection.AllEntries;
                    if (SoftwareAs == "Outlook")
                    {
                        // The count is capped at 30 only when SoftwareAs is "Outlook"; otherwise
                        // every entry is read.
                        if (collection.Count > 30)
                        {
                            totalcountitems = 30;
                        }
                        else
                        {
                            totalcountitems = collection.Count;
                        }
                    }
                    else
                    {
                        totalcountitems = collection.Count;
                    }

                    // This runs on the BackgroundWorker thread, so progress-bar changes go through
                    // Invoke.
                    if (progressBar1.InvokeRequired)
                        progressBar1.Invoke((MethodInvoker)delegate
                        {
                            progressBar1.Maximum = totalcountitems;
                        });
                    else
                        progressBar1.Maximum = totalcountitems;

                    // GetNthEntry is 1-based, so the loop runs from 1 to the count inclusive.
                    for (int rowCount = 1; rowCount <= totalcountitems; rowCount++)
                    {
                        string body = "";
                        try
                        {
                            NotesViewEntry viewEntry = collection.GetNthEntry(rowCount);
                            string nickName = "";
                            string company = "";
                            string title = "";
                            string dept = "";
                            string location = "";
                            string comment = "";
                            string Spouse = "";
                            string child = "";
                            string bphone = "";
                            string b_Fax = "";
                            string carPhone = "";
                            string bphone2 = "";
                            string hphone = "";
                            string H_Fax = "";
                            string homepage = "";
                            string bzip = "";
                            string bCountry = "";
                            string hPost = "";
                            string hCountry = "";
                            string Birthday = "";
                            string fullName = "";
                            string Email = "";
                            string fname = "";
                            string tty = "";
                            string pager = "";
                            string AnivesaryDate = "";
                            string mname = "";
                            string lname = "";
                            string baddress = "";
                            string baddressCity = "";
                            string baddressState = "";
                            string haddress = "";
                            string haddressCity = "";
                            string haddressState = "";
                            string firstName2 = "";
                            string middleName2 = "";
                            string lastName2 = "";
                            string homeStreet = "";
                            string otherAddress = "";
                            string officeAddress = "";
                            string AttachList = "";
                            NotesDocument doc = viewEntry.Document;
                            if (viewEntry != null)
                            {
                                try
                                {
                                    // GanGetDisplayFieldText keeps only the first value of each
                                    // item. All the reads share one try, so the first failing read
                                    // leaves that field and every later one empty.
                                    body = GanGetDisplayFieldText(doc.GetItemValue("Body"));
                                    nickName = GanGetDisplayFieldText(doc.GetItemValue("NickName"));
                                    company = GanGetDisplayFieldText(doc.GetItemValue("CompanyName"));
                                    title = GanGetDisplayFieldText(doc.GetItemValue("JobTitle"));
                                    dept = GanGetDisplayFieldText(doc.GetItemValue("Department"));
                                    location = GanGetDisplayFieldText(doc.GetItemValue("Location"));
                                    comment = GanGetDisplayFieldText(doc.GetItemValue("Comment"));
                                    GanGetDisplayFieldText(doc.GetItemValue("Manager"));
                                    GanGetDisplayFieldText(doc.GetItemValue("Assistant"));
                                    Spouse = GanGetDisplayFieldText(doc.GetItemValue("Spouse"));
                                    child = GanGetDisplayFieldText(doc.GetItemValue("Children"));
                                    bphone = GanGetDisplayFieldText(doc.GetItemValue("OfficePhoneNumber"));
                                    b_Fax = GanGetDisplayFieldText(doc.GetItemValue("OfficeFAXPhoneNumber"));
                                    carPhone = GanGetDisplayFieldText(doc.GetItemValue("CellPhoneNumber"));
                                    bphone2 = GanGetDisplayFieldText(doc.GetItemValue("BusinessPhone2"));
                                    hphone = GanGetDisplayFieldText(doc.GetItemValue("PhoneNumber"));
                                    H_Fax = GanGetDisplayFieldText(doc.GetItemValue("HomeFAXPhoneNumber"));
                                    homepage = GanGetDisplayFieldText(doc.GetItemValue("WebSite"));
                                    bzip = GanGetDisplayFieldText(doc.GetItemValue("OfficeZIP"));
                                    bCountry = GanGetDisplayFieldText(doc.GetItemValue("OfficeCountry"));
                                    hPost = GanGetDisplayFieldText(doc.GetItemValue("Zip"));
                                    hCountry = GanGetDisplayFieldText(doc.GetItemValue("country"));
                                    Birthday = GanGetDisplayFieldText(doc.GetItemValue("Birthday"));
                                    fullName = GanGetDisplayFieldText(doc.GetItemValue("FullName"));
                                    Email = GanGetDisplayFieldText(doc.GetItemValue("MailAddress"));
                                    fname = GanGetDisplayFieldText(doc.GetItemValue("FirstName"));
                                    GanGetDisplayFieldText(doc.GetItemValue("Title"));
                                    tty = GanGetDisplayFieldText(doc.GetItemValue("TtyPhoneNumber"));
                                    GanGetDisplayFieldText(doc.GetItemValue("Categories"));
                                    GanGetDisplayFieldText(doc.GetItemValue("Certificate"));
                                    pager = GanGetDisplayFieldText(doc.GetItemValue("Pager"));
                                    AnivesaryDate = GanGetDisplayFieldText(doc.GetItemValue("Anniversary"));
                                    GanGetDisplayFieldText(doc.GetItemValue("AssistantName"));
                                    GanGetDisplayFieldText(doc.GetItemValue("HomeCountryCode"));
                                    GanGetDisplayFieldText(doc.GetItemValue("OfficeCountryCode"));
                                    GanGetDisplayFieldText(doc.GetItemValue("OtherInternetAddress"));
                                    mname = GanGetDisplayFieldText(doc.GetItemValue("MiddleInitial"));
                                    lname = GanGetDisplayFieldText(doc.GetItemValue("LastName"));
                                    GanGetDisplayFieldText(doc.GetItemValue("Suffix"));
                                    baddress = GanGetDisplayFieldText(doc.GetItemValue("OfficeStreetAddress"));
                                    baddressCity = GanGetDisplayFieldText(doc.GetItemValue("OfficeCity"));
                                    baddressState = GanGetDisplayFieldText(doc.GetItemValue("OfficeState"));
                                    haddress = GanGetDisplayFieldText(doc.GetItemValue("StreetAddress"));
                                    haddressCity = GanGetDisplayFieldText(doc.GetItemValue("City"));
                                    haddressState = GanGetDisplayFieldText(doc.GetItemValue("State"));
                                    firstName2 = GanGetDisplayFieldText(doc.GetItemValue("Firstname"));
                                    middleName2 = GanGetDisplayFieldText(doc.GetItemValue("MiddleInit"));
                                    lastName2 = GanGetDisplayFieldText(doc.GetItemValue("Lastname"));
                                    homeStreet = GanGetDisplayFieldText(doc.GetItemValue("HomeStreetAddress"));
                                    GanGetDisplayFieldText(doc.GetItemValue("HomeCity"));
                                    GanGetDisplayFieldText(doc.GetItemValue("HomeState"));
                                    otherAddress = GanGetDisplayFieldText(doc.GetItemValue("OtherAddress"));
                                    officeAddress = GanGetDisplayFieldText(doc.GetItemValue("OfficeAddress"));
                                    GanGetDisplayFieldText(doc.GetItemValue("PostedDate"));
                                    AttachList = "";
                                }
                                catch (Exception)
                                {
                                }
                            }
                            // Fields are applied in order, and later ones overwrite earlier ones.
                            // "Firstname", "MiddleInit" and "Lastname" replace the name parts set
                            // from "FirstName", "MiddleInitial" and "LastName".
                            // "HomeStreetAddress" replaces "Location" as the home address. "Body"
                            // replaces "Comment" as the body. Empty strings never overwrite.
                            MapiContact contact = new MapiContact();
                            if (nickName != "")
                            {
                                contact.NameInfo.Nickname = nickName;
                            }
                            if (company != "")
                            {
                                contact.ProfessionalInfo.CompanyName = company;
                            }
                            if (title != "")
                            {
                                contact.ProfessionalInfo.Title = title;
                            }
                            if (dept != "")
                            {
                                contact.ProfessionalInfo.DepartmentName = dept;
                            }
                            if (location != "")
                            {
                                contact.PhysicalAddresses.HomeAddress.Address = location;
                            }
                            if (comment != "")
                            {
                                contact.Body = comment;
                            }
                            if (Spouse != "")
                            {
                                contact.PersonalInfo.SpouseName = Spouse;
                            }
                            if (child != "")
                            {
                                // Children are split on commas without trimming, so "A, B" gives
                                // "A" and " B".
                                contact.PersonalInfo.Children = child.Split(new char[] { ',' });
                            }
                            if (bphone != "")
                            {
                                contact.Telephones.BusinessTelephoneNumber = bphone;
                            }
                            if (b_Fax != "")
                            {
                                contact.ElectronicAddresses.BusinessFax.FaxNumber = b_Fax;
                            }
                            if (carPhone != "")
                            {
                                contact.Telephones.CarTelephoneNumber = carPhone;
                            }
                            if (bphone2 != "")
                            {
                                contact.Telephones.Business2TelephoneNumber = bphone2;
                            }
                            if (hphone != "")
                            {
                                contact.Telephones.HomeTelephoneNumber = hphone;
                            }
                            if (H_Fax != "")
                            {
                                contact.ElectronicAddresses.HomeFax.FaxNumber = H_Fax;
                            }
                            if (homepage != "")
                            {
                                contact.PersonalInfo.PersonalHomePage = homepage;
                            }
                            if (bzip != "")
                            {
                                contact.PhysicalAddresses.WorkAddress.PostalCode = bzip;
                            }
                            if (bCountry != "")
                            {
                                contact.PhysicalAddresses.WorkAddress.Country = bCountry;
                            }
                            if (hPost != "")
                            {
                                contact.PhysicalAddresses.HomeAddress.PostalCode = hPost;
                            }
                            if (hCountry != "")
                            {
                                contact.PhysicalAddresses.HomeAddress.Country = hCountry;
                            }
                            if (Birthday != "")
                            {
                                // DateTime.Parse uses the current culture. An unparsable birthday
                                // or anniversary throws into the row's catch, so the whole contact
                                // is skipped, not just the date.
                                contact.Events.Birthday = DateTime.Parse(Birthday);
                            }
                            if (fullName != "")
                            {
                                // The full name becomes the display name of the first email
                                // address, which SaveContactInNSF copies to the name of
                                // EmailAddress1.
                                contact.ElectronicAddresses.Email1.DisplayName = fullName;
                            }
                            if (Email != "")
                            {
                                contact.ElectronicAddresses.Email1.EmailAddress = Email;
                            }
                            if (fname != "")
                            {
                                contact.NameInfo.GivenName = fname;
                            }
                            if (tty != "")
                            {
                                contact.Telephones.TtyTddPhoneNumber = tty;
                            }
                            if (pager != "")
                            {
                                contact.Telephones.PagerTelephoneNumber = pager;
                            }
                            if (AnivesaryDate != "")
                            {
                                contact.Events.WeddingAnniversary = DateTime.Parse(AnivesaryDate);
                            }
                            if (mname != "")
                            {
                                contact.NameInfo.Initials = mname;
                            }
                            if (lname != "")
                            {
                                contact.NameInfo.Surname = lname;
                            }
                            if (baddress != "")
                            {
                                contact.PhysicalAddresses.WorkAddress.Street = baddress;
                            }
                            if (baddressCity != "")
                            {
                                contact.PhysicalAddresses.WorkAddress.City = baddressCity;
                            }
                            if (baddressState != "")
                            {
                                contact.PhysicalAddresses.WorkAddress.StateOrProvince = baddressState;
                            }
                            if (haddress != "")
                            {
                                contact.PhysicalAddresses.HomeAddress.Street = haddress;
                            }
                            if (haddressCity != "")
                            {
                                contact.PhysicalAddresses.HomeAddress.City = haddressCity;
                            }
                            if (haddressState != "")
                            {
                                contact.PhysicalAddresses.HomeAddress.StateOrProvince = haddressState;
                            }
                            if (firstName2 != "")
                            {
                                contact.NameInfo.GivenName = firstName2;
                            }
                            if (middleName2 != "")
                            {
                                contact.NameInfo.Initials = middleName2;
                            }
                            if (lastName2 != "")
                            {
                                contact.NameInfo.Surname = lastName2;
                            }
                            if (homeStreet != "")
                            {
                                contact.PhysicalAddresses.HomeAddress.Address = homeStreet;
                            }
                            if (otherAddress != "")
                            {
                                contact.PhysicalAddresses.OtherAddress.Address = otherAddress;
                            }
                            if (officeAddress != "")
                            {
                                contact.PhysicalAddresses.WorkAddress.Address = officeAddress;
                            }
                            if (body != "")
                            {
                                contact.Body = body;
                            }
                            // Each "$FILE" item names an attachment by its first value, and the
                            // file is extracted under tempPath plus the row number. With tempPath
                            // "C:\t\", row 3 and file "a.pdf", the path is "C:\t\3\a.pdf". The row
                            // number alone names the directory, so different folders reuse the
                            // same directories.
                            if (doc.HasEmbedded)
                            {
                                object[] items = (object[])doc.Items;
                                foreach (NotesItem item in items)
                                {
                                    if (item.Name.Equals("$FILE"))
                                    {
                                        object[] files = (object[])item.Values;
                                        AttachList = AttachList + files[0].ToString() + ",";
                                        string temp = tempPath + rowCount.ToString();
                                        // CreateDirectory does nothing when the directory already
                                        // exists, so rows with the same number in different
                                        // folders share it.
                                        Directory.CreateDirectory(temp);
                                        String filePath = temp + "\\" + Path.GetFileName(files[0].ToString());
                                        NotesEmbeddedObject obj = doc.GetAttachment(files[0].ToString());
                                        obj.ExtractFile(filePath);
                                        try
                                        {
                                            // If reading the extracted file back fails, only that
                                            // attachment is dropped; the contact is still saved.
                                            contact.Attachments.Add(filePath, File.ReadAllBytes(filePath));
                                        }
                                        catch { }
                                    }
                                }
                            }
                            // outlookFolder here is the parameter. If it is null, the access
                            // throws into the row's catch, and the contact is neither saved nor
                            // counted.
                            SaveContactInNSF(outlookFolder.Id, contact);
                        }
                        catch (Exception)
                        {
                        }
                        // Invoke runs the delegate synchronously on the UI thread, so the captured
                        // rowCount still holds this iteration's value when it is read.
                        if (treeView1.InvokeRequired)
                            treeView1.Invoke((MethodInvoker)delegate
                            {
                                label17.Text = "Converting - " + rowCount.ToString();
                                progressBar1.Value = rowCount;
                            });
                        else
                        {
                            label17.Text = "Converting - " + rowCount.ToString();
                            progressBar1.Value = rowCount;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Copies a MapiContact onto a new EWS Contact and saves it in the folder. Each property
        /// group sits in its own try, so one failing group does not stop the rest, and only
        /// non-empty values are copied. Only a failing Save is counted in failedUploads; exceptions
        /// before it are swallowed.
        /// </summary>
        private static void SaveContactInNSF(FolderId myFolderID, MapiContact myMapiContact)
        {
            try
            {
                Contact createdContact = new Contact(exservices);
                PhysicalAddressEntry entry1 = new PhysicalAddressEntry();
                PhysicalAddressEntry entry2 = new PhysicalAddressEntry();
                PhysicalAddressEntry entry3 = new PhysicalAddressEntry();
                EmailAddress emailAddressExch = new EmailAddress();
                EmailAddress emailAddressPersonal = new EmailAddress();
                EmailAddress emailAddressOther = new EmailAddress();
                string dp = myMapiContact.NameInfo.DisplayName;
                if (!string.IsNullOrEmpty(dp))
                {
                    try
                    {
                        createdContact.DisplayName = dp;
                    }
                    catch { }
                }
                try
                {
                    createdContact.GivenName = myMapiContact.NameInfo.GivenName;
                    createdContact.MiddleName = myMapiContact.NameInfo.MiddleName;
                    createdContact.Surname = myMapiContact.NameInfo.Surname;
                    // Files the contact as "Surname, GivenName".
                    createdContact.FileAsMapping = FileAsMapping.SurnameCommaGivenName;
                }
                catch { }
                try
                {
                    string cname = myMapiContact.ProfessionalInfo.CompanyName;
                    if (!string.IsNullOrEmpty(cname))
                    {
                        createdContact.CompanyName = cname;
                    }
                    string depn = myMapiContact.ProfessionalInfo.DepartmentName;
                    if (!string.IsNullOrEmpty(depn))
                    {
                        createdContact.Department = depn;
                    }
                    string manName = myMapiContact.ProfessionalInfo.ManagerName;
                    if (!string.IsNullOrEmpty(manName))
                    {
                        createdContact.Manager = manName;
                    }
                    string oloc = myMapiContact.ProfessionalInfo.OfficeLocation;
                    if (!string.IsNullOrEmpty(oloc))
                    {
                        createdContact.OfficeLocation = oloc;
                    }

                    string pro = myMapiContact.ProfessionalInfo.Profession;
                    if (!string.IsNullOrEmpty(pro))
                    {
                        createdContact.Profession = pro;
                    }
                    string ti = myMapiContact.ProfessionalInfo.Title;
                    if (!string.IsNullOrEmpty(ti))
                    {
                        createdContact.JobTitle = ti;
                    }
                    string asst = myMapiContact.ProfessionalInfo.Assistant;
                    if (!string.IsNullOrEmpty(asst))
                    {
                        createdContact.AssistantName = asst;
                    }
                    string bh = myMapiContact.PersonalInfo.BusinessHomePage;
                    if (!string.IsNullOrEmpty(bh))
                    {
                        createdContact.BusinessHomePage = bh;
                    }
                    string sname = myMapiContact.PersonalInfo.SpouseName;
                    if (!string.IsNullOrEmpty(sname))
                    {
                        createdContact.SpouseName = sname;
                    }

                    // For the home address, Address is written to Street first and Street itself
                    // afterwards, so when both are set Street wins: "1 Main" and "2 Oak" give "2
                    // Oak". The work and other addresses follow the same order.
                    string h_add = myMapiContact.PhysicalAddresses.HomeAddress.Address;
                    if (!string.IsNullOrEmpty(h_add))
                    {
                        entry2.Street = h_add;
                    }
                    string h_city = myMapiContact.PhysicalAddresses.HomeAddress.City;
                    if (!string.IsNullOrEmpty(h_city))
                    {
                        entry2.City = h_city;
                    }
                    string h_co = myMapiContact.PhysicalAddresses.HomeAddress.Country;
                    if (!string.IsNullOrEmpty(h_co))
                    {
                        entry2.CountryOrRegion = h_co;
                    }
                    string h_cc = myMapiContact.PhysicalAddresses.HomeAddress.CountryCode;
                    if (!string.IsNullOrEmpty(h_cc))
                    {
                        entry2.CountryOrRegion = entry2.CountryOrRegion + h_cc;
                    }
                    string h_pc = myMapiContact.PhysicalAddresses.HomeAddress.PostalCode;
                    if (!string.IsNullOrEmpty(h_pc))
                    {
                        entry2.PostalCode = h_pc;
                    }
                    string h_st = myMapiContact.PhysicalAddresses.HomeAddress.StateOrProvince;
                    if (!string.IsNullOrEmpty(h_st))
                    {
                        entry2.State = h_st;
                    }

                    string h_str = myMapiContact.PhysicalAddresses.HomeAddress.Street;
                    if (!string.IsNullOrEmpty(h_str))
                    {
                        entry2.Street = h_str;
                    }

                    string w_add = myMapiContact.PhysicalAddresses.WorkAddress.Address;
                    if (!string.IsNullOrEmpty(w_add))
                    {
                        entry1.Street = w_add;
                    }
                    string w_cit = myMapiContact.PhysicalAddresses.WorkAddress.City;
                    if (!string.IsNullOrEmpty(w_cit))
                    {
                        entry1.City = w_cit;
                    }
                    string w_con = myMapiContact.PhysicalAddresses.WorkAddress.Country;
                    if (!string.IsNullOrEmpty(w_con))
                    {
                        entry1.CountryOrRegion = w_con;
                    }
                    string w_pc = myMapiContact.PhysicalAddresses.WorkAddress.PostalCode;
                    if (!string.IsNullOrEmpty(w_pc))
                    {
                        entry1.PostalCode = w_pc;
                    }
                    string w_set = myMapiContact.PhysicalAddresses.WorkAddress.StateOrProvince;
                    if (!string.IsNullOrEmpty(w_set))
                    {
                        entry1.State = w_set;
                    }
                    string w_str = myMapiContact.PhysicalAddresses.WorkAddress.Street;
                    if (!string.IsNullOrEmpty(w_str))
                    {
                        entry1.Street = w_str;
                    }

                    string o_add = myMapiContact.PhysicalAddresses.OtherAddress.Address;
                    if (!string.IsNullOrEmpty(o_add))
                    {
                        entry3.Street = o_add;
                    }
                    string o_cit = myMapiContact.PhysicalAddresses.OtherAddress.City;
                    if (!string.IsNullOrEmpty(o_cit))
                    {
                        entry3.City = o_cit;
                    }
                    string o_con = myMapiContact.PhysicalAddresses.OtherAddress.Country;
                    if (!string.IsNullOrEmpty(o_con))
                    {
                        entry3.CountryOrRegion = o_con;
                    }
                    string o_pc = myMapiContact.PhysicalAddresses.OtherAddress.PostalCode;
                    if (!string.IsNullOrEmpty(o_pc))
                    {
                        entry3.PostalCode = o_pc;
                    }
                    string o_st = myMapiContact.PhysicalAddresses.OtherAddress.StateOrProvince;
                    if (!string.IsNullOrEmpty(o_st))
                    {
                        entry3.State = o_st;
                    }
                    string o_str = myMapiContact.PhysicalAddresses.OtherAddress.Street;
                    if (!string.IsNullOrEmpty(o_str))
                    {
                        entry3.Street = o_str;
                    }
                    // All three address entries are assigned, even when nothing was copied into
                    // them.
                    createdContact.PhysicalAddresses[PhysicalAddressKey.Home] = entry2;
                    createdContact.PhysicalAddresses[PhysicalAddressKey.Business] = entry1;
                    createdContact.PhysicalAddresses[PhysicalAddressKey.Other] = entry3;
                }
                catch { }

                try
                {
                    // Each email slot is written only when its name or its address was non-empty,
                    // so blank slots stay unset.
                    bool e1 = false;
                    string e1_disp = myMapiContact.ElectronicAddresses.Email1.DisplayName;
                    if (!string.IsNullOrEmpty(e1_disp))
                    {
                        emailAddressExch.Name = e1_disp;
                        e1 = true;
                    }
                    string e1_add = myMapiContact.ElectronicAddresses.Email1.EmailAddress;
                    if (!string.IsNullOrEmpty(e1_add))
                    {
                        emailAddressExch.Address = e1_add;
                        e1 = true;
                    }
                    bool e2 = false;
                    string e2_disp = myMapiContact.ElectronicAddresses.Email2.DisplayName;
                    if (!string.IsNullOrEmpty(e2_disp))
                    {
                        emailAddressPersonal.Name = e2_disp;
                        e2 = true;
                    }
                    string e2_add = myMapiContact.ElectronicAddresses.Email2.EmailAddress;
                    if (!string.IsNullOrEmpty(e2_add))
                    {
                        emailAddressPersonal.Address = e2_add;
                        e2 = true;
                    }
                    bool e3 = false;
                    string e3_disp = myMapiContact.ElectronicAddresses.Email3.DisplayName;
                    if (!string.IsNullOrEmpty(e3_disp))
                    {
                        emailAddressOther.Name = e3_disp;
                        e3 = true;
                    }
                    string e3_add = myMapiContact.ElectronicAddresses.Email3.EmailAddress;
                    if (!string.IsNullOrEmpty(e3_add))
                    {
                        emailAddressOther.Address = e3_add;
                        e3 = true;
                    }

                    if (e1)
                    {
                        createdContact.EmailAddresses[EmailAddressKey.EmailAddress1] = emailAddressExch;
                    }
                    if (e2)
                    {
                        createdContact.EmailAddresses[EmailAddressKey.EmailAddress2] = emailAddressPersonal;
                    }
                    if (e3)
                    {
                        createdContact.EmailAddresses[EmailAddressKey.EmailAddress3] = emailAddressOther;
                    }
                }
                catch { }

                try
                {
                    string assistphone = myMapiContact.Telephones.AssistantTelephoneNumber;
                    if (!string.IsNullOrEmpty(assistphone))
                    {
                        createdContact.PhoneNumbers[PhoneNumberKey.AssistantPhone] = assistphone;
                    }
                    string bphone2 = myMapiContact.Telephones.Business2TelephoneNumber;
                    if (!string.IsNullOrEmpty(bphone2))
                    {
                        createdContact.PhoneNumbers[PhoneNumberKey.BusinessPhone2] = bphone2;
                    }
                    string bphone1 = myMapiContact.Telephones.BusinessTelephoneNumber;
                    if (!string.IsNullOrEmpty(bphone1))
                    {
                        createdContact.PhoneNumbers[PhoneNumberKey.BusinessPhone] = bphone1;
                    }
                    string callback = myMapiContact.Telephones.CallbackTelephoneNumber;
                    if (!string.IsNullOrEmpty(callback))
                    {
                        createdContact.PhoneNumbers[PhoneNumberKey.Callback] = callback;
                    }
                    // The fax numbers come from the MAPI contact's electronic addresses but go
                    // into EWS phone numbers, keyed HomeFax and BusinessFax.
                    string hfax = myMapiContact.ElectronicAddresses.HomeFax.FaxNumber;
                    if (!string.IsNullOrEmpty(hfax))
                    {
                        createdContact.PhoneNumbers[PhoneNumberKey.HomeFax] = hfax;
                    }
                    string bfax = myMapiContact.ElectronicAddresses.BusinessFax.FaxNumber;
                    if (!string.IsNullOrEmpty(bfax))
                    {
                        createdContact.PhoneNumbers[PhoneNumberKey.BusinessFax] = bfax;
                    }
                    string car = myMapiContact.Telephones.CarTelephoneNumber;
                    if (!string.IsNullOrEmpty(car))
                    {
                        createdContact.PhoneNumbers[PhoneNumberKey.CarPhone] = car;
                    }
                    string companyp = myMapiContact.Telephones.CompanyMainTelephoneNumber;
                    if (!string.IsNullOrEmpty(companyp))
                    {
                        createdContact.PhoneNumbers[PhoneNumberKey.CompanyMainPhone] = companyp;
                    }
                    string home2 = myMapiContact.Telephones.Home2TelephoneNumber;
                    if (!string.IsNullOrEmpty(home2))
                    {
                        createdContact.PhoneNumbers[PhoneNumberKey.HomePhone2] = home2;
                    }
                    string homep = myMapiContact.Telephones.HomeTelephoneNumber;
                    if (!string.IsNullOrEmpty(homep))
                    {
                        createdContact.PhoneNumbers[PhoneNumberKey.HomePhone] = homep;
                    }
                    string isdn = myMapiContact.Telephones.IsdnNumber;
                    if (!string.IsNullOrEmpty(isdn))
                    {
                        createdContact.PhoneNumbers[PhoneNumberKey.Isdn] = isdn;
                    }
                    string mob = myMapiContact.Telephones.MobileTelephoneNumber;
                    if (!string.IsNullOrEmpty(mob))
                    {
                        createdContact.PhoneNumbers[PhoneNumberKey.MobilePhone] = mob;
                    }
                    string o_phone = myMapiContact.Telephones.OtherTelephoneNumber;
                    if (!string.IsNullOrEmpty(o_phone))
                    {
                        createdContact.PhoneNumbers[PhoneNumberKey.OtherTelephone] = o_phone;
                    }
                    string pager1 = myMapiContact.Telephones.PagerTelephoneNumber;
                    if (!string.IsNullOrEmpty(pager1))
                    {
                        createdContact.PhoneNumbers[PhoneNumberKey.Pager] = pager1;
                    }
                    string p_phone = myMapiContact.Telephones.PrimaryTelephoneNumber;
                    if (!string.IsNullOrEmpty(p_phone))
                    {
                        createdContact.PhoneNumbers[PhoneNumberKey.PrimaryPhone] = p_phone;
                    }
                    string radio = myMapiContact.Telephones.RadioTelephoneNumber;
                    if (!string.IsNullOrEmpty(radio))
                    {
                        createdContact.PhoneNumbers[PhoneNumberKey.RadioPhone] = radio;
                    }
                    string tex = myMapiContact.Telephones.TelexNumber;
                    if (!string.IsNullOrEmpty(tex))
                    {
                        createdContact.PhoneNumbers[PhoneNumberKey.Telex] = tex;
                    }
                    string tty = myMapiContact.Telephones.TtyTddPhoneNumber;
                    if (!string.IsNullOrEmpty(tty))
                    {
                        createdContact.PhoneNumbers[PhoneNumberKey.TtyTddPhone] = tty;
                    }
                    string init = myMapiContact.NameInfo.Initials;
                    if (!string.IsNullOrEmpty(init))
                    {
                        createdContact.Initials = init;
                    }
                    string nick = myMapiContact.NameInfo.Nickname;
                    if (!string.IsNullOrEmpty(nick))
                    {
                        createdContact.NickName = nick;
                    }
                    string body2 = myMapiContact.Body;
                    if (!string.IsNullOrEmpty(body2))
                    {
                        createdContact.Body = body2;
                    }
                }
                catch { }

                try
                {
                    // Save creates the item in the given folder on the server. A throw here is the
                    // only failure counted.
                    createdContact.Save(myFolderID);
                }
                catch (Exception)
                {
                    failedUploads++;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Builds an EWS Appointment from a MapiCalendar: body, file attachments, then start,
        /// subject, location and end. An exception in that block skips the remaining properties,
        /// but the save is still attempted.
        /// </summary>
        private static void SaveAppointment(FolderId inboxFolderId, MapiCalendar message)
        {
            try
            {
                Appointment appointment = new Appointment(exservices);
                try
                {
                    appointment.Body = message.Body;
                    if (message.Attachments.Count > 0)
                    {
                        foreach (MapiAttachment att in message.Attachments)
                        {
                            try
                            {
                                // A failing attachment is dropped on its own; the other
                                // attachments and the appointment continue.
                                appointment.Attachments.AddFileAttachment(att.FileName, att.BinaryData);
                            }
                            catch { }
                        }
                    }
                    // Start and End are taken as they are. An entry whose dates failed to parse
                    // keeps the MapiCalendar defaults, and the server may reject the save; that
                    // failure is counted in failedUploads.
                    appointment.Start = message.StartDate;
                    appointment.Subject = message.Subject;
                    appointment.Location = message.Location;
                    appointment.End = message.EndDate;
                }
                catch { }
                try
                {
                    appointment.Save(inboxFolderId);
                }
                catch (Exception)
                {
                    failedUploads++;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Saves a MapiMessage's text body and subject as an EWS item whose item class is set to
        /// "IPM.Appointment"; a failed save is counted.
        /// </summary>
        private static void SaveNoteMessage(FolderId inboxFolderId, MapiMessage message)
        {
            try
            {
                EmailMessage mailMessage = new EmailMessage(exservices);
                try
                {
                    mailMessage.Body = new MessageBody(Microsoft.Exchange.WebServices.Data.BodyType.Text, message.Body);
                    mailMessage.ItemClass = "IPM.Appointment";
                    mailMessage.Subject = message.Subject;
                }
                catch { }
                try
                {
                    mailMessage.Save(inboxFolderId);
                }
                catch (Exception)
                {
                    failedUploads++;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Converts a MapiMessage to a MapiTask with ToMapiMessageItem and saves it as an EWS Task
        /// through the given service rather than exservices. If the message is not a task, the cast
        /// throws into the outer catch and nothing is counted.
        /// </summary>
        private static void SaveTaskFromMessage(ExchangeService ExchService, FolderId inboxFolderId, MapiMessage message)
        {
            try
            {
                Microsoft.Exchange.WebServices.Data.Task task = new Microsoft.Exchange.WebServices.Data.Task(ExchService);
                MapiTask mapitask = new MapiTask();
                mapitask = (MapiTask)message.ToMapiMessageItem();
                try
                {
                    task.Body = mapitask.Body;
                    if (mapitask.Attachments.Count > 0)
                    {
                        foreach (MapiAttachment att in mapitask.Attachments)
                        {
                            try
                            {
                                task.Attachments.AddFileAttachment(att.FileName, att.BinaryData);
                            }
                            catch { }
                        }
                    }
                    // Start, subject and due date are set after the attachments. Each attachment
                    // failure is caught on its own, so it does not skip them.
                    task.StartDate = mapitask.StartDate;
                    task.Subject = mapitask.Subject;
                    task.DueDate = mapitask.DueDate;
                }
                catch { }
                try
                {
                    task.Save(inboxFolderId);
                }
                catch (Exception)
                {
                    failedUploads++;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Same steps as SaveTaskFromMessage, but it takes a MapiTask directly and uses the shared
        /// exservices.
        /// </summary>
        private static void SaveTask(FolderId inboxFolderId, MapiTask mapitask)
        {
            try
            {
                Microsoft.Exchange.WebServices.Data.Task task = new Microsoft.Exchange.WebServices.Data.Task(exservices);
                try
                {
                    task.Body = mapitask.Body;
                    if (mapitask.Attachments.Count > 0)
                    {
                        foreach (MapiAttachment att in mapitask.Attachments)
                        {
                            try
                            {
                                task.Attachments.AddFileAttachment(att.FileName, att.BinaryData);
                            }
                            catch { }
                        }
                    }
                    task.StartDate = mapitask.StartDate;
                    task.Subject = mapitask.Subject;
                    task.DueDate = mapitask.DueDate;
                }
                catch { }
                try
                {
                    task.Save(inboxFolderId);
                }
                catch (Exception)
                {
                    failedUploads++;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Walks folderPath from the mailbox's message-folder root one segment at a time. It looks
        /// for each segment among the current folder's children by exact display name and creates
        /// it when absent. Every created folder, intermediate ones included, gets the one class
        /// computed here: "Store\Calendar" with "CALENDAR" creates both "Store" and "Calendar" as
        /// IPF.Appointment folders. Returns the last folder reached, or null if binding the root
        /// fails.
        /// </summary>
        private Folder getOrCreateFolderPath(string folderPath, string foldClass)
        {
            try
            {
                // The split is on the backslash, the separator LoadData puts between the store
                // name and the folder path. Empty segments from doubled or leading separators are
                // skipped below.
                string[] folderPaths = folderPath.Split(new char[] { '\\' });

                // Short names are mapped to their folder class; a class passed as "IPF.*" is kept.
                if (foldClass == "APPOINTMENT" || foldClass == "CALENDAR")
                {
                    foldClass = "IPF.Appointment";
                }
                else if (foldClass == "MEMO" || foldClass == "memo")
                {
                    foldClass = "IPF.StickyNote";
                }
                else if (foldClass == "TASK" || foldClass == "task")
                {
                    foldClass = "IPF.Task";
                }
                else if (foldClass == "Journal" || foldClass == "JOURNAL")
                {
                    foldClass = "IPF.Journal";
                }
                else if (foldClass == "CONTACT" || foldClass == "contact")
                {
                    foldClass = "IPF.Contact";
                }
                else if (!foldClass.StartsWith("IPF."))
                {
                    foldClass = "IPF.Note";
                }

                // The root is bound on every call. With exservices null this throws, and the
                // method returns null.
                Folder root = Folder.Bind(exservices, WellKnownFolderName.MsgFolderRoot);
                foreach (string subfolder in folderPaths)
                {
                    if (!string.IsNullOrEmpty(subfolder) && exservices != null)
                    {
                        // A failure on one segment leaves root at that segment's parent and moves
                        // on, so later segments are placed under the last folder that worked.
                        try
                        {
                            // Lists only the direct children of the current folder, in one page of
                            // up to Int32.MaxValue entries.
                            FindFoldersResults subfolders = exservices.FindFolders(root.Id, new FolderView(Int32.MaxValue));
                            bool found = false;
                            foreach (Folder exFolder in subfolders)
                            {
                                // The loop does not stop at a match, so with duplicate display
                                // names the last one listed is used.
                                if (exFolder.DisplayName == subfolder)
                                {
                                    found = true;
                                    root = exFolder;
                                }
                            }
                            if (!found)
                            {
                                if (foldClass == "")
                                {
                                    if (subfolder == "Inbox")
                                        foldClass = "IPF.Note";
                                    else if (subfolder == "Contacts")
                                        foldClass = "IPF.Contact";
                                    else if (subfolder == "Calendar")
                                        foldClass = "IPF.Appointment";
                                    else if (subfolder == "Notes")
                                        foldClass = "IPF.StickyNote";
                                    else if (subfolder == "Journal")
                                        foldClass = "IPF.Journal";
                                    else if (subfolder == "Tasks")
                                        foldClass = "IPF.Task";
                                    else
                                        foldClass = "IPF.Note";
                                }
                                // The new folder is saved under the current folder and becomes the
                                // parent for the next segment.
                                Folder folder = new Folder(exservices);
                                folder.DisplayName = subfolder;
                                folder.FolderClass = foldClass;
                                folder.Save(root.Id);
                                root = folder;
                            }
                        }
                        catch (Exception)
                        { }
                    }
                }
                return root;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Returns getOrCreateFolderPath's result, null included. The Inbox fallback runs only if
        /// an exception escapes that call.
        /// </summary>
        private Folder getOrCreateFolderPath2(string folderPath, string foldClass)
        {
            Folder folderPath2 = null;
            try
            {
                folderPath2 = getOrCreateFolderPath(folderPath, foldClass);

                return folderPath2;
            }
            catch (Exception)
            {
                folderPath2 = Folder.Bind(exservices, WellKnownFolderName.Inbox);
                return folderPath2;
            }
        }
        /// <summary>
        /// Returns true only when MailAddress parses the text and its Address equals the input
        /// exactly. "Name &lt;x@y&gt;" parses, but its Address is "x@y", so it is rejected.
        /// </summary>
        private bool IsValidEmail(string email)
        {
            try
            {
                MailAddress m = new MailAddress(email);
                return (m.Address == email);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns true when migrationDate is before startDate and startDate is before endDate;
        /// endDate is compared only with startDate. With start 10, migration 5 and end 20 (as days)
        /// it returns true; with migration 15 it returns false.
        /// </summary>
        private bool isMigrationPeriodExpired(DateTime startDate, DateTime migrationDate, DateTime endDate)
        {
            return (migrationDate < startDate && startDate < endDate);
        }
        /// <summary>
        /// BackgroundWorker DoWork handler that runs the migration. It locks the UI and resets
        /// failedUploads. Then, for each source, it loads the shared fields the readers use and
        /// exports every folder whose tree node is checked, one at a time. At the end it restores
        /// the controls, relabels the migration button "Close" and reports the failure count. These
        /// loops do not check isCancelled.
        /// </summary>
        public void LoadData(object sender, System.ComponentModel.DoWorkEventArgs doWorkEventArgs)
        {
            if (sourceFileListData != null)
            {
                try
                {
                    // Called from the worker thread, so control changes go through Invoke; the
                    // else branch covers a direct call from the UI thread.
                    if (button1.InvokeRequired)
                    {
                        button1.Invoke((MethodInvoker)delegate
                        {
                            button1.Enabled = false;
                            treeView1.Enabled = false;
                            groupBox1.Enabled = false;
                            groupBox2.Enabled = false;
                            panel1.Visible = true;
                            loadingCircle1.Active = true;
                        });
                    }
                    else
                    {
                        button1.Enabled = false;
                        groupBox1.Enabled = false;
                        groupBox2.Enabled = false;
                        treeView1.Enabled = false;
                        panel1.Visible = true;
                        loadingCircle1.Active = true;
                    }
                    failedUploads = 0;
                    foreach (sourceFileList sfl in sourceFileListData)
                    {
                        // The readers read these fields rather than parameters, so they must be
                        // set before any NSFDataExport call for this source.
                        session1 = sfl.session;
                        database = sfl.database;
                        dxlExporter = sfl.exporter;
                        folderList = sfl.ExportMessageFolderList;
                        DestinationStoreName = sfl.FileName;
                        // A source without an exported folder list is skipped.
                        if (folderList != null)
                        {
                            foreach (FolderList fol in folderList)
                            {
                                // fol.TreeNode is assigned when query builds the tree. An entry
                                // whose path was null or empty never got a node and is skipped.
                                if (fol.TreeNode != null && fol.TreeNode.Checked)
                                {
                                    try
                                    {
                                        if (label17.InvokeRequired)
                                        {
                                            label17.Invoke((MethodInvoker)delegate
                                            {
                                                label16.Text = sfl.FilePath;
                                                label17.Text = "Converting - " + fol.folderpath;
                                            });
                                        }
                                        else
                                        {
                                            label16.Text = sfl.FilePath;
                                            label17.Text = "Converting - " + fol.folderpath;
                                        }

                                        if (!string.IsNullOrEmpty(fol.folderpath))
                                        {
                                            // Strips the source path from the folder path in
                                            // place. With FilePath "C:\m\a.nsf", folderpath
                                            // "C:\m\a.nsf\Inbox" and store name "a", the
                                            // destination becomes "a\\Inbox", and
                                            // getOrCreateFolderPath skips the empty segment. A
                                            // later run over the same list finds the prefix
                                            // already gone.
                                            fol.folderpath = fol.folderpath.Replace(sfl.FilePath, "");
                                        }
                                        // foldername names the Notes view to read; the path only
                                        // decides where the items go.
                                        NSFDataExport(fol.foldername, DestinationStoreName + "\\" + fol.folderpath);
                                    }
                                    catch { }
                                }
                            }
                        }
                    }
                    if (button1.InvokeRequired)
                    {
                        button1.Invoke((MethodInvoker)delegate
                        {
                            button1.Enabled = true;
                            treeView1.Enabled = true;
                            groupBox1.Enabled = true;
                            groupBox2.Enabled = true;
                            progressBar1.Value = 0;
                            button4.Text = "Close";
                            panel1.Visible = false;
                            loadingCircle1.Active = false;
                            label17.Text = "";
                            // The message text is empty when nothing failed, and otherwise reads,
                            // for example, "3 item(s) could not be uploaded.".
                            MessageBox.Show(failedUploads == 0 ? "" : failedUploads + " item(s) could not be uploaded.", pd.pd_title);
                        });
                    }
                    else
                    {
                        button1.Enabled = true;
                        treeView1.Enabled = true;
                        groupBox1.Enabled = true;
                        groupBox2.Enabled = true;
                        progressBar1.Value = 0;
                        button4.Text = "Close";
                        panel1.Visible = false;
                        loadingCircle1.Active = false;
                        label17.Text = "";
                        MessageBox.Show(failedUploads == 0 ? "" : failedUploads + " item(s) could not be uploaded.", pd.pd_title);
                    }
                }
                catch { }
            }
        }
        public void NSFDataExport(string NSFFolder, string destPath)
        {
            if (NSFFolder.ToUpper().IndexOf("CONTACT") != -1)
            {
                outlookFolder = getOrCreateFolderPath2(destPath, "IPF.Contact");
                singleContactFolder(NSFFolder, outlookFolder);
                return;
            }
            if (NSFFolder.IndexOf("Calendar") != -1)
            {
                outlookFolder = getOrCreateFolderPath2(destPath, "IPF.Appointment");
                singleCalendarFolder(NSFFolder, outlookFolder);
                return;
            }
            if (NSFFolder == "addressbook.nsf")
            {
                outlookFolder = getOrCreateFolderPath2(destPath, "IPF.Appointment");
                singleCalendarFolder(NSFFolder, outlookFolder);
                return;
            }
            if (NSFFolder.IndexOf("Appointments") != -1)
            {
                outlookFolder = getOrCreateFolderPath2(destPath, "IPF.Appointment");
                singleCalendarFolder(NSFFolder, outlookFolder);
                return;
            }
            if (NSFFolder.IndexOf("ToDo") != -1)
            {
                outlookFolder = getOrCreateFolderPath2(destPath, "IPF.Task");
                singleTaskFolder(NSFFolder, outlookFolder);
                return;
            }
            outlookFolder = getOrCreateFolderPath2(destPath, "IPF.Note");
            BinaryExport(NSFFolder, outlookFolder);
        }
        /// <summary>
        /// Migrates the Notes view NSFFolder as tasks. For each entry it walks every item of the
        /// document and keeps Subject, StartDateTime, DueDateTime and Body as text. It then builds
        /// a MapiTask with any file attachments and saves it through SaveTask.
        /// </summary>
        private void singleTaskFolder(string NSFFolder, Folder outlookFolder)
        {
            try
            {
                if (database != null)
                {
                    int totalcountitems = 0;
                    NotesView notesViewCollection = database.GetView(NSFFolder);
                    NotesViewEntryCollection collection = notesViewCollection.AllEntries;
                    string sDate = "";
                    string eDate = "";
                    string subject = "";
                    string AttachList = "";
                    string body = "";
                    // Capped at 30 entries whenever SoftwareAs is not "Office365", a different
                    // test from the contact and mail readers.
                    if (SoftwareAs != "Office365")
                    {
                        if (collection.Count > 30)
                        {
                            totalcountitems = 30;
                        }
                        else
                        {
                            totalcountitems = collection.Count;
                        }
                    }
                    else
                    {
                        totalcountitems = collection.Count;
                    }
                    if (progressBar1.InvokeRequired)
                        progressBar1.Invoke((MethodInvoker)delegate
                        {
                            progressBar1.Maximum = totalcountitems;
                        });
                    else
                        progressBar1.Maximum = totalcountitems;

                    for (int rowCount = 1; rowCount <= totalcountitems; rowCount++)
                    {
                        // These locals live outside the loop, so they are cleared for each row.
                        // Otherwise a document without a Subject would reuse the previous row's
                        // subject.
                        AttachList = "";
                        sDate = eDate = subject = body = "";
                        // This read has no per-row try. An exception here ends the loop, and with
                        // it the rest of the folder, through the outer catch.
                        NotesViewEntry viewEntry = collection.GetNthEntry(rowCount);
                        NotesDocument doc = viewEntry.Document;
                        object items = doc.Items;
                        Array itemArray = (Array)items;
                        // Items are scanned in document order; if a name occurs twice, the later
                        // value wins.
                        for (int i = 0; i < itemArray.Length; i++)
                        {
                            NotesItem nItem = (NotesItem)itemArray.GetValue(i);

                            if (nItem.Name == "To")
                            { string to = nItem.Text; }

                            if (nItem.Name == "Location")
                            { string location = nItem.Text; }

                            if (nItem.Name == "Subject")
                            {
                                subject = nItem.Text;
                            }

                            if (nItem.Name == "StartDateTime")
                            {
                                sDate = nItem.Text;
                            }

                            if (nItem.Name == "DueDateTime")
                            {
                                eDate = nItem.Text;
                            }

                            if (nItem.Name == "Categories")
                            { string categories = nItem.Text; }

                            if (nItem.Name == "Priority")
                            { string priority = nItem.Text; }

                            if (nItem.Name == "Body")
                            { body = nItem.Text; }
                        }

                        MapiTask mapiTask = new MapiTask();
                        if (mapiTask != null)
                        {
                            try
                            {
                                mapiTask.Subject = subject;
                                mapiTask.Body = body;
                                try
                                {
                                    // A date that fails to parse is left at the MapiTask default,
                                    // and the task is still saved.
                                    if (sDate != "")
                                    {
                                        mapiTask.StartDate = DateTime.Parse(sDate);
                                    }
                                }
                                catch { }
                                try
                                {
                                    if (eDate != "")
                                    {
                                        mapiTask.DueDate = DateTime.Parse(eDate);
                                    }
                                }
                                catch { }
                                if (doc.HasEmbedded)
                                {
                                    object[] items2 = (object[])doc.Items;
                                    foreach (NotesItem item in items2)
                                    {
                                        if (item.Name.Equals("$FILE"))
                                        {
                                            object[] files = (object[])item.Values;
                                            AttachList = AttachList + files[0].ToString() + ",";
                                            string temp = tempPath + rowCount.ToString();
                                            Directory.CreateDirectory(temp);
                                            String filePath = temp + "\\" + Path.GetFileName(files[0].ToString());
                                            NotesEmbeddedObject obj = doc.GetAttachment(files[0].ToString());
                                            obj.ExtractFile(filePath);
                                            try
                                            {
                                                mapiTask.Attachments.Add(filePath, File.ReadAllBytes(filePath));
                                            }
                                            catch { }
                                        }
                                    }
                                }
                                // An exception while building attachments or saving is caught
                                // below, and the progress update still runs.
                                SaveTask(outlookFolder.Id, mapiTask);
                            }
                            catch { }
                        }
                        // Shows the row number with the subject so the user can tell which task is
                        // being converted.
                        if (progressBar1.InvokeRequired)
                            progressBar1.Invoke((MethodInvoker)delegate
                            {
                                progressBar1.Value = rowCount;
                                label17.Text = "Converting - " + rowCount + " : " + subject;
                            });
                        else
                        {
                            progressBar1.Value = rowCount;
                            label17.Text = "Converting - " + rowCount + " : " + subject;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Migrates the Notes view NSFFolder as appointments. It reads Body, Location, Subject,
        /// StartDateTime and EndDateTime by name, builds a MapiCalendar with file attachments, and
        /// saves it through SaveAppointment.
        /// </summary>
        private void singleCalendarFolder(string NSFFolder, Folder outlookFolder)
        {
            try
            {
                if (database != null)
                {
                    int totalcountitems = 0;
                    NotesView notesViewCollection = database.GetView(NSFFolder);
                    NotesViewEntryCollection collection = notesViewCollection.AllEntries;
                    string sDate = "";
                    string eDate = "";
                    string subject = "";
                    string location = "";
                    string AttachList = "";
                    string body = "";
                    // Same cap rule as the task reader: 30 entries unless SoftwareAs is
                    // "Office365".
                    if (SoftwareAs != "Office365")
                    {
                        if (collection.Count > 30)
                        {
                            totalcountitems = 30;
                        }
                        else
                        {
                            totalcountitems = collection.Count;
                        }
                    }
                    else
                    {
                        totalcountitems = collection.Count;
                    }
                    if (progressBar1.InvokeRequired)
                        progressBar1.Invoke((MethodInvoker)delegate
                        {
                            progressBar1.Maximum = totalcountitems;
                        });
                    else
                        progressBar1.Maximum = totalcountitems;

                    for (int rowCount = 1; rowCount <= totalcountitems; rowCount++)
                    {
                        AttachList = "";
                        NotesViewEntry viewEntry = collection.GetNthEntry(rowCount);
                        NotesDocument doc = viewEntry.Document;
                        // These reads sit outside any per-row try, so a failure ends the folder
                        // through the outer catch.
                        body = GanGetDisplayFieldText(doc.GetItemValue("Body"));
                        GanGetDisplayFieldText(doc.GetItemValue("To"));
                        location = GanGetDisplayFieldText(doc.GetItemValue("Location"));
                        subject = GanGetDisplayFieldText(doc.GetItemValue("Subject"));
                        sDate = GanGetDisplayFieldText(doc.GetItemValue("StartDateTime"));
                        eDate = GanGetDisplayFieldText(doc.GetItemValue("EndDateTime"));
                        GanGetDisplayFieldText(doc.GetItemValue("Categories"));
                        GanGetDisplayFieldText(doc.GetItemValue("Priority"));
                        MapiCalendar calendar = new MapiCalendar();
                        try
                        {
                            calendar.Subject = subject;
                            calendar.Location = location;
                            calendar.Body = body;
                            try
                            {
                                // Unparsable dates keep the MapiCalendar defaults, and the
                                // calendar entry is still handed to SaveAppointment.
                                if (sDate != "")
                                {
                                    calendar.StartDate = DateTime.Parse(sDate);
                                }
                            }
                            catch { }
                            try
                            {
                                if (eDate != "")
                                {
                                    calendar.EndDate = DateTime.Parse(eDate);
                                }
                            }
                            catch { }
                            if (doc.HasEmbedded)
                            {
                                object[] items2 = (object[])doc.Items;
                                foreach (NotesItem item in items2)
                                {
                                    if (item.Name.Equals("$FILE"))
                                    {
                                        object[] files = (object[])item.Values;
                                        AttachList = AttachList + files[0].ToString() + ",";
                                        string temp = tempPath + rowCount.ToString();
                                        Directory.CreateDirectory(temp);
                                        String filePath = temp + "\\" + Path.GetFileName(files[0].ToString());
                                        NotesEmbeddedObject obj = doc.GetAttachment(files[0].ToString());
                                        obj.ExtractFile(filePath);
                                        try
                                        {
                                            calendar.Attachments.Add(filePath, File.ReadAllBytes(filePath));
                                        }
                                        catch { }
                                    }
                                }
                            }
                            SaveAppointment(outlookFolder.Id, calendar);
                        }
                        catch { }
                        if (progressBar1.InvokeRequired)
                            progressBar1.Invoke((MethodInvoker)delegate
                            {
                                progressBar1.Value = rowCount;
                                label17.Text = "Converting - " + rowCount;
                            });
                        else
                        {
                            progressBar1.Value = rowCount;
                            label17.Text = "Converting - " + rowCount;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Gets a document's Body as text through DXL. It copies Body into a new document in the
        /// current database, exports that document, parses the DXL lines with DXLConverter, deletes
        /// the copy, and returns the value of the first "Body" entry. Returns an empty string when
        /// the exporter or database is null, when no entry matches, or on any error.
        /// </summary>
        public string extactDXLBody(NotesDocument doc)
        {
            string dxlBody = "";
            try
            {
                if (this.dxlExporter != null && database != null)
                {
                    NotesDocument clonedDoc = database.CreateDocument();
                    clonedDoc.CopyItem(doc.GetFirstItem("Body"), "Body");
                    string dxlData = this.dxlExporter.Export(clonedDoc);
                    // Every occurrence of a fixed literal is removed from the DXL text before
                    // parsing.
                    dxlData = dxlData.Replace("a699750174df905185257a88006e3c80/$3test.ntf/LiveLink_SampleUser/LiveLink_SampleUser/LiveLink_SampleUser/LiveLink_Sampl", "");
                    // Splitting on '\n' alone leaves any '\r' at line ends for the parser to
                    // handle.
                    string[] arrLine = dxlData.Split(new char[] { '\n' });
                    DXLConverter parser = new DXLConverter();
                    dxlfiledataobject dxlobj = parser.dxltoobjectconverter(arrLine);
                    try
                    {
                        // Remove(true) deletes the copy. A failure here is ignored, and the body
                        // is still returned.
                        clonedDoc.Remove(true);
                    }
                    catch
                    {
                    }
                    if (dxlobj != null && dxlobj.dxldata != null)
                    {
                        foreach (NodeDataValue dxlattrs in dxlobj.dxldata)
                        {
                            if (dxlattrs.Key == "Body")
                            {
                                dxlBody = dxlattrs.Value;
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return dxlBody;
        }
        /// <summary>
        /// Migrates the Notes view NSFFolder as mail. For each entry it assembles a plain and an
        /// HTML body from the document's Body, reads the addressing and date items, and extracts
        /// attachments. It then writes an EML file with createEmlFile and uploads it with
        /// singleMailUpload. The plain body is used when non-empty, otherwise the HTML one.
        /// </summary>
        private void BinaryExport(string NSFFolder, Folder outlookFolder)
        {
            string ContentType = "plain";
            int rowCount = 0;
            try
            {
                if (database != null)
                {
                    NotesView notesView = database.GetView(NSFFolder);
                    List<AttachmentList> attaches = new List<AttachmentList>();
                    NotesViewEntryCollection notesViewCollection = notesView.AllEntries;
                    // The bar's maximum is at least 100: with 40 entries the bar ends at 40 of
                    // 100, and with 250 entries at 250 of 250.
                    if (treeView1.InvokeRequired)
                        treeView1.Invoke((MethodInvoker)delegate
                        {
                            if (notesViewCollection.Count > 100)
                                progressBar1.Maximum = notesViewCollection.Count;
                            else
                                progressBar1.Maximum = 100;
                        });
                    else
                    {
                        if (notesViewCollection.Count > 100)
                            progressBar1.Maximum = notesViewCollection.Count;
                        else
                            progressBar1.Maximum = 100;
                    }
                    // At most 30 entries are read only when SoftwareAs is "Outlook".
                    if (SoftwareAs == "Outlook")
                    {
                        if (notesViewCollection.Count > 30)
                        {
                            rowCount = 30;
                        }
                        else
                        {
                            rowCount = notesViewCollection.Count;
                        }
                    }
                    else
                    {
                        rowCount = notesViewCollection.Count;
                    }
                    for (int i = 1; i <= rowCount; i++)
                    {
                        // Checked once per message, so a cancel takes effect only after the
                        // current message's upload.
                        if (isCancelled)
                            break;
                        // The body variables are reset for each message, so a failed read leaves
                        // them empty rather than holding the previous message's text.
                        string body_text = "";
                        string bodyPart = "";
                        string htmlStringText = "";
                        string body_html = "";
                        try
                        {
                            NotesViewEntry myViewEntry = notesViewCollection.GetNthEntry(i);
                            if (myViewEntry != null)
                            {
                                NotesDocument viewDoc = myViewEntry.Document;
                                NotesItem bodyItem = viewDoc.GetFirstItem("Body");
                                string bodyContents = "";
                                if (bodyItem != null)
                                {
                                    // A null MIME entity means Body is not stored as MIME; the
                                    // else branch further down handles that case.
                                    NotesMIMEEntity MIMEentity = bodyItem.GetMIMEEntity();
                                    if (MIMEentity != null)
                                    {
                                        // Only the top-level type is compared here; the subtype of
                                        // each part is tested separately below.
                                        if (MIMEentity.ContentType.ToLower().ToString() == "multipart")
                                        {
                                            NotesMIMEEntity myNextEntity;
                                            // Walks the MIME tree: first child, else next sibling,
                                            // else the parent's next sibling. It climbs only one
                                            // level. For mixed[alternative[plain, html],
                                            // attachment] the order is alternative, plain, html,
                                            // attachment, and then the walk ends.
                                            for (NotesMIMEEntity myChildEntity = MIMEentity.GetFirstChildEntity(); myChildEntity != null; myChildEntity = myNextEntity)
                                            {
                                                if (myChildEntity.Encoding.ToString() == "base64")
                                                {
                                                    if (myChildEntity.ContentSubType.ToLower().ToString() == "plain")
                                                    {
                                                        bodyPart = myChildEntity.ContentAsText;
                                                        // Base64 text is decoded as UTF-8. Invalid base64
                                                        // throws, and the row's catch leaves both bodies
                                                        // empty; headers are still read and the message is
                                                        // still uploaded.
                                                        bodyPart = GanGetTextFromBase64(bodyPart);
                                                        // Replacing the header with a marker, then removing
                                                        // the marker together with a newline, removes the
                                                        // header and its line break together. "Content-Type:
                                                        // text/plain; charset=ISO-8859-1", a newline and
                                                        // "Hi" become "Hi".
                                                        bodyPart = bodyPart.Replace("Content-Type: text/plain; charset=ISO-8859-1", "#CT#");
                                                        bodyPart = bodyPart.Replace("#CT#" + Environment.NewLine, "");
                                                        // Plain parts are concatenated in walk order; HTML
                                                        // parts collect separately in htmlStringText.
                                                        bodyContents = bodyContents + bodyPart;
                                                    }
                                                    else if (myChildEntity.ContentSubType.ToLower().ToString() == "html")
                                                    {
                                                        bodyPart = myChildEntity.ContentAsText;
                                                        htmlStringText = htmlStringText + GanGetTextFromBase64(bodyPart);
                                                    }
                                                }
                                                else if (myChildEntity.ContentSubType.ToLower().ToString() == "plain")
                                                {
                                                    bodyPart = myChildEntity.ContentAsText;
                                                    bodyPart = bodyPart.Replace("Content-Type: text/plain; charset=ISO-8859-1", "#CT#");
                                                    bodyPart = bodyPart.Replace("#CT#" + Environment.NewLine, "");
                                                    bodyContents = bodyContents + bodyPart;
                                                }
                                                else if (myChildEntity.ContentSubType.ToLower().ToString() == "html")
                                                {
                                                    htmlStringText = htmlStringText + myChildEntity.ContentAsText;
                                                }
                                                myNextEntity = myChildEntity.GetFirstChildEntity();
                                                if (myNextEntity == null)
                                                {
                                                    myNextEntity = myChildEntity.GetNextSibling();
                                                    if (myNextEntity == null)
                                                    {
                                                        myNextEntity = myChildEntity.GetParentEntity();
                                                        if (myNextEntity != null)
                                                        {
                                                            myNextEntity = myNextEntity.GetNextSibling();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (MIMEentity.Encoding.ToString() == "base64")
                                            {
                                                try
                                                {
                                                    if (MIMEentity.ContentSubType.ToLower().ToString() == "plain")
                                                    {
                                                        bodyPart = MIMEentity.ContentAsText;
                                                        bodyPart = GanGetTextFromBase64(bodyPart);
                                                        bodyPart = bodyPart.Replace("Content-Type: text/plain; charset=ISO-8859-1", "#CT#");
                                                        bodyPart = bodyPart.Replace("#CT#\r\n", "");
                                                        bodyContents = bodyContents + bodyPart;
                                                    }
                                                    else if (MIMEentity.ContentSubType.ToLower().ToString() == "html")
                                                    {
                                                        bodyPart = MIMEentity.ContentAsText;
                                                        htmlStringText = htmlStringText + GanGetTextFromBase64(bodyPart);
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                }
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    if (MIMEentity.ContentSubType.ToLower().ToString() == "plain")
                                                    {
                                                        // A single non-multipart plain entity replaces
                                                        // bodyContents rather than appending to it.
                                                        bodyContents = MIMEentity.ContentAsText;
                                                    }
                                                    else if (MIMEentity.ContentSubType.ToLower().ToString() == "html")
                                                    {
                                                        htmlStringText = htmlStringText + MIMEentity.ContentAsText;
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                }
                                            }
                                            // bodyItem.Text is used only when bodyContents has
                                            // become null.
                                            if (bodyContents == null)
                                            {
                                                bodyContents = bodyItem.Text;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // For a non-MIME body, the DXL route yields plain
                                            // text; otherwise the Values text becomes the HTML
                                            // candidate.
                                            if (extactBodyByDXL)
                                            {
                                                bodyContents = extactDXLBody(viewDoc);
                                            }
                                            else
                                            {
                                                htmlStringText = bodyItem.Values.ToString();
                                            }
                                        }
                                        catch { }
                                    }
                                    body_text = bodyContents;
                                    body_html = htmlStringText;
                                }
                            }
                            myViewEntry = null;
                        }
                        catch (Exception)
                        {
                        }
                        // The entry is fetched again for the header fields, inside a separate try,
                        // so a failed body read does not lose the subject, addresses or
                        // attachments.
                        NotesViewEntry temp = notesViewCollection.GetNthEntry(i);
                        String subject = "";
                        String from = "";
                        String to = "";
                        String cc = "";
                        String bcc = "";
                        String receviveDate = "";
                        object receivedHeaders = null;
                        String AttachList = "";
                        if (temp != null)
                        {
                            try
                            {
                                NotesDocument tempdoc = temp.Document;
                                // GanGetDisplayFieldText keeps only the first value, so only the
                                // first entry of a multi-valued SendTo, CopyTo or BlindCopyTo item
                                // is used.
                                subject = GanGetDisplayFieldText(tempdoc.GetItemValue("Subject"));
                                to = GanGetDisplayFieldText(tempdoc.GetItemValue("SendTo"));
                                cc = GanGetDisplayFieldText(tempdoc.GetItemValue("CopyTo"));
                                bcc = GanGetDisplayFieldText(tempdoc.GetItemValue("BlindCopyTo"));
                                from = GanGetDisplayFieldText(tempdoc.GetItemValue("From"));
                                receviveDate = GanGetDisplayFieldText(tempdoc.GetItemValue("PostedDate"));
                                // The Received header texts, which createEmlFile adds one by one
                                // as Received headers.
                                receivedHeaders = tempdoc.GetReceivedItemText();

                                try
                                {
                                    // When From contains "<", the text is cut at the first ">":
                                    // "Name <addr> x" becomes "Name <addr". createEmlFile then
                                    // splits it at " <" into the name "Name" and the address
                                    // "addr".
                                    if (from.Contains("<"))
                                    {
                                        Regex regexObj = new Regex(@"(.*)");
                                        Match matchResults = regexObj.Match(from);
                                        from = matchResults.Groups[1].ToString();
                                        if (from.Contains(">"))
                                        {
                                            string[] mail = Regex.Split(from, ">");
                                            from = mail[0];
                                        }
                                    }
                                }
                                catch { }
                                // When PostedDate is missing or empty, DeliveredDate is used
                                // instead.
                                if (receviveDate == "" || receviveDate == null)
                                {
                                    receviveDate = GanGetDisplayFieldText(tempdoc.GetItemValue("DeliveredDate"));
                                }
                                AttachList = "";
                                // The attachment list is rebuilt for each row, so files from
                                // earlier messages are not attached again.
                                attaches = new List<AttachmentList>();
                                if (tempdoc.HasEmbedded)
                                {
                                    object[] items2 = (object[])tempdoc.Items;
                                    foreach (NotesItem item in items2)
                                    {
                                        if (item.Name.Equals("$FILE"))
                                        {
                                            object[] files = (object[])item.Values;
                                            AttachList = AttachList + files[0].ToString() + ",";
                                            string attachmentName = files[0].ToString();
                                            // Same layout as the other readers: tempPath plus the
                                            // row number, then the file name.
                                            string temp1 = tempPath + i.ToString();
                                            Directory.CreateDirectory(temp1);
                                            String filePath = temp1 + "\\" + Path.GetFileName(files[0].ToString());
                                            AttachmentList attachment = new AttachmentList();
                                            attachment.fileName = attachmentName;
                                            attachment.filepath = filePath;
                                            attaches.Add(attachment);
                                            NotesEmbeddedObject obj = tempdoc.GetAttachment(files[0].ToString());
                                            obj.ExtractFile(filePath);
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        temp = null;
                        // Plain text is used when present, and its leftover MIME header lines are
                        // stripped. Only when it is empty does the HTML body go out, typed as
                        // HTML.
                        if (!string.IsNullOrEmpty(body_text))
                        {
                            ContentType = "plain";
                            // Replacements run in order, so the bare "Content-Type: text/plain"
                            // removal comes after the longer patterns that start with it.
                            body_text = body_text.Replace("Content-Type: text/plain; charset=us-ascii", "");
                            body_text = body_text.Replace("Content-Type: text/plain; charset=ISO-8859-1", "");
                            body_text = body_text.Replace("Content-Type: text/plain; charset=windows-1252;", "");
                            body_text = body_text.Replace("Content-Type: text/plain; charset=gb2312", "");
                            body_text = body_text.Replace("Content-Type: text/plain; charset=UTF-8", "");
                            body_text = body_text.Replace("Content-Type: text/plain", "");
                            body_text = body_text.Replace("Content-Type: text/html; charset=iso-8859-1", "");
                            body_text = body_text.Replace("Content-Type: text/html; charset=utf-8", "");
                            // A run of four CRLF pairs collapses to one; runs of two or three are
                            // kept.
                            body_text = body_text.Replace("\r\n\r\n\r\n\r\n", "\r\n");
                            body_text = body_text.Replace("Content-Transfer-Encoding: 7bit", "");
                            body_text = body_text.Replace("Content-Transfer-Encoding: 8bit", "");
                            body_text = body_text.Replace("Content-Transfer-Encoding: quoted-printable", "");
                            body_text = body_text.Replace("Content-Type: text/html; charset=ISO-8859-1", "");
                            body_text = body_text.Replace("Content-Type: multipart/alternative", "");
                            body_text = body_text.Replace("Content-Type: text/html", "");
                        }
                        else
                        {
                            ContentType = "HTML";
                            body_text = body_html;
                        }
                        try
                        {
                            // Every message reuses the same scratch file, which createEmlFile
                            // rewrites for each row.
                            string pathSource = tempPath + "mig.txt";
                            createEmlFile(pathSource, "", body_text, ContentType, attaches, from, to, cc, bcc, receviveDate, subject, receivedHeaders);
                            // File.Delete does not throw for a missing file, so this delete does
                            // not fail when the upload has already removed the file.
                            singleMailUpload(outlookFolder.Id, pathSource);
                            File.Delete(pathSource);
                        }
                        catch { }
                        if (treeView1.InvokeRequired)
                            treeView1.Invoke((MethodInvoker)delegate
                            {
                                label17.Text = "Converting - " + subject;
                                progressBar1.Value = i;
                            });
                        else
                        {
                            label17.Text = "Converting - " + subject;
                            progressBar1.Value = i;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Decodes base64 and reads the bytes as UTF-8; invalid input throws FormatException to the
        /// caller.
        /// </summary>
        private string GanGetTextFromBase64(string text)
        {
            byte[] b = Convert.FromBase64String(text);
            return System.Text.Encoding.UTF8.GetString(b);
        }
        /// <summary>
        /// Returns the first value of a Notes item value array as a string, or "" for null. An
        /// empty array or a non-array argument throws to the caller.
        /// </summary>
        private static string GanGetDisplayFieldText(object item)
        {
            if (item == null)
            {
                return "";
            }
            return ((object[])item)[0].ToString();
        }
        /// <summary>
        /// Converts every value of an item value array to a string. Returns null, not an empty
        /// list, for null input, so a caller's foreach over the result then throws.
        /// </summary>
        private List<string> GetMultiValues(object item)
        {
            List<String> TempArrayList = new List<string>();

            if (item == null)
            {
                return null;
            }
            object[] itemAry = (object[])item;
            foreach (object obj_Tmp in itemAry)
            {
                TempArrayList.Add(obj_Tmp.ToString());
            }
            return TempArrayList;
        }
        /// <summary>
        /// Writes an EML file at Dirpath with LumiSoft's Mime. To, From, Cc and Bcc are parsed from
        /// Notes address text, followed by Date, Subject and the Received headers. The body is
        /// multipart/mixed, holding the attachments and then one plain or HTML text part. Any error
        /// is swallowed and Dirpath is returned either way, so the return value does not show
        /// whether a file was written.
        /// </summary>
        private string createEmlFile(string Dirpath, string htmlString, string body, string type, List<AttachmentList> lstAttachList, string from, string to, string cc, string bcc, string date, string subject, object receivedHeaders)
        {
            string fileName = "";
            try
            {
                Mime MailMessage1 = new Mime();
                MimeEntity myMainPart = MailMessage1.MainEntity;
                myMainPart.To = new AddressList();
                to.Trim();
                string[] toList;
                if (to != "")
                {
                    try
                    {
                        // Splits on a semicolon followed by whitespace: "A <x>; B <y>" gives two
                        // entries, but "A;B" stays one.
                        toList = Regex.Split(to, ";\\s+");
                        foreach (string address in toList)
                        {
                            if (address != "")
                            {
                                string[] nameAndAddress;
                                // Splits the name from the address at " <": "Name <addr>" gives
                                // "Name" and "addr>", and the ">" is then removed. Text without "
                                // <" is added as a bare address.
                                nameAndAddress = Regex.Split(address, " <");
                                int split = 0;
                                string ToName = "", ToAddress = "";
                                split = nameAndAddress.Length;
                                if (split == 1)
                                {
                                    myMainPart.To.Add(new MailboxAddress(address));
                                }
                                else
                                {
                                    if (split > 1)
                                    {
                                        ToName = nameAndAddress[0];
                                        ToAddress = nameAndAddress[1];
                                        ToAddress = ToAddress.Replace(">", "");
                                    }
                                    // When the name and the address are the same text, only the
                                    // single-argument address form is used.
                                    if (ToName == ToAddress)
                                    {
                                        myMainPart.To.Add(new MailboxAddress(ToName));
                                    }
                                    else
                                    {
                                        myMainPart.To.Add(new MailboxAddress(ToName, ToAddress));
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
                String[] fromList;
                if (from != "")
                {
                    try
                    {
                        // From, Cc and Bcc repeat the To parsing, each in its own try, so one bad
                        // list does not block the others.
                        myMainPart.From = new AddressList();
                        from.Trim();
                        fromList = Regex.Split(from, ";\\s+");
                        foreach (string address in fromList)
                        {
                            if (address != "")
                            {
                                string[] nameAndAddress;
                                nameAndAddress = Regex.Split(address, " <");
                                int split = 0;
                                split = nameAndAddress.Length;
                                if (split == 1)
                                {
                                    myMainPart.From.Add(new MailboxAddress(address));
                                }
                                else
                                {
                                    string FromName = "", FromAddress = "";
                                    if (split > 1)
                                    {
                                        FromName = nameAndAddress[0];
                                        FromAddress = nameAndAddress[1];
                                        FromAddress = FromAddress.Replace(">", "");
                                    }

                                    if (FromName == FromAddress)
                                    {
                                        myMainPart.From.Add(new MailboxAddress(FromName));
                                    }
                                    else
                                    {
                                        myMainPart.From.Add(new MailboxAddress(FromName, FromAddress));
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }

                if (cc != "")
                {
                    try
                    {
                        myMainPart.Cc = new AddressList();
                        cc.Trim();
                        String[] ccList;
                        ccList = Regex.Split(cc, ";\\s+");
                        foreach (string address in ccList)
                        {
                            if (address != "")
                            {
                                String[] nameAndAddress;
                                nameAndAddress = Regex.Split(address, " <");
                                int split = 0;
                                split = nameAndAddress.Length;
                                if (split == 1)
                                {
                                    myMainPart.Cc.Add(new MailboxAddress(address));
                                }
                                else
                                {
                                    String CcName = "", CcAddress = "";
                                    if (split > 1)
                                    {
                                        CcName = nameAndAddress[0];
                                        CcAddress = nameAndAddress[1];

                                        CcAddress = CcAddress.Replace(">", "");
                                    }

                                    if (CcName == CcAddress)
                                    {
                                        myMainPart.Cc.Add(new MailboxAddress(CcName));
                                    }
                                    else
                                    {
                                        myMainPart.Cc.Add(new MailboxAddress(CcName, CcAddress));
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
                if (bcc != "")
                {
                    try
                    {
                        myMainPart.Bcc = new AddressList();
                        bcc.Trim();
                        String[] bccList;
                        bccList = Regex.Split(bcc, ";\\s+");
                        foreach (string address in bccList)
                        {
                            if (address != "")
                            {
                                String[] nameAndAddress;
                                nameAndAddress = Regex.Split(address, " <");
                                int split = 0;
                                split = nameAndAddress.Length;
                                if (split == 1)
                                {
                                    myMainPart.Bcc.Add(new MailboxAddress(address));
                                }
                                else
                                {
                                    String BccName = "", BccAddress = "";
                                    if (split > 1)
                                    {
                                        BccName = nameAndAddress[0];
                                        BccAddress = nameAndAddress[1];

                                        BccAddress = BccAddress.Replace(">", "");
                                    }

                                    if (BccName == BccAddress)
                                    {
                                        myMainPart.Bcc.Add(new MailboxAddress(BccName));
                                    }
                                    else
                                    {
                                        myMainPart.Bcc.Add(new MailboxAddress(BccName, BccAddress));
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
                if (date != null && date != "")
                {
                    try
                    {
                        // Parsed with the current culture; on failure the message has no Date.
                        myMainPart.Date = DateTime.Parse(date);
                    }
                    catch { }
                }
                if (subject != null)
                {
                    myMainPart.Subject = subject;
                }
                try
                {
                    // GetMultiValues returns null for a null item; the foreach then throws into
                    // this catch, and no Received headers are added.
                    List<string> headers = GetMultiValues(receivedHeaders);
                    foreach (String received in headers)
                    {
                        myMainPart.Header.Add("Received", received);
                    }
                }
                catch { }
                try
                {
                    // The top part is multipart/mixed even without attachments. Attachments are
                    // added first, so the text body is the last child.
                    myMainPart.ContentType = MediaType_enum.Multipart_mixed;
                    if (lstAttachList.Count != 0)
                    {
                        foreach (AttachmentList item in lstAttachList)
                        {
                            // One try covers the whole loop, so a missing file stops the remaining
                            // attachments but not the body.
                            if (item != null)
                            {
                                fileName = Path.GetFileName(item.filepath);
                                MimeEntity attachmentEntity = myMainPart.ChildEntities.Add();
                                attachmentEntity.ContentType = MediaType_enum.Application_octet_stream;
                                attachmentEntity.ContentDisposition = ContentDisposition_enum.Attachment;
                                attachmentEntity.ContentTransferEncoding = ContentTransferEncoding_enum.Base64;
                                // Only the file name, without its directory, goes into the
                                // attachment's disposition.
                                attachmentEntity.ContentDisposition_FileName = fileName;
                                attachmentEntity.DataFromFile(item.filepath);
                            }
                        }
                    }
                }
                catch { }
                try
                {
                    MimeEntity EntityBody = myMainPart.ChildEntities.Add();
                    // Only "plain" and "HTML" fill the body part; any other type value leaves it
                    // empty.
                    if (type == "plain")
                    {
                        EntityBody.ContentType = MediaType_enum.Text_plain;
                        EntityBody.ContentTransferEncoding = ContentTransferEncoding_enum.QuotedPrintable;
                        EntityBody.ContentDisposition = ContentDisposition_enum.Inline;
                        EntityBody.DataText = body;
                    }
                    else if (type == "HTML")
                    {
                        EntityBody.ContentType = MediaType_enum.Text_html;
                        EntityBody.ContentTransferEncoding = ContentTransferEncoding_enum.QuotedPrintable;
                        EntityBody.ContentDisposition = ContentDisposition_enum.Inline;
                        EntityBody.DataText = body;
                    }
                }
                catch { }
                MailMessage1.ToFile(Dirpath);
            }
            catch
            {
            }
            return Dirpath;
        }
        /// <summary>
        /// Cascades a check change to all descendants; parents are not updated when a child
        /// changes. SetCheckedChildNodes sets Checked on each child, so this handler fires again
        /// for each of them.
        /// </summary>
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Checked)
            {
                SetCheckedChildNodes(e.Node, true);
                return;
            }
            SetCheckedChildNodes(e.Node, false);
        }
        /// <summary>
        /// Migration-box button: marks the run cancelled for BinaryExport's loop and closes the
        /// form. LoadData relabels it "Close" when a run finishes.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            isCancelled = true;
            Close();
        }
        /// <summary>
        /// Runs when radioButton2 is checked or unchecked; when checked, it enables the server and
        /// version controls. It never changes funcPath, which radioButton1_CheckedChanged and
        /// button2_Click set.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton2.Checked)
            {
                label1.Enabled = true;
                domain_txt.Enabled = true;
                label6.Enabled = true;
                cboVersion.Enabled = true;
                return;
            }
            label1.Enabled = true;
            domain_txt.Enabled = true;
            label6.Enabled = false;
            cboVersion.Enabled = false;
        }
        #endregion
    }
}
