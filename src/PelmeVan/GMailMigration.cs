/*
 * Copies mail from Notes databases into folders of an IMAP account, Gmail by default, through a
 * Windows Forms dialog. Load builds a checkable tree from each source's folder list and ties each
 * FolderList to its node. Login connects on a separate thread while the UI thread polls for the
 * result. Start Migration runs LoadData on a BackgroundWorker: it walks the checked folders,
 * NSFDataExport finds or creates the IMAP folder and selects it, and ExportDatatoPST writes each
 * view document as a MIME file and appends it there. These steps share imapClient, database,
 * exporter, currentFolderInfo and the status flags through fields, so login must come before
 * migration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Domino;
using System.IO;
using System.Net.Mail;
using System.Threading;
using Aspose.Email.Clients.Imap;
using Aspose.Email.Clients;
using MRG.Controls.UI;
using LumiSoft.Net.Mime;
using NsfConverter;
namespace PelmeVan
{
    public class GMailMigration : Form
    {
        /// <summary>
        /// Designer container that owns imageList1; Dispose releases it along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Password box: btnLogin_Click requires it to be non-empty and passes its text to
        /// CheckLogin as the password.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox txtUserId;
        private System.Windows.Forms.Label lblWeb_Migration;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lblStatus1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Sets stopMigration and closes the form; LoadData resets its caption to "Close" after
        /// each run.
        /// </summary>
        private System.Windows.Forms.Button btnStopMigration;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        /// <summary>
        /// Mail server host name, prefilled with the Gmail IMAP host. GetFolderObject later
        /// compares the stored copy against the Gmail host names to choose the folder separator.
        /// </summary>
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// LoginCheck matches this item text literally, so renaming an item here changes which
        /// security mode it selects.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSecurityOption;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Spinner inside panel1, started when LoadData begins and stopped when it finishes.
        /// </summary>
        private MRG.Controls.UI.LoadingCircle loadingCircle2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Port text, prefilled with 993. LoginCheck parses it with int.Parse, so non-numeric text
        /// fails the login with the parse error message.
        /// </summary>
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label lblUser;

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose call, before the base form
        /// releases its own controls; finalizer calls skip it.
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
        /// Lays out the source tree on the left, with the login details, the date selection plus
        /// Start Migration, and the progress panel stacked on the right. The handlers wired here
        /// (login, close, start, stop, tree check and form Load) drive the whole flow.
        /// </summary>
        private void InitializeComponent()
        {

            components = new System.ComponentModel.Container();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GMailMigration));
            groupBox1 = new System.Windows.Forms.GroupBox();
            label8 = new System.Windows.Forms.Label();
            textBox3 = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            cmbSecurityOption = new System.Windows.Forms.ComboBox();
            textBox2 = new System.Windows.Forms.TextBox();
            label6 = new System.Windows.Forms.Label();
            textBox1 = new System.Windows.Forms.TextBox();
            txtUserId = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            btnClose = new System.Windows.Forms.Button();
            btnLogin = new System.Windows.Forms.Button();
            groupBox2 = new System.Windows.Forms.GroupBox();
            groupBox5 = new System.Windows.Forms.GroupBox();
            checkBox1 = new System.Windows.Forms.CheckBox();
            label5 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            button3 = new System.Windows.Forms.Button();
            button1 = new System.Windows.Forms.Button();
            groupBox3 = new System.Windows.Forms.GroupBox();
            treeView1 = new System.Windows.Forms.TreeView();
            imageList1 = new System.Windows.Forms.ImageList(components);
            lblWeb_Migration = new System.Windows.Forms.Label();
            lblStatus = new System.Windows.Forms.Label();
            groupBox4 = new System.Windows.Forms.GroupBox();
            lblUser = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            loadingCircle2 = new MRG.Controls.UI.LoadingCircle();
            label9 = new System.Windows.Forms.Label();
            btnStopMigration = new System.Windows.Forms.Button();
            lblStatus1 = new System.Windows.Forms.Label();
            progressBar1 = new System.Windows.Forms.ProgressBar();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox5.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox4.SuspendLayout();
            panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(this.label8);
            groupBox1.Controls.Add(this.textBox3);
            groupBox1.Controls.Add(this.label7);
            groupBox1.Controls.Add(this.cmbSecurityOption);
            groupBox1.Controls.Add(this.textBox2);
            groupBox1.Controls.Add(this.label6);
            groupBox1.Controls.Add(this.textBox1);
            groupBox1.Controls.Add(this.txtUserId);
            groupBox1.Controls.Add(this.label3);
            groupBox1.Controls.Add(this.label2);
            groupBox1.Controls.Add(this.btnClose);
            groupBox1.Controls.Add(this.btnLogin);
            groupBox1.Location = new System.Drawing.Point(235, 86);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(487, 246);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Source E-Mail Details";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(21, 138);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Port : ";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(151, 131);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(314, 20);
            this.textBox3.TabIndex = 13;
            this.textBox3.Text = "993";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 168);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(85, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Security Option";
            // 
            // comboBox2
            // 
            this.cmbSecurityOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSecurityOption.FormattingEnabled = true;
            this.cmbSecurityOption.Items.AddRange(new object[] {
            "SSL Auto",
            "None",
            "SSL Explicit",
            "SSL Implicit",
            "StartTLS"});
            this.cmbSecurityOption.Location = new System.Drawing.Point(151, 160);
            this.cmbSecurityOption.Name = "comboBox2";
            this.cmbSecurityOption.Size = new System.Drawing.Size(314, 21);
            this.cmbSecurityOption.TabIndex = 11;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(151, 29);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(314, 20);
            this.textBox2.TabIndex = 10;
            this.textBox2.Text = "imap.gmail.com";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(21, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Mail Server : ";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(151, 98);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(314, 20);
            this.textBox1.TabIndex = 5;
            this.textBox1.UseSystemPasswordChar = true;
            // 
            // txtUserId
            // 
            this.txtUserId.Location = new System.Drawing.Point(151, 65);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(314, 20);
            this.txtUserId.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 101);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Password";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Source Account ID ";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(312, 198);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(84, 32);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(180, 198);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(126, 32);
            this.btnLogin.TabIndex = 0;
            this.btnLogin.Text = "&Login";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(this.groupBox5);
            groupBox2.Controls.Add(this.button3);
            groupBox2.Controls.Add(this.button1);
            groupBox2.Location = new System.Drawing.Point(231, 341);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(491, 162);
            groupBox2.TabIndex = 1;
            groupBox2.TabStop = false;
            groupBox2.Text = "Select date to migrate Emails";
            this.groupBox5.Controls.Add(this.checkBox1);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.dateTimePicker2);
            this.groupBox5.Controls.Add(this.dateTimePicker1);
            this.groupBox5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox5.Location = new System.Drawing.Point(6, 31);
            this.groupBox5.Name = "groupBox3";
            this.groupBox5.Size = new System.Drawing.Size(481, 86);
            this.groupBox5.TabIndex = 30;
            this.groupBox5.TabStop = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(7, 0);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(108, 17);
            this.checkBox1.TabIndex = 4;
            this.checkBox1.Text = "Date wise Select";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "To Date :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 33);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "From Date";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(76, 56);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(392, 20);
            this.dateTimePicker2.TabIndex = 1;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(76, 29);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(392, 20);
            this.dateTimePicker1.TabIndex = 0;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(267, 124);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(110, 28);
            this.button3.TabIndex = 3;
            this.button3.Text = "&Close";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(109, 124);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(152, 28);
            this.button1.TabIndex = 2;
            this.button1.Text = "&Start Migration";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(this.treeView1);
            groupBox3.Location = new System.Drawing.Point(2, 12);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(227, 659);
            groupBox3.TabIndex = 2;
            groupBox3.TabStop = false;
            groupBox3.Text = "Source Items";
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
            this.treeView1.Size = new System.Drawing.Size(221, 640);
            this.treeView1.TabIndex = 21;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lblWeb_Migration
            // 
            this.lblWeb_Migration.AutoSize = true;
            this.lblWeb_Migration.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblWeb_Migration.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblWeb_Migration.Location = new System.Drawing.Point(540, 28);
            this.lblWeb_Migration.Name = "lblWeb_Migration";
            this.lblWeb_Migration.Size = new System.Drawing.Size(90, 13);
            this.lblWeb_Migration.TabIndex = 3;
            this.lblWeb_Migration.Text = "WEB Migration";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.Green;
            this.lblStatus.Location = new System.Drawing.Point(626, 28);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(92, 13);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "Ready";
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(this.lblUser);
            groupBox4.Controls.Add(this.panel1);
            groupBox4.Controls.Add(this.btnStopMigration);
            groupBox4.Controls.Add(this.lblStatus1);
            groupBox4.Controls.Add(this.progressBar1);
            groupBox4.Location = new System.Drawing.Point(231, 514);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(490, 157);
            groupBox4.TabIndex = 5;
            groupBox4.TabStop = false;
            groupBox4.Text = "Migration";
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(8, 27);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(52, 13);
            this.lblUser.TabIndex = 25;
            this.lblUser.Text = "UserName";
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.loadingCircle2);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Location = new System.Drawing.Point(270, 112);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(214, 31);
            this.panel1.TabIndex = 23;
            this.panel1.Visible = false;
            this.loadingCircle2.Active = false;
            this.loadingCircle2.BackColor = System.Drawing.Color.Transparent;
            this.loadingCircle2.Color = System.Drawing.Color.DarkGray;
            this.loadingCircle2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.loadingCircle2.InnerCircleRadius = 5;
            this.loadingCircle2.Location = new System.Drawing.Point(0, 3);
            this.loadingCircle2.Name = "loadingCircle2";
            this.loadingCircle2.NumberSpoke = 12;
            this.loadingCircle2.OuterCircleRadius = 11;
            this.loadingCircle2.RotationSpeed = 80;
            this.loadingCircle2.Size = new System.Drawing.Size(37, 24);
            this.loadingCircle2.SpokeThickness = 2;
            this.loadingCircle2.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.MacOSX;
            this.loadingCircle2.TabIndex = 15;
            this.loadingCircle2.Text = "loadingCircle2";
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(38, 7);
            this.label9.Name = "label6";
            this.label9.Size = new System.Drawing.Size(157, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Please wait, OST in Processing...";
            this.btnStopMigration.Location = new System.Drawing.Point(155, 112);
            this.btnStopMigration.Name = "btnStopMigration";
            this.btnStopMigration.Size = new System.Drawing.Size(101, 29);
            this.btnStopMigration.TabIndex = 2;
            this.btnStopMigration.Text = "&Close";
            this.btnStopMigration.UseVisualStyleBackColor = true;
            this.btnStopMigration.Click += new System.EventHandler(this.btnStopMigration_Click);
            this.lblStatus1.AutoSize = true;
            this.lblStatus1.Location = new System.Drawing.Point(4, 56);
            this.lblStatus1.Name = "lblStatus1";
            this.lblStatus1.Size = new System.Drawing.Size(52, 13);
            this.lblStatus1.TabIndex = 1;
            this.lblStatus1.Text = "UserName";
            this.progressBar1.Location = new System.Drawing.Point(6, 83);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(478, 23);
            this.progressBar1.TabIndex = 0;
            // 
            // WebEntryAttachments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 676);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblWeb_Migration);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("WebEntryAttachments.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WebEntryAttachments";
            this.Text = "Export X-Press NSF Lite to Gmail";
            this.Load += new System.EventHandler(this.LoginForm_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        public TreeView treeView { get; set; }
        /// <summary>
        /// When this equals "Demo", ExportDatatoPST exports at most 30 documents from each view.
        /// </summary>
        public string SoftwareAs { get; set; }
        /// <summary>
        /// LoadData overwrites session1, database and the exporter field for each source file.
        /// database supplies the views and the scratch document used for DXL export.
        /// </summary>
        public NotesSession session1 { get; set; }
        public NotesDatabase database { get; set; }
        /// <summary>
        /// LoadData sets this from each source's FileName, and it becomes the first level of every
        /// destination path passed to NSFDataExport.
        /// </summary>
        public string DestinationStoreName { get; set; }
        public string SourceOSTPath { get; set; }
        /// <summary>
        /// Folder list of the source currently being handled; LoginForm_Load and LoadData both
        /// reassign it from sourceFileListData.
        /// </summary>
        public List<FolderList> folderList { get; set; }
        /// <summary>
        /// Its pd_title is the caption of every message box, so it must be set before any
        /// validation message or the final report.
        /// </summary>
        public Product pd { get; set; }
        public string Plan { get; set; }
        /// <summary>
        /// Used as a plain string prefix: with "C:\tmp\" the message file is "C:\tmp\msg_file.txt"
        /// and row 3's attachments go under "C:\tmp\3". The value therefore needs its own trailing
        /// separator.
        /// </summary>
        public string tempPath { get; set; }
        /// <summary>
        /// Holds one entry per source file. It must be set before the form loads, because
        /// LoginForm_Load iterates it without a null check.
        /// </summary>
        public List<sourceFileList> sourceFileListData { get; set; }
        /// <summary>
        /// When true, rich text bodies that have no MIME entity are read through a DXL export
        /// instead of the item's Values.
        /// </summary>
        public bool extactBodyByDXL { get; set; }

        /// <summary>
        /// Seeds the connection fields with the same defaults the designer puts into the text
        /// boxes, so both match before any login. startThread later replaces the ImapClient created
        /// here.
        /// </summary>
        public GMailMigration()
        {
            imapClient = new ImapClient();
            allCheckNodes = new List<TreeNode>();

            errMessage = "";
            userName = "";
            userPassword = "";
            securityOption = "SSL Auto";
            mailServer = "imap.gmail.com";
            portNo = "993";
            inboxFolderName = "Inbox";

            InitializeComponent();
        }

        #region EntityDeclaration for To be feed functions

        /// <summary>
        /// Shared IMAP connection. The login thread replaces it, and the export worker then uses it
        /// for folder creation, selection and appends. Migration must start only after login, which
        /// button1_Click enforces through isLoggedIn.
        /// </summary>
        ImapClient imapClient;
        /// <summary>
        /// CheckLogin writes these on the UI thread and the login thread reads them. errMessage
        /// also tells CheckLogin's wait loop that the attempt failed.
        /// </summary>
        string errMessage, userName, userPassword, securityOption, mailServer, portNo, inboxFolderName;
        /// <summary>
        /// The login thread sets isLoggedIn and the UI thread polls it. The stop button sets
        /// stopMigration, and the export loop reads it between documents.
        /// </summary>
        bool isLoggedIn, stopMigration;
        /// <summary>
        /// LoadData resets this to zero at the start, and it rises by one each time an append is
        /// refused.
        /// </summary>
        int failedUploads;
        List<TreeNode> allCheckNodes;
        Aspose.Email.Storage.Pst.PersonalStorage personalStore;
        /// <summary>
        /// Folders listed at login. RichGetFolderInfo falls back to the "Inbox" entry here when a
        /// destination folder cannot be resolved.
        /// </summary>
        ImapFolderInfoCollection fList;
        /// <summary>
        /// Destination that NSFDataExport chose for the folder being exported; WriteMsgFile does
        /// nothing while it is null.
        /// </summary>
        ImapFolderInfo currentFolderInfo;
        /// <summary>
        /// Per-source DXL exporter that LoadData takes from sourceFileList; extactDXLBody returns
        /// "" when it is null.
        /// </summary>
        NotesDXLExporter exporter;
        #endregion


        /// <summary>
        /// For each source file, sets folderList before calling AddOutlookDataFolders, because that
        /// method reads the field rather than a parameter. It then stores the list back as
        /// ExportMessageFolderList, which is what LoadData reads. The root node is keyed and
        /// captioned by the file path and uses image 10.
        /// </summary>
        private void LoginForm_Load(object sender, EventArgs e)
        {
            foreach (sourceFileList sfl in sourceFileListData)
            {
                folderList = sfl.FolderList;
                TreeNode rootNode = this.treeView1.Nodes.Add(sfl.FilePath, sfl.FilePath, 10, 10);
                AddOutlookDataFolders("Source", rootNode);
                sfl.ExportMessageFolderList = folderList;
                // Checking the root after its subtree exists lets AfterCheck pass the check down
                // to the folders, so they start out selected.
                rootNode.Checked = true;
            }

            this.treeView1.ExpandAll();
            // Selects "SSL Auto" so the drop-down list does not start empty; FindString returns -1
            // if the item is missing, which clears the selection.
            int index1 = this.cmbSecurityOption.FindString("SSL Auto");
            this.cmbSecurityOption.SelectedIndex = index1;
        }
        /// <summary>
        /// Notes returns item values as object[], and each element is turned into a string. A null
        /// input gives null rather than an empty list, and a non-array input throws
        /// InvalidCastException, so callers must catch.
        /// </summary>
        List<string> GetValuesFromObject(object obj)
        {
            List<string> list = new List<string>();
            if (obj == null)
                return null;
            object[] values = (object[])(obj);
            foreach (object i in values)
                list.Add(i.ToString());
            return list;
        }
        /// <summary>
        /// Returns the first value of a multi-value Notes item, or "" for null. An empty array
        /// throws IndexOutOfRangeException, which the callers catch.
        /// </summary>
        private static string GetValueFromObject(object obj)
        {
            if (obj == null)
                return "";
            return ((object[])obj)[0].ToString();
        }
        /// <summary>
        /// Closes the form from the login panel; button3 does the same from the date panel.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Picks an imageList1 index for a folder from its name or its type string, and the first
        /// matching test wins. For example, a folder named "Drafts" whose type contains "Inbox"
        /// gets 2, because the Inbox test comes first. Name tests use exact equality, while type
        /// tests use case-sensitive Contains, so "InboxSearch" is already matched by "Inbox".
        /// Unmatched names get 10.
        /// </summary>
        private int GetImage(string foldername, string type)
        {
            int imageIndex = 0;
            // ProductName is the form's product name from the assembly, so a folder with exactly
            // that name gets image 0.
            if (foldername == ProductName)
                imageIndex = 0;
            else if (foldername == "Deferred Delivery" || foldername == "Deferred Acti")
                imageIndex = 3;
            else if (foldername == "Outgoing" || foldername == "Deleted Items")
                imageIndex = 10;
            else if (foldername == "Contacts")
                imageIndex = 9;
            else if (foldername == "Tasks")
                imageIndex = 7;
            else if (foldername == "Local Failures")
                imageIndex = 5;
            else if (foldername == "Conflicts")
                imageIndex = 10;
            else if (foldername == "Sync Issues")
                imageIndex = 4;
            else if (foldername == "Inbox" || type.Contains("Inbox") || type.Contains("InboxSearch"))
                imageIndex = 2;
            else if (foldername == "Calendar" || type.Contains("Calendar") || type.Contains("CalendarSearch"))
                imageIndex = 1;
            else if (foldername == "Journal" || type.Contains("Journal") || type.Contains("JournalSearch"))
                imageIndex = 8;
            else if (foldername == "Notes" || type.Contains("Notes") || type.Contains("NotesSearch"))
                imageIndex = 6;
            else if (foldername == "Source")
                imageIndex = 10;
            else if (foldername == "Conflict" || foldername == "Orphaned_" || foldername == "Drafts" || type.Contains("Draft") || type.Contains("DraftSearch"))
                imageIndex = 9;
            else if (foldername == "Sent Items")
                imageIndex = 10;
            else if (foldername == "Junk E-mail")
                imageIndex = 10;
            else if (foldername == "Close")
                imageIndex = 10;
            else
                imageIndex = 10;

            return imageIndex;
        }

        #region Add Outlook DataFolders item in to TreeView

        /// <summary>
        /// Adds folders from the folderList field under treeNode. addType picks a branch: "Source"
        /// adds every folder with a path, while "contact", "Calendar", "Journal", "note" and "task"
        /// add only folders whose lowercased type contains that word; any other value adds nothing.
        /// Each branch cuts the root's text out of the folder path, splits the rest on backslashes,
        /// and finds or creates one node per segment.
        /// </summary>
        private void AddOutlookDataFolders(string addType, TreeNode treeNode)
        {
            // This one separator splits folder paths and also builds node keys; each key ends with
            // it, as in "Inbox\Work\".
            char ch = '\\';
            string fullfilename;
            string itemName = "";
            TreeNode itemNode = null;


            #region SOURCE

            // Trace: root "C:\m.nsf" and folderpath "C:\m.nsf\Inbox\Work" become "\Inbox\Work",
            // which splits into "", "Inbox" and "Work". The empty segment is skipped, and the keys
            // are "Inbox\" and then "Inbox\Work\".
            if (addType == "Source")
            {
                foreach (FolderList fi in folderList)
                {
                    fullfilename = "";
                    itemNode = null;
                    var folderpath = fi.folderpath;
                    if (folderpath != null)
                    {
                        // Replace removes every occurrence of the root text, not only a leading
                        // one.
                        folderpath = folderpath.Replace(treeNode.Text, "");
                        foreach (string p in folderpath.Split(ch))
                        {
                            if (p != "")
                            {
                                // The marker strings are removed from both the caption and the
                                // key, so two raw names that differ only by these markers share
                                // one node.
                                itemName = p.Replace("$$$$", "");
                                itemName = itemName.Replace(".IPF.Note.IPM.Appointment", "");
                                itemName = itemName.Replace("getMeetingTime()", "");
                                fullfilename = fullfilename + itemName + ch;
                                int intValue = GetImage(itemName, fi.type);
                                // Find with true searches the root's whole subtree, so a folder
                                // whose parent was added earlier reuses that parent instead of
                                // creating a duplicate.
                                var nodes = treeNode.Nodes.Find(fullfilename, true);
                                if (nodes.Length == 0)
                                {
                                    // A null itemNode means this is the first segment of the path,
                                    // so the new node goes directly under the root.
                                    if (itemNode == null)
                                    {
                                        itemNode = treeNode.Nodes.Add(fullfilename, itemName, intValue, intValue);
                                        // fi.TreeNode follows each segment, created or found, so
                                        // it ends on the node of the folder's full path.
                                        fi.TreeNode = itemNode;
                                    }
                                    else
                                    {
                                        // Later segments nest under the node found or created for
                                        // the previous segment.
                                        itemNode = itemNode.Nodes.Add(fullfilename, itemName, intValue, intValue);
                                        fi.TreeNode = itemNode;
                                    }
                                }
                                else
                                {
                                    // An existing node becomes the parent for the next segment
                                    // and, in this branch, the folder's TreeNode. LoadData uses
                                    // that node's Checked state to decide which folders to export.
                                    itemNode = nodes[0];
                                    fi.TreeNode = itemNode;
                                }

                                // Expanding each segment keeps new nodes visible; LoginForm_Load
                                // also calls ExpandAll afterwards.
                                itemNode.Expand();
                            }
                        }
                    }
                }
            }
            #endregion

            #region Contacts
            else if (addType == "contact")
            {
                foreach (FolderList fi in folderList)
                {
                    fullfilename = "";
                    itemNode = null;
                    var folderpath = fi.folderpath;
                    // Unlike the Source branch, this branch and the typed branches below set
                    // fi.TreeNode only when they create a node, not when they reuse one.
                    if (folderpath != null && fi.type.ToLower().Contains("contact"))
                    {
                        folderpath = folderpath.Replace(treeNode.Text, "");
                        foreach (string p in folderpath.Split(ch))
                        {
                            if (p != "")
                            {
                                itemName = p.Replace("$$$$", "");
                                itemName = itemName.Replace(".IPF.Note.IPM.Appointment", "");
                                itemName = itemName.Replace("getMeetingTime()", "");
                                fullfilename = fullfilename + itemName + ch;
                                int intValue = GetImage(itemName, fi.type);
                                var nodes = treeNode.Nodes.Find(fullfilename, true);
                                if (nodes.Length == 0)
                                {
                                    if (itemNode == null)
                                    {
                                        itemNode = treeNode.Nodes.Add(fullfilename, itemName, intValue, intValue);
                                        fi.TreeNode = itemNode;
                                    }
                                    else
                                    {
                                        itemNode = itemNode.Nodes.Add(fullfilename, itemName, intValue, intValue);
                                        fi.TreeNode = itemNode;
                                    }
                                }
                                else
                                {
                                    itemNode = nodes[0];
                                }

                                itemNode.Expand();
                            }
                        }
                    }
                }
            }
            #endregion

            #region Calendar
            else if (addType == "Calendar")
            {
                foreach (FolderList fi in folderList)
                {
                    fullfilename = "";
                    itemNode = null;
                    var folderpath = fi.folderpath;
                    if (folderpath != null && fi.type.ToLower().Contains("calendar"))
                    {
                        folderpath = folderpath.Replace(treeNode.Text, "");
                        foreach (string p in folderpath.Split(ch))
                        {
                            if (p != "")
                            {
                                itemName = p.Replace("$$$$", "");
                                itemName = itemName.Replace(".IPF.Note.IPM.Appointment", "");
                                itemName = itemName.Replace("getMeetingTime()", "");
                                fullfilename = fullfilename + itemName + ch;
                                int intValue = GetImage(itemName, fi.type);
                                var nodes = treeNode.Nodes.Find(fullfilename, true);
                                if (nodes.Length == 0)
                                {
                                    if (itemNode == null)
                                    {
                                        itemNode = treeNode.Nodes.Add(fullfilename, itemName, intValue, intValue);
                                        fi.TreeNode = itemNode;
                                    }
                                    else
                                    {
                                        itemNode = itemNode.Nodes.Add(fullfilename, itemName, intValue, intValue);
                                        fi.TreeNode = itemNode;
                                    }
                                }
                                else
                                {
                                    itemNode = nodes[0];
                                }

                                itemNode.Expand();
                            }
                        }
                    }
                }
            }
            #endregion

            #region Journal
            else if (addType == "Journal")
            {
                foreach (FolderList fi in folderList)
                {
                    fullfilename = "";
                    itemNode = null;
                    var folderpath = fi.folderpath;
                    if (folderpath != null && fi.type.ToLower().Contains("journal"))
                    {
                        folderpath = folderpath.Replace(treeNode.Text, "");
                        foreach (string p in folderpath.Split(ch))
                        {
                            if (p != "")
                            {
                                itemName = p.Replace("$$$$", "");
                                itemName = itemName.Replace(".IPF.Note.IPM.Appointment", "");
                                itemName = itemName.Replace("getMeetingTime()", "");
                                fullfilename = fullfilename + itemName + ch;
                                int intValue = GetImage(itemName, fi.type);
                                var nodes = treeNode.Nodes.Find(fullfilename, true);
                                if (nodes.Length == 0)
                                {
                                    if (itemNode == null)
                                    {
                                        itemNode = treeNode.Nodes.Add(fullfilename, itemName, intValue, intValue);
                                        fi.TreeNode = itemNode;
                                    }
                                    else
                                    {
                                        itemNode = itemNode.Nodes.Add(fullfilename, itemName, intValue, intValue);
                                        fi.TreeNode = itemNode;
                                    }
                                }
                                else
                                {
                                    itemNode = nodes[0];
                                }

                                itemNode.Expand();
                            }
                        }
                    }
                }

            }

            #endregion

            #region Notes
            else if (addType == "note")
            {
                foreach (FolderList fi in folderList)
                {
                    fullfilename = "";
                    itemNode = null;
                    var folderpath = fi.folderpath;
                    if (folderpath != null && fi.type.ToLower().Contains("note"))
                    {
                        folderpath = folderpath.Replace(treeNode.Text, "");
                        foreach (string p in folderpath.Split(ch))
                        {
                            if (p != "")
                            {
                                itemName = p.Replace("$$$$", "");
                                itemName = itemName.Replace(".IPF.Note.IPM.Appointment", "");
                                itemName = itemName.Replace("getMeetingTime()", "");
                                fullfilename = fullfilename + itemName + ch;
                                int intValue = GetImage(itemName, fi.type);
                                var nodes = treeNode.Nodes.Find(fullfilename, true);
                                if (nodes.Length == 0)
                                {
                                    if (itemNode == null)
                                    {
                                        itemNode = treeNode.Nodes.Add(fullfilename, itemName, intValue, intValue);
                                        fi.TreeNode = itemNode;
                                    }
                                    else
                                    {
                                        itemNode = itemNode.Nodes.Add(fullfilename, itemName, intValue, intValue);
                                        fi.TreeNode = itemNode;
                                    }
                                }
                                else
                                {
                                    itemNode = nodes[0];
                                }

                                itemNode.Expand();
                            }
                        }
                    }
                }

            }
            #endregion

            #region Tasks
            else if (addType == "task")
            {
                foreach (FolderList fi in folderList)
                {
                    fullfilename = "";
                    itemNode = null;
                    var folderpath = fi.folderpath;
                    if (folderpath != null && fi.type.ToLower().Contains("task"))
                    {
                        folderpath = folderpath.Replace(treeNode.Text, "");
                        foreach (string p in folderpath.Split(ch))
                        {
                            if (p != "")
                            {
                                itemName = p.Replace("$$$$", "");
                                itemName = itemName.Replace(".IPF.Note.IPM.Appointment", "");
                                itemName = itemName.Replace("getMeetingTime()", "");
                                fullfilename = fullfilename + itemName + ch;
                                int intValue = GetImage(itemName, fi.type);
                                var nodes = treeNode.Nodes.Find(fullfilename, true);
                                if (nodes.Length == 0)
                                {
                                    if (itemNode == null)
                                    {
                                        itemNode = treeNode.Nodes.Add(fullfilename, itemName, intValue, intValue);
                                        fi.TreeNode = itemNode;
                                    }
                                    else
                                    {
                                        itemNode = itemNode.Nodes.Add(fullfilename, itemName, intValue, intValue);
                                        fi.TreeNode = itemNode;
                                    }
                                }
                                else
                                {
                                    itemNode = nodes[0];
                                }

                                itemNode.Expand();
                            }
                        }
                    }
                }

            }
            #endregion
        }

        #endregion

        #region Validation

        /// <summary>
        /// Checks the fields in order and stops at the first failure, showing a message and
        /// focusing a field: user id present, password present, user id a bare e-mail address,
        /// security option chosen, port present. CheckLogin then blocks until the login thread
        /// either succeeds or reports an error.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {

            if (string.IsNullOrEmpty(this.txtUserId.Text))
            {
                MessageBox.Show("Source mail account will be requied", pd.pd_title);
                this.txtUserId.Focus();
                return;

            }
            if (string.IsNullOrEmpty(this.textBox1.Text))
            {
                MessageBox.Show("Source mail account Password will be required", pd.pd_title);
                this.textBox1.Focus();
                return;

            }
            if (!isValidEmail(this.txtUserId.Text))
            {
                MessageBox.Show("Invalid gmail account Id", pd.pd_title);
                this.txtUserId.Focus();
                return;
            }

            if (string.IsNullOrEmpty(this.cmbSecurityOption.Text))
            {
                MessageBox.Show("Please provide Destination SMTP Port", pd.pd_title);
                this.cmbSecurityOption.Focus();
                return;


            }
            if (string.IsNullOrEmpty(this.textBox3.Text))
            {
                MessageBox.Show("Please provide Destination SMTP Port", pd.pd_title);
                this.cmbSecurityOption.Focus();
                return;


            }

            this.Cursor = Cursors.WaitCursor;
            this.lblStatus.Visible = true;
            this.lblStatus.Text = "Logging...";
            // These arguments follow CheckLogin's order (user, password, security, server, port),
            // which differs from LoginCheck's order (user, password, server, security, port). Keep
            // each call in its own order.
            CheckLogin(this.txtUserId.Text, this.textBox1.Text, this.cmbSecurityOption.Text, this.textBox2.Text, this.textBox3.Text);

            this.Cursor = Cursors.Default;
            if (isLoggedIn)
            {
                this.lblStatus.Text = "Ready";
                // Disabling the login box after success keeps the credentials that the migration
                // uses from changing.
                this.groupBox1.Enabled = false;
            }
            else
            {
                this.lblStatus.Text = "Ready";
                // errMessage holds the exception text that LoginCheck captured.
                MessageBox.Show("Check provided details. gives error at :" + errMessage + " Runtime Error", pd.pd_title);
            }
        }

        #endregion

        #region Login

        /// <summary>
        /// Copies the arguments into fields for the login thread, then pumps the message loop every
        /// 100 ms until isLoggedIn turns true or errMessage gets text. There is no timeout, so the
        /// wait ends only through one of those two fields.
        /// </summary>
        private void CheckLogin(string userid, string password, string securityoption, string mailserver, string portnumber)
        {
            userName = userid;
            userPassword = password;
            securityOption = securityoption;
            mailServer = mailserver;
            portNo = portnumber;
            // Both flags are cleared first so that a result left over from an earlier attempt
            // cannot end the wait loop at once.
            isLoggedIn = false;
            errMessage = "";

            Thread t = new Thread(new ThreadStart(startThread));
            t.Start();
            while (!isLoggedIn)
            {
                // On failure, LoginCheck updates the labels and sets errMessage through Invoke
                // onto this thread. DoEvents runs those queued calls; without it the error would
                // never show up here and the login thread would stay blocked in Invoke.
                Application.DoEvents();
                Thread.Sleep(100);
                if (!string.IsNullOrEmpty(errMessage))
                {

                    break;
                }



            }

        }

        /// <summary>
        /// Entry point of the login thread: it drops the previous client and stores LoginCheck's
        /// result in isLoggedIn. Exceptions are swallowed here, so a failure reaches the UI only
        /// through the errMessage that LoginCheck sets.
        /// </summary>
        private void startThread()
        {
            try
            {
                imapClient = null;
                isLoggedIn = LoginCheck(userName, userPassword, mailServer, securityOption, portNo);
            }

            catch { }
        }

        /// <summary>
        /// Builds a new ImapClient from the arguments and tests it by listing folders. Any
        /// exception, including a FormatException from int.Parse on the port, lands in a catch that
        /// records the message in errMessage and the status label. In that case the method returns
        /// false.
        /// </summary>
        private bool LoginCheck(string username, string userpassword, string mailserver, string securityoption, string portnumber)
        {
            isLoggedIn = false;
            try
            {
                imapClient = new ImapClient();
                imapClient.Host = mailserver;

                imapClient.Username = username;
                imapClient.Password = userpassword;
                imapClient.Port = int.Parse(portnumber); 
                // Maps the combo text to a SecurityOptions value. "StartTLS" maps to SSLExplicit,
                // and unrecognised text falls back to Auto.
                if (securityoption == "SSL Auto")
                    imapClient.SecurityOptions = SecurityOptions.Auto;
                else if (securityoption == "None")
                    imapClient.SecurityOptions = SecurityOptions.None;
                else if (securityoption == "SSL Explicit")
                    imapClient.SecurityOptions = SecurityOptions.SSLExplicit;
                else if (securityoption == "SSL Implicit")
                    imapClient.SecurityOptions = SecurityOptions.SSLImplicit;
                else if (securityoption == "StartTLS")
                    imapClient.SecurityOptions = SecurityOptions.SSLExplicit;
                else
                    imapClient.SecurityOptions = SecurityOptions.Auto;


                try
                {
                    // This method runs on the login thread, so label updates go through Invoke on
                    // btnLogin; the else branch covers a call made from the UI thread.
                    if (btnLogin.InvokeRequired)
                    {
                        btnLogin.Invoke((MethodInvoker)delegate { 
                            lblStatus1.Text = "processing..."; });
                    }
                    else
                    {
                        lblStatus1.Text = "processing...";

                    }
                    // First call that needs the server, so failures from the host, port, security
                    // mode or credentials surface here and skip the success path below.
                    fList = imapClient.ListFolders();
                    #region Destination
                    if (mailserver != "imap.gmail.com" || mailserver != "imap.googlemail.com")
                    {
                        if (fList.Count > 0)
                        {
                            // Keeps the server's own spelling of the inbox name, matched
                            // case-insensitively; if several folders match, the last one wins.
                            // GetFolderObject puts this name in front of destination paths on
                            // non-Gmail servers.
                            foreach (ImapFolderInfo item in fList)
                            {
                                if (item.Name.ToLower() == "inbox")
                                    inboxFolderName = item.Name;
                            }
                        }
                    }
                    #endregion

                    if (btnLogin.InvokeRequired)
                    {
                        btnLogin.Invoke((MethodInvoker)delegate
                        {
                            lblStatus1.Text = "succeed...";
                        });
                    }
                    else
                    {
                        lblStatus1.Text = "succeed...";
                    }
                    // Setting the flag here, after the folder list has been read, ends
                    // CheckLogin's wait loop with success.
                    isLoggedIn = true;
                }

                catch (System.Exception ex)
                {
                    if (btnLogin.InvokeRequired)
                    {
                        btnLogin.Invoke((MethodInvoker)delegate
                        {

                            // errMessage is assigned inside the invoked delegate, so it is written
                            // on the UI thread that polls it.
                            errMessage = ex.Message;
                            lblStatus1.Text = "Error :" + ex.Message; 
                        });
                    }
                    else
                    {
                        errMessage = ex.Message;
                        lblStatus1.Text = "Error :" + ex.Message;
                    }
                    isLoggedIn = false;

                }
            }

            catch (System.Exception ex)
            {
                if (btnLogin.InvokeRequired)
                {
                    btnLogin.Invoke((MethodInvoker)delegate
                    {

                        errMessage = ex.Message;
                        lblStatus1.Text = "Error :" + ex.Message; 
                    });
                }
                else
                {
                    errMessage = ex.Message;
                    lblStatus1.Text = "Error :" + ex.Message;

                }
                isLoggedIn = false;
            }

            return isLoggedIn;
        }

        #endregion

        /// <summary>
        /// Second Close button; it closes the form the same way btnClose does.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Starts LoadData on a BackgroundWorker, but only after a successful login. No completion
        /// handler is attached, so LoadData itself restores the controls and reports when it is
        /// done. Because LoadData runs off the UI thread, its InvokeRequired checks take the Invoke
        /// branch.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (this.isLoggedIn)
            {
                try
                {
                    System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();

                    worker.DoWork += new System.ComponentModel.DoWorkEventHandler(LoadData);

                    worker.RunWorkerAsync();
                }
                catch (System.Exception)
                {
                }
            }
            else
            {
                MessageBox.Show("Gmail account required", pd.pd_title);

            }
        }
        #region TreeNode Check

        /// <summary>
        /// Returns the Checked state of the first node in allCheckNodes whose FullPath equals
        /// parentNode, or false when no node matches.
        /// </summary>
        private bool IsCheck(string parentNode)
        {
            bool _check = false;

            foreach (TreeNode item in this.allCheckNodes)
            {
                if (item.FullPath == parentNode)
                {
                    if (item.Checked)
                    {
                        _check = true;
                        break;

                    }
                    else
                    {
                        _check = false;
                        break;
                    }
                }

            }

            return _check;
        }
        /// <summary>
        /// Sets every descendant of treeNode to nodeChecked, depth first. Every path returns false:
        /// leaves return false, and the loop returns early only on a true from a recursive call, so
        /// it always runs to the end.
        /// </summary>
        private bool CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {

            if (treeNode.Nodes.Count == 0)
                return false;

            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;
                if (CheckAllChildNodes(node, nodeChecked))
                    return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Sends the message file to the selected IMAP folder through WriteMsgFiletoStore, but does
        /// nothing while currentFolderInfo is null. Both branches of the path test make the same
        /// call.
        /// </summary>
        private void WriteMsgFile(string path, string file)
        {
            try
            {
                if (currentFolderInfo != null)
                {
                    try
                    {
                        if (path == "Inbox" || path == "/Inbox")
                        {
                            WriteMsgFiletoStore(file);
                        }

                        else
                        {
                            WriteMsgFiletoStore(file);
                        }

                    }


                    catch (System.Exception)
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends the file to the folder selected in NSFDataExport. The file is deleted only after
        /// a successful append; a refused one is counted in failedUploads, which LoadData reports.
        /// </summary>
        private void WriteMsgFiletoStore(string path)
        {
            try
            {
                try
                {
                    // CurrentFolder is the folder that NSFDataExport selected, so the append goes
                    // to whichever folder the last SelectFolder call chose.
                    imapClient.AppendMessage(imapClient.CurrentFolder.Name, path);
                    File.Delete(path);
                }


                catch (System.Exception)
                {
                    // A refused append leaves the file in place; ExportDatatoPST deletes it
                    // afterwards anyway.
                    failedUploads++;
                }
            }

            catch (System.Exception)
            { }
        }
        /// <summary>
        /// Folds a new GUID's 16 bytes into one 32-bit value by XOR-ing its four words, then
        /// formats it with "d9", which pads to at least nine digits. For example, 42 becomes
        /// "000000042", while values of 1000000000 or more keep all ten digits.
        /// </summary>
        public string GetFormNumber()
        {
            byte[] guid = Guid.NewGuid().ToByteArray();
            uint i = BitConverter.ToUInt32(guid, 0) ^
                BitConverter.ToUInt32(guid, 4) ^
                BitConverter.ToUInt32(guid, 8) ^
                BitConverter.ToUInt32(guid, 12);
            return i.ToString("d9");
        }
        /// <summary>
        /// Turns a Notes-style destination path into an IMAP folder name, creating each missing
        /// level, and returns that folder's info, or null on any exception. On the Gmail hosts,
        /// backslashes become "/". On other servers the path goes under the inbox with "." as
        /// separator: "mail\Work" under inbox "INBOX" becomes "INBOX.mail.Work".
        /// </summary>
        private ImapFolderInfo GetFolderObject(string foldername, string securityoption)
        {
            try
            {
                ImapFolderInfo _folderInfo = null;
                Char SepChar = '/';
                // Slashes inside folder names become "|" so that the split below does not treat
                // them as separators.
                foldername = foldername.Replace("/", "|");
                // A leading backslash is dropped only when the name has more than two characters.
                if (foldername.Length > 2)
                {
                    string start = foldername.Substring(0, 1);
                    if (start == @"\")
                    {
                        foldername = foldername.Substring(1);
                    }
                }
                if (mailServer == "imap.gmail.com")
                {
                    foldername = foldername.Replace(@"\", "/");
                }
                else if (mailServer == "imap.googlemail.com")
                {
                    foldername = foldername.Replace(@"\", "/");
                }
                else
                {
                    foldername = inboxFolderName + "." + foldername.Replace(@"\", ".");
                    SepChar = '.';
                }
                string folderPath = "";

                if (!string.IsNullOrEmpty(foldername))
                {
                    // The split uses both '/' and '.', so on Gmail a folder name that contains a
                    // dot also becomes two levels.
                    var tempNodes = foldername.Split('/', '.');

                    int segmentNumber = 0;

                    // Trace for Gmail: "mail\\Work\2020" becomes "mail//Work/2020", with segments
                    // "mail", "", "Work" and "2020". The empty segment is skipped, and the method
                    // checks or creates "mail", then "mail/Work", then "mail/Work/2020". A
                    // separator follows each non-empty segment except the last, so an empty last
                    // segment leaves a trailing separator on folderPath.
                    foreach (var fName in tempNodes)
                    {
                        segmentNumber++;
                        if (!string.IsNullOrEmpty(fName))
                        {
                            folderPath = folderPath + fName;

                            if (!imapClient.ExistFolder(folderPath))
                                imapClient.CreateFolder(folderPath);

                            if (tempNodes.Count() != segmentNumber)
                                folderPath = folderPath + SepChar;
                        }
                    }
                }
                // Checks the assembled path once more, creating it when missing, before reading
                // its folder info.
                if (imapClient.ExistFolder(folderPath))
                {
                    _folderInfo = imapClient.GetFolderInfo(folderPath);
                }
                else
                {
                    imapClient.CreateFolder(folderPath);
                    _folderInfo = imapClient.GetFolderInfo(folderPath);

                }
                return _folderInfo;
            }

            catch (System.Exception)
            {
                return null;
            }

        }
        /// <summary>
        /// Wraps GetFolderObject with a fallback: when it returns null or throws, the entry in the
        /// login folder list named exactly "Inbox" (case-sensitive) is used instead. The result is
        /// still null if neither exists.
        /// </summary>
        private ImapFolderInfo RichGetFolderInfo(string path, string securityoption)
        {
            ImapFolderInfo _folderInfo = null;
            try
            {
                _folderInfo = GetFolderObject(path, securityoption);
                if (_folderInfo == null)
                {
                    if (fList != null)
                    {
                        foreach (ImapFolderInfo fi in fList)
                        {
                            if (fi.Name == "Inbox")
                            {
                                _folderInfo = fi;
                                break;
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                if (fList != null)
                {
                    foreach (ImapFolderInfo fi in fList)
                    {
                        if (fi.Name == "Inbox")
                        {
                            _folderInfo = fi;
                            break;
                        }
                    }
                }
            }

            return _folderInfo;
        }

        /// <summary>
        /// Accepts the text only when MailAddress can parse it and the parsed Address equals the
        /// input exactly, so a display name or angle brackets make it fail. Parse errors return
        /// false.
        /// </summary>
        private bool isValidEmail(string emailaddress)
        {
            try
            {
                MailAddress m = new MailAddress(emailaddress);

                return (m.Address == emailaddress);
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Strict on both ends, so a date equal to min or max counts as outside: with min 1 Jan,
        /// max 31 Jan and me 1 Jan, the result is false.
        /// </summary>
        private bool IsBetween(DateTime me, DateTime min, DateTime max)
        {
            return min < me && me < max;
        }



        /// <summary>
        /// Runs on the BackgroundWorker thread. It locks the controls, shows the spinner and resets
        /// failedUploads. Then, for each source, it loads the session, database, exporter, folder
        /// list and store name into the fields that NSFDataExport and ExportDatatoPST read, and
        /// exports each folder whose tree node is checked. Errors in one folder are swallowed and
        /// the loop moves on. Finally it re-enables the controls and reports the number of refused
        /// uploads.
        /// </summary>
        public void LoadData(object sender, System.ComponentModel.DoWorkEventArgs doWorkEventArgs)
        {
            if (sourceFileListData != null)
            {
                try
                {
                    if (btnClose.InvokeRequired)
                    {
                        btnClose.Invoke((MethodInvoker)delegate
                        {
                            btnClose.Enabled = false;
                            this.treeView1.Enabled = false;
                            this.groupBox1.Enabled = false;
                            this.button1.Enabled = false;
                            this.groupBox3.Enabled = false;
                            panel1.Visible = true;
                            this.loadingCircle2.Active = true; 
                        });
                    }
                    else
                    {
                        btnClose.Enabled = false;
                        this.groupBox1.Enabled = false;
                        this.button1.Enabled = false;
                        this.groupBox3.Enabled = false;
                        this.treeView1.Enabled = false;
                        panel1.Visible = true;
                        this.loadingCircle2.Active = true;
                    }
                    // Cleared before any folder is exported, since WriteMsgFiletoStore only adds
                    // to it.
                    failedUploads = 0;


                    foreach (sourceFileList sfl in sourceFileListData)
                    {
                        session1 = sfl.session;
                        database = sfl.database;
                        exporter = sfl.exporter;
                        folderList = sfl.ExportMessageFolderList;
                        DestinationStoreName = sfl.FileName;
                        if (folderList != null)
                        {
                            foreach (FolderList fol in folderList)
                            {
                                // Folders that were never placed in the tree have a null TreeNode
                                // and are skipped along with the unchecked ones.
                                if (fol.TreeNode != null && fol.TreeNode.Checked)
                                {
                                    try
                                    {
                                        try
                                        {

                                            if (btnClose.InvokeRequired)
                                            {
                                                btnClose.Invoke((MethodInvoker)delegate
                                                {
                                                    lblUser.Text = sfl.FilePath; 
                                                    lblStatus1.Text = "Source: " + fol.folderpath;
                                                });
                                            }
                                            else
                                            {
                                                lblUser.Text = sfl.FilePath;
                                                lblStatus1.Text = "Source: " + fol.folderpath;

                                            }

                                            if (!string.IsNullOrEmpty(fol.folderpath))
                                            {
                                                // Changes the shared FolderList object in place, so
                                                // the stored folderpath keeps no source-file prefix
                                                // for later runs or for the status label.
                                                fol.folderpath = fol.folderpath.Replace(sfl.FilePath, "");
                                            }

                                            // The destination is the store name, a backslash and
                                            // the folder's remaining path: "mail" plus "\Inbox"
                                            // gives "mail\\Inbox", which GetFolderObject then
                                            // normalises.
                                            NSFDataExport(fol.foldername, DestinationStoreName + @"\" + fol.folderpath);

                                        }
                                        catch
                                        {
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                    }


                    if (this.btnClose.InvokeRequired)
                    {
                        this.btnClose.Invoke((MethodInvoker)delegate
                        {
                            this.btnClose.Enabled = true;
                            this.treeView1.Enabled = true;
                            this.groupBox1.Enabled = true;
                            this.groupBox2.Enabled = true;
                            this.groupBox3.Enabled = true;
                            this.button1.Enabled = true;
                            this.progressBar1.Value = 0;
                            this.btnStopMigration.Text = "Close";
                            this.panel1.Visible = false;
                            this.loadingCircle2.Active = false;
                            lblStatus1.Text = "Done";
                            MessageBox.Show(failedUploads == 0 ? "Done" : "Done. " + failedUploads + " message(s) could not be uploaded.", pd.pd_title); 
                        });
                    }
                    else
                    {
                        this.btnClose.Enabled = true;
                        this.treeView1.Enabled = true;
                        this.groupBox1.Enabled = true;
                        this.groupBox2.Enabled = true;
                        this.groupBox3.Enabled = true;
                        this.button1.Enabled = true;
                        this.progressBar1.Value = 0;
                        this.btnStopMigration.Text = "Close";
                        this.panel1.Visible = false;
                        this.loadingCircle2.Active = false;
                        lblStatus1.Text = "Done";
                        MessageBox.Show(failedUploads == 0 ? "Done" : "Done. " + failedUploads + " message(s) could not be uploaded.", pd.pd_title);
                    }


                }

                catch
                {
                }
            }

        }
        /// <summary>
        /// Skips folders whose name contains "Task", "Calendar", "Orphaned_" or "Conflict"
        /// (case-sensitive), or equals "Deferred Acti". For any other folder it resolves the
        /// destination, selects and subscribes to it so that appends land there, and exports the
        /// Notes view of the same name.
        /// </summary>
        public void NSFDataExport(string NSFFolder, string destPath)
        {
            if (NSFFolder.IndexOf("Task") != -1)
            {
                return;
            }

            if (NSFFolder.IndexOf("Calendar") != -1)
            {
                return;
            }
            if (NSFFolder == "Deferred Acti")
            {
                return;
            }
            if (NSFFolder.IndexOf("Orphaned_") != -1)
            {
                return;
            }
            if (NSFFolder.IndexOf("Conflict") != -1)
            {
                return;
            }
            try
            {
                currentFolderInfo = RichGetFolderInfo(destPath, "Inbox");
                // If no folder could be resolved, currentFolderInfo is null, this call throws, and
                // the catch below skips the whole folder.
                imapClient.SelectFolder(currentFolderInfo.Name);

                imapClient.SubscribeFolder(imapClient.CurrentFolder.Name);

                ExportDatatoPST(NSFFolder, currentFolderInfo);
            }


            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Decodes base64 text as UTF-8. Invalid base64 throws FormatException, which the
        /// surrounding try blocks in ExportDatatoPST absorb.
        /// </summary>
        private string DecodeFrom64(string encodedData)
        {
            byte[] encodedDataAsBytes
= System.Convert.FromBase64String(encodedData);
            return System.Text.Encoding.UTF8.GetString(encodedDataAsBytes);
        }

        /// <summary>
        /// Writes one message as a MIME file at path using the LumiSoft MIME classes, and returns
        /// path even when writing failed. Each header and part is built inside its own try, so a
        /// bad address, date or attachment drops only that piece. Attachments are added as children
        /// before the body part, so the body is the last child of the multipart/mixed entity.
        /// </summary>
        private string WriteEmailOutlook(string path, string notUsed, string body, string bodyType, List<AttachmentList> attachments, string from, string to, string cc, string bcc, string sentDate, string subject, object receivedHeaders)
        {
            string fileName = "";
            try
            {
                Mime mime = new Mime();
                MimeEntity mainEntity = mime.MainEntity;
                mainEntity.To = new AddressList();
                if (to != "")
                {
                    try
                    {
                        string[] addresses = System.Text.RegularExpressions.Regex.Split(to, ";");
                        foreach (string address in addresses)
                        {
                            if (address != "")
                            {
                                string[] parts = System.Text.RegularExpressions.Regex.Split(address, "<");
                                int count = parts.Length;
                                string name = "";
                                string email = "";
                                if (count == 1)
                                {
                                    mainEntity.To.Add(new MailboxAddress(address));
                                }
                                else
                                {
                                    if (count > 1)
                                    {
                                        name = parts[0];
                                        email = parts[1].Replace(">", "");
                                    }
                                    // When the name and e-mail parts are equal, the mailbox is
                                    // built from that single value.
                                    if (name == email)
                                        mainEntity.To.Add(new MailboxAddress(name));
                                    else
                                        mainEntity.To.Add(new MailboxAddress(name, email));
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                if (from != "")
                {
                    try
                    {
                        // To always gets a list, even an empty one, but From, Cc and Bcc are
                        // assigned only when their text is non-empty.
                        mainEntity.From = new AddressList();
                        string[] addresses = System.Text.RegularExpressions.Regex.Split(from, ";");
                        foreach (string address in addresses)
                        {
                            if (address != "")
                            {
                                string[] parts = System.Text.RegularExpressions.Regex.Split(address, "<");
                                int count = parts.Length;
                                if (count == 1)
                                {
                                    mainEntity.From.Add(new MailboxAddress(address));
                                }
                                else
                                {
                                    string name = "";
                                    string email = "";
                                    if (count > 1)
                                    {
                                        name = parts[0];
                                        email = parts[1].Replace(">", "");
                                    }
                                    if (name == email)
                                        mainEntity.From.Add(new MailboxAddress(name));
                                    else
                                        mainEntity.From.Add(new MailboxAddress(name, email));
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                if (cc != "")
                {
                    try
                    {
                        mainEntity.Cc = new AddressList();
                        string[] addresses = System.Text.RegularExpressions.Regex.Split(cc, ";");
                        foreach (string address in addresses)
                        {
                            if (address != "")
                            {
                                string[] parts = System.Text.RegularExpressions.Regex.Split(address, "<");
                                int count = parts.Length;
                                if (count == 1)
                                {
                                    mainEntity.Cc.Add(new MailboxAddress(address));
                                }
                                else
                                {
                                    string name = "";
                                    string email = "";
                                    if (count > 1)
                                    {
                                        name = parts[0];
                                        email = parts[1].Replace(">", "");
                                    }
                                    if (name == email)
                                        mainEntity.Cc.Add(new MailboxAddress(name));
                                    else
                                        mainEntity.Cc.Add(new MailboxAddress(name, email));
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                if (bcc != "")
                {
                    try
                    {
                        mainEntity.Bcc = new AddressList();
                        string[] addresses = System.Text.RegularExpressions.Regex.Split(bcc, ";");
                        foreach (string address in addresses)
                        {
                            if (address != "")
                            {
                                string[] parts = System.Text.RegularExpressions.Regex.Split(address, "<");
                                int count = parts.Length;
                                if (count == 1)
                                {
                                    mainEntity.Bcc.Add(new MailboxAddress(address));
                                }
                                else
                                {
                                    string name = "";
                                    string email = "";
                                    if (count > 1)
                                    {
                                        name = parts[0];
                                        email = parts[1].Replace(">", "");
                                    }
                                    if (name == email)
                                        mainEntity.Bcc.Add(new MailboxAddress(name));
                                    else
                                        mainEntity.Bcc.Add(new MailboxAddress(name, email));
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                if (sentDate != null && sentDate != "")
                {
                    try
                    {
                        // DateTime.Parse uses the current culture; text it cannot read leaves the
                        // Date header unset.
                        mainEntity.Date = DateTime.Parse(sentDate);
                    }
                    catch
                    {
                    }
                }
                if (subject != null)
                {
                    mainEntity.Subject = subject;
                }

                try
                {
                    // A null header object gives a null list, so the foreach throws and the catch
                    // leaves the message without Received headers.
                    List<string> receivedList = GetValuesFromObject(receivedHeaders);
                    foreach (string received in receivedList)
                    {
                        mainEntity.Header.Add("Received", received);
                    }
                }
                catch
                {
                }

                try
                {
                    mainEntity.ContentType = MediaType_enum.Multipart_mixed;
                    // Each attachment is read back from its extracted file and base64-encoded
                    // under the file name taken from its path.
                    if (attachments.Count != 0)
                    {
                        foreach (AttachmentList attachment in attachments)
                        {
                            if (attachment != null)
                            {
                                fileName = Path.GetFileName(attachment.filepath);
                                MimeEntity attachmentEntity = mainEntity.ChildEntities.Add();
                                attachmentEntity.ContentType = MediaType_enum.Application_octet_stream;
                                attachmentEntity.ContentDisposition = ContentDisposition_enum.Attachment;
                                attachmentEntity.ContentTransferEncoding = ContentTransferEncoding_enum.Base64;
                                attachmentEntity.ContentDisposition_FileName = fileName;
                                attachmentEntity.DataFromFile(attachment.filepath);
                            }
                        }
                    }
                }
                catch
                {
                }

                try
                {
                    MimeEntity bodyEntity = mainEntity.ChildEntities.Add();
                    // Only "text/plain" and "html" fill the body part; any other bodyType leaves
                    // the child entity empty.
                    if (bodyType == "text/plain")
                    {
                        bodyEntity.ContentType = MediaType_enum.Text_plain;
                        bodyEntity.ContentTransferEncoding = ContentTransferEncoding_enum.QuotedPrintable;
                        bodyEntity.ContentDisposition = ContentDisposition_enum.Inline;
                        bodyEntity.DataText = body;
                    }
                    else if (bodyType == "html")
                    {
                        bodyEntity.ContentType = MediaType_enum.Text_html;
                        bodyEntity.ContentTransferEncoding = ContentTransferEncoding_enum.QuotedPrintable;
                        bodyEntity.ContentDisposition = ContentDisposition_enum.Inline;
                        bodyEntity.DataText = body;
                    }
                }
                catch
                {
                }
                // If writing fails here, the catch below absorbs it and path is still returned.
                mime.ToFile(path);
            }
            catch
            {
            }
            return path;
        }

        /// <summary>
        /// Reads a rich text Body through DXL. It copies the item onto a scratch document in the
        /// same database, exports that document, strips ESC characters, splits the DXL into lines
        /// and parses them, then removes the scratch document. It returns the value of the first
        /// "Body" key, or "" when the exporter or database is missing, no key matches, or any step
        /// throws.
        /// </summary>
        public string extactDXLBody(NotesDocument doc)
        {
            string value = "";
            try
            {
                if (exporter != null && database != null)
                {
                    NotesDocument doc1 = database.CreateDocument();
                    {
                        doc1.CopyItem(doc.GetFirstItem("Body"), "Body");
                        string dxleData = exporter.Export(doc1);
                        // ESC is char 27; removing it before parsing keeps it out of the extracted
                        // body.
                        dxleData = dxleData.Replace(Convert.ToString((char)27), "");

                        string[] toLookFor = dxleData.Split('\n');

                        DxlLineParser parser = new DxlLineParser();
                        var dxldataobject = parser.ParseLines(toLookFor);
                        try
                        {
                            // The scratch document is removed right after parsing, before the
                            // result is read, so reading the result does not depend on it.
                            doc1.Remove(true);
                        }
                        catch { }
                        if (dxldataobject != null)
                        {
                            if (dxldataobject.dxldata != null)
                            {
                                foreach (NodeDataValue node in dxldataobject.dxldata)
                                {
                                    if (node.Key == "Body")
                                    {
                                        value = node.Value;
                                        break;
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch
            {
            }
            return value;
        }

        /// <summary>
        /// Uploads each document in the view as one message to destFolder. The destFolder argument
        /// itself is not read; uploads go to the selected folder.
        /// </summary>
        private void ExportDatatoPST(string viewName, ImapFolderInfo destFolder)
        {
            // Starts as "html". Each document then sets it to "html" when it has a non-empty HTML
            // body, or to "text/plain" otherwise.
            string Body = "html";
            int rowCount = 0;
            try
            {
                if (database != null)
                {
                    // The view is looked up by the folder name passed in, so folder names and view
                    // names must match; if the view cannot be read, the catch at the end stops the
                    // export of this folder.
                    NotesView notesView = database.GetView(viewName);
                    List<AttachmentList> _attachfilelist = new List<AttachmentList>();
                    NotesViewEntryCollection notesViewCollection = notesView.AllEntries;
                    if (treeView1.InvokeRequired)
                    {
                        this.treeView1.Invoke((MethodInvoker)delegate
                        {

                            // The bar's maximum is the entry count but never below 100, so setting
                            // Value to the 1-based row number stays in range.
                            if (notesViewCollection.Count > 100)
                            {
                                this.progressBar1.Maximum = notesViewCollection.Count;
                            }
                            else
                            {
                                this.progressBar1.Maximum = 100;
                            }
                        });
                    }
                    else
                    {

                        if (notesViewCollection.Count > 100)
                        {
                            this.progressBar1.Maximum = notesViewCollection.Count;
                        }
                        else
                        {
                            this.progressBar1.Maximum = 100;
                        }
                    }
                    int totalrow = 0;
                    // Demo mode exports at most 30 rows per view, so a view with 45 entries
                    // exports rows 1 to 30.
                    if (SoftwareAs == "Demo")
                    {
                        if (notesViewCollection.Count > 30)
                        {
                            totalrow = 30;
                        }
                        else
                        {
                            totalrow = notesViewCollection.Count;
                        }

                    }
                    else
                    {
                        totalrow = notesViewCollection.Count;
                    }



                    // GetNthEntry is 1-based, so the loop runs from 1 to totalrow inclusive.
                    for (rowCount = 1; rowCount <= totalrow; rowCount++)
                    {
                        // The stop flag is read only between documents, so a document already in
                        // progress is finished.
                        if (stopMigration)
                            break;
                        string _msgbody = "";
                        string _htmlmsgbody = "";
                        string _plainmsgbody = "";
                        string desciption = "";

                        try
                        {
                            NotesViewEntry entry = notesViewCollection.GetNthEntry(rowCount);
                            if (entry != null)
                            {
                                NotesDocument doc = entry.Document;
                                NotesItem item = doc.GetFirstItem("Body");
                                string bodyString = "";
                                if (item != null)
                                {
                                    NotesMIMEEntity mime = item.GetMIMEEntity();
                                    if (mime != null)
                                    {
                                        // ContentType holds only the main type and ContentSubType
                                        // the rest, so this test catches any multipart body, whose
                                        // children are walked below.
                                        if (mime.ContentType.ToLower().ToString() == "multipart")
                                        {
                                            NotesMIMEEntity child = mime.GetFirstChildEntity();
                                            while (child != null)
                                            {

                                                // Base64 parts are decoded before use. HTML parts
                                                // are appended to bodyString, and plain parts to
                                                // _plainmsgbody.
                                                if (child.Encoding.ToString() == "base64")
                                                {
                                                    if (child.ContentSubType.ToLower().ToString() == "html")
                                                    {
                                                        _htmlmsgbody = child.ContentAsText;
                                                        _htmlmsgbody = DecodeFrom64(_htmlmsgbody);
                                                        // The two replacements strip "<html>" and "</html>"
                                                        // tags that are followed by a newline, so
                                                        // "<html>\r\n<p>x</p></html>\r\n" becomes
                                                        // "<p>x</p>". A tag without the newline survives as
                                                        // "</html>".
                                                        _htmlmsgbody = _htmlmsgbody.Replace("<html>", "</html>");
                                                        _htmlmsgbody = _htmlmsgbody.Replace("</html>" + Environment.NewLine, "");
                                                        bodyString = bodyString + _htmlmsgbody;
                                                    }
                                                    else if (child.ContentSubType.ToLower().ToString() == "plain")
                                                    {
                                                        _htmlmsgbody = child.ContentAsText;
                                                        _plainmsgbody = _plainmsgbody + DecodeFrom64(_htmlmsgbody);
                                                    }
                                                }
                                                else
                                                {
                                                    if (child.ContentSubType.ToLower().ToString() == "html")
                                                    {
                                                        _htmlmsgbody = child.ContentAsText;
                                                        _htmlmsgbody = _htmlmsgbody.Replace("<html>", "</html>");
                                                        _htmlmsgbody = _htmlmsgbody.Replace("</html>" + Environment.NewLine, "");
                                                        bodyString = bodyString + _htmlmsgbody;
                                                    }
                                                    else if (child.ContentSubType.ToLower().ToString() == "plain")
                                                    {
                                                        _plainmsgbody = _plainmsgbody + child.ContentAsText;
                                                    }
                                                }

                                                // Walks the MIME tree depth first: first child, else
                                                // next sibling, else the parent's next sibling. It
                                                // climbs only one level, so after a part nested two
                                                // levels deep with no further siblings, the walk
                                                // moves to its parent's next sibling or stops if
                                                // there is none.
                                                NotesMIMEEntity next = child.GetFirstChildEntity();
                                                if (next == null)
                                                {
                                                    next = child.GetNextSibling();
                                                    if (next == null)
                                                    {
                                                        next = child.GetParentEntity();
                                                        if (next != null)
                                                        {
                                                            next = next.GetNextSibling();
                                                        }
                                                    }
                                                }
                                                child = next;
                                            }
                                        }
                                        else
                                        {
                                            if (mime.Encoding.ToString() == "base64")
                                            {
                                                try
                                                {

                                                    if (mime.ContentSubType.ToLower().ToString() == "html")
                                                    {
                                                        _htmlmsgbody = mime.ContentAsText;
                                                        _htmlmsgbody = DecodeFrom64(_htmlmsgbody);
                                                        _htmlmsgbody = _htmlmsgbody.Replace("<html>", "</html>");
                                                        _htmlmsgbody = _htmlmsgbody.Replace("</html>\r\n", "");
                                                        bodyString = bodyString + _htmlmsgbody;
                                                    }
                                                    else if (mime.ContentSubType.ToLower().ToString() == "plain")
                                                    {
                                                        _htmlmsgbody = mime.ContentAsText;
                                                        _plainmsgbody = _plainmsgbody + DecodeFrom64(_htmlmsgbody);
                                                    }
                                                }
                                                catch (System.Exception)
                                                {
                                                }
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    if (mime.ContentSubType.ToLower().ToString() == "html")
                                                    {
                                                        // For a single non-base64 HTML part, the text
                                                        // replaces bodyString instead of being appended to
                                                        // it.
                                                        bodyString = mime.ContentAsText;
                                                    }
                                                    else if (mime.ContentSubType.ToLower().ToString() == "plain")
                                                    {
                                                        _plainmsgbody = _plainmsgbody + mime.ContentAsText;
                                                    }
                                                }
                                                catch (System.Exception)
                                                {
                                                }

                                            }

                                            if (bodyString == null)
                                            {

                                                bodyString = item.Text;
                                            }
                                        }
                                    }
                                    else
                                    {

                                        try
                                        {

                                            // No MIME entity means a Notes rich text body. With
                                            // extactBodyByDXL set, the DXL text goes into
                                            // bodyString and is sent as HTML; otherwise
                                            // item.Values becomes the plain description.
                                            if (extactBodyByDXL)
                                            {
                                                bodyString = extactDXLBody(doc);
                                            }
                                            else
                                            {
                                                _plainmsgbody = item.Values.ToString();
                                            }
                                        }
                                        catch
                                        {

                                        }
                                    }
                                    // bodyString feeds the HTML body, and _plainmsgbody feeds the
                                    // plain text used when no HTML was found.
                                    _msgbody = bodyString;
                                    desciption = _plainmsgbody;
                                }
                            }
                            entry = null;
                        }
                        catch (System.Exception)
                        {
                        }
                        // The same entry is fetched again for the headers inside its own try, so a
                        // failure while reading the body does not lose the headers, and the other
                        // way round.
                        NotesViewEntry entry1 = notesViewCollection.GetNthEntry(rowCount);
                        string subject = "";
                        string from = "";
                        string To = "";
                        string CC = "";
                        string Bcc = "";
                        string sentDate = "";
                        string attachmentNames = "";
                        Object receivedHeaders = null;
                        if (entry1 != null)
                        {
                            try
                            {
                                NotesDocument doc = entry1.Document;
                                // Each header takes the first value of its item; a missing item
                                // gives "".
                                subject = GetValueFromObject(doc.GetItemValue("Subject"));
                                To = GetValueFromObject(doc.GetItemValue("SendTo"));
                                CC = GetValueFromObject(doc.GetItemValue("CopyTo"));

                                Bcc = GetValueFromObject(doc.GetItemValue("BlindCopyTo"));

                                from = GetValueFromObject(doc.GetItemValue("From"));
                                sentDate = GetValueFromObject(doc.GetItemValue("DeliveredDate"));
                                receivedHeaders = doc.GetReceivedItemText();
                                try
                                {
                                    // A Notes canonical name "CN=Ann Lee/O=Org" is cut down to
                                    // "Ann Lee", and anything from an "&" onward is dropped. If no
                                    // "/" follows the CN= part, the match fails and from becomes
                                    // "".
                                    if (from.Contains("CN="))
                                    {
                                        System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"CN=(.*?)/");
                                        System.Text.RegularExpressions.Match match = regex.Match(from);
                                        from = match.Groups[1].ToString();


                                        if (from.Contains("&"))
                                        {
                                            var parts = from.Split(new string[] { "&" }, System.StringSplitOptions.None);
                                            from = parts[0];
                                        }
                                    }
                                }


                                catch
                                {
                                }

                                // DeliveredDate is used when present, otherwise PostedDate.
                                if (sentDate == "" || sentDate == null)
                                {
                                    sentDate = GetValueFromObject(doc.GetItemValue("PostedDate"));
                                }

                                attachmentNames = "";

                                // A new list for each document keeps attachments of an earlier
                                // message off this one.
                                _attachfilelist = new List<AttachmentList>();

                                if (doc.HasEmbedded)
                                {

                                    object[] att = (object[])doc.Items;
                                    // Each item named "$FILE" names one attachment in its first
                                    // value. The attachment is extracted under tempPath plus the
                                    // row number, so row 3 with tempPath "C:\tmp\" uses
                                    // "C:\tmp\3\report.pdf".
                                    foreach (NotesItem Item in att)
                                    {
                                        if (Item.Name.Equals("$FILE"))
                                        {

                                            object[] files = (object[])Item.Values;
                                            attachmentNames = attachmentNames + files[0].ToString() + ";";
                                            String file_name = files[0].ToString();
                                            string folderPath = tempPath + rowCount.ToString();
                                            Directory.CreateDirectory(folderPath);
                                            string filepath = folderPath + "\\" + Path.GetFileName(file_name);
                                            // Compares the directory of the resolved file path
                                            // with the row folder, ignoring case; on a mismatch
                                            // the attachment is neither listed nor extracted.
                                            if (!string.Equals(Path.GetDirectoryName(Path.GetFullPath(filepath)), Path.GetFullPath(folderPath).TrimEnd('\\'), StringComparison.OrdinalIgnoreCase))
                                            {
                                                continue;
                                            }
                                            AttachmentList attachment = new AttachmentList();
                                            attachment.fileName = file_name;
                                            attachment.filepath = filepath;
                                            _attachfilelist.Add(attachment);
                                            // ExtractFile writes the attachment to the listed
                                            // path, which WriteEmailOutlook reads back when it
                                            // builds the message.
                                            doc.GetAttachment(files[0].ToString()).ExtractFile(filepath);
                                        }
                                    }
                                }


                            }
                            catch (System.Exception)
                            {
                            }


                        }
                        entry1 = null;
                        // A non-empty HTML body is sent as "html" after a fixed list of VML and
                        // conditional-comment fragments is removed from it. Otherwise the plain
                        // text collected above is sent as "text/plain".
                        if (!string.IsNullOrEmpty(_msgbody))
                        {
                            Body = "html";

                            _msgbody = _msgbody.Replace("<![if !vml]>", "");
                            _msgbody = _msgbody.Replace(" <![endif]>", "");
                            _msgbody = _msgbody.Replace("<html>", "");
                            _msgbody = _msgbody.Replace("<v:shape", "");
                            _msgbody = _msgbody.Replace("</v:shape>", "");
                            _msgbody = _msgbody.Replace(" <style>", ".");
                            _msgbody = _msgbody.Replace("stroke=\"f\">", "");
                            _msgbody = _msgbody.Replace("<v:stroke joinstyle=\"miter\"/>", "");
                            _msgbody = _msgbody.Replace("<v:formulas>", "");
                            _msgbody = _msgbody.Replace("</v:formulas>", "");
                            _msgbody = _msgbody.Replace("<v:f eqn=\"if lineDrawn pixelLineWidth 0\"/>", "");
                            _msgbody = _msgbody.Replace("<v:path o:extrusionok=\"f\" gradientshapeok=\"t\" o:connecttype=\"rect\"/>", "");
                            _msgbody = _msgbody.Replace("<o:lock v:ext=\"edit\" aspectratio=\"t\"/>", "");
                            _msgbody = _msgbody.Replace("<coordsize=\"21600,21600\"o:spt=\"100\"adj=\",,3,300?,,21600,21600\"path=\"", "");
                            _msgbody = _msgbody.Replace("\"filled=\"f\"style=\"position:absolute;width:0.2in;height:0.2in;left:0pt;top:0pt;visibility:visible;\">", "");

                        }
                        else
                        {
                            Body = "text/plain";
                            _msgbody = desciption;
                        }

                        try
                        {
                            // One temporary file serves every message: it is written, appended to
                            // the selected folder and deleted before the next row.
                            string path = tempPath + "msg_file.txt";

                            WriteEmailOutlook(path, "", _msgbody, Body, _attachfilelist, from, To, CC, Bcc, sentDate, subject, receivedHeaders);
                            // The "Inbox" argument only picks between two branches in WriteMsgFile
                            // that make the same call; the append target is the folder
                            // NSFDataExport selected.
                            WriteMsgFile("Inbox", path);
                            File.Delete(path);
                        }

                        catch
                        {
                        }

                        if (this.treeView1.InvokeRequired)
                        {
                            this.treeView1.Invoke((MethodInvoker)delegate
                            {

                                lblStatus1.Text = "Email Subject: " + subject;
                                progressBar1.Value = rowCount;
                            });
                        }
                        else
                        {
                            lblStatus1.Text = "Email Subject: " + subject;
                            progressBar1.Value = rowCount;

                        }



                    }
                }

            }

            catch (System.Exception)
            {
            }

        }

        /// <summary>
        /// Pushes the node's new check state down to all its descendants; each child's Checked
        /// change can raise this handler again for that child.
        /// </summary>
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Checked)
            {
                CheckAllChildNodes(e.Node, true);
            }
            else
            {
                CheckAllChildNodes(e.Node, false);
            }
        }

        /// <summary>
        /// Sets the flag that ExportDatatoPST reads before each document, then closes the form at
        /// once without waiting for the worker.
        /// </summary>
        private void btnStopMigration_Click(object sender, EventArgs e)
        {
            stopMigration = true;
            this.Close();
        }

    }
}
