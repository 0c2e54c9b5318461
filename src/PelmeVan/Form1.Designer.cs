using System;
using System.Windows.Forms;
using MRG.Controls.UI;
using OutlookStyleControls;
using BrightIdeasSoftware;
using System.Drawing;
using System.ComponentModel;

namespace PelmeVan
{
    public partial class Form1 : Form
    {
        private void InitializeComponent()
        {
            components = new Container();
            menuStrip = new MenuStrip();
            menuItem1 = new ToolStripMenuItem();
            menuItem4 = new ToolStripMenuItem();
            menuItem5 = new ToolStripMenuItem();
            menuItem6 = new ToolStripMenuItem();
            menuItem7 = new ToolStripMenuItem();
            menuItem3 = new ToolStripMenuItem();
            menuItem2 = new ToolStripMenuItem();
            toolStrip = new ToolStrip();
            toolButton1 = new ToolStripButton();
            toolSeparator1 = new ToolStripSeparator();
            toolButton2 = new ToolStripButton();
            toolSeparator2 = new ToolStripSeparator();
            toolButton3 = new ToolStripButton();
            toolSeparator3 = new ToolStripSeparator();
            toolButton4 = new ToolStripButton();
            toolSeparator4 = new ToolStripSeparator();
            toolButton5 = new ToolStripButton();
            toolSeparator5 = new ToolStripSeparator();
            toolButton6 = new ToolStripButton();
            toolSeparator6 = new ToolStripSeparator();
            toolButton7 = new ToolStripButton();
            statusStrip = new StatusStrip();
            progressBar = new ToolStripProgressBar();
            statusLabel = new ToolStripStatusLabel();
            mainSplitContainer = new SplitContainer();
            folderPanel = new Panel();
            folderTreeView = new TreeView();
            folderImageList = new ImageList(components);
            outlookBar = new OutlookBar();
            contentSplitContainer = new SplitContainer();
            listPanel = new Panel();
            headerPanel = new Panel();
            pictureBox = new PictureBox();
            headerLabel = new Label();
            objectListView = new FastObjectListView();
            column1 = new OLVColumn();
            column2 = new OLVColumn();
            column3 = new OLVColumn();
            column4 = new OLVColumn();
            column5 = new OLVColumn();
            column6 = new OLVColumn();
            listImageList = new ImageList(components);
            contextMenu = new ContextMenuStrip(components);
            contextMenuItem = new ToolStripMenuItem();
            messageSplitContainer = new SplitContainer();
            detailsPanel = new Panel();
            label6 = new Label();
            label7 = new Label();
            label8 = new Label();
            label9 = new Label();
            label10 = new Label();
            fromLabel = new Label();
            subjectLabel = new Label();
            dateLabel = new Label();
            toLabel = new Label();
            ccLabel = new Label();
            webBrowser = new WebBrowser();
            attachmentPanel = new Panel();
            attachmentListView = new ListView();
            smallImageList = new ImageList(components);
            largeImageList = new ImageList(components);
            loadingPanel = new Panel();
            loadingCircle = new LoadingCircle();
            loadingLabel = new Label();
            cancelButton = new Button();
            autoCheckBox = new CheckBox();
            ((ISupportInitialize)(objectListView)).BeginInit();
            SuspendLayout();
            // 
            // menuStrip
            // 
            menuStrip.Items.AddRange(new ToolStripItem[] { menuItem1, menuItem7 });
            menuStrip.Name = "menuStrip";
            menuItem1.DropDownItems.AddRange(new ToolStripItem[] { menuItem4, menuItem5, menuItem6 });
            menuItem1.Text = "&File";
            menuItem4.Text = "&Open NSF File...";
            menuItem4.Click += AnalysisToolStripMenuItem_Click;
            menuItem5.Text = "&Stop";
            menuItem5.Click += StopToolStripMenuItem_Click;
            menuItem6.Text = "E&xit";
            menuItem6.Click += ExitToolStripMenuItem_Click;
            menuItem7.DropDownItems.AddRange(new ToolStripItem[] { menuItem3, menuItem2 });
            menuItem7.Text = "&Migrate";
            menuItem3.Text = "&Office 365 / Exchange...";
            menuItem3.Click += menuItem3_Click;
            menuItem2.Text = "&Gmail / IMAP...";
            menuItem2.Click += menuItem2_Click;
            // 
            // toolStrip
            // 
            toolStrip.Items.AddRange(new ToolStripItem[] { toolButton1, toolSeparator1, toolButton2, toolSeparator2, toolButton3, toolSeparator3, toolButton4, toolSeparator4, toolButton5, toolSeparator5, toolButton6, toolSeparator6, toolButton7 });
            toolStrip.Name = "toolStrip";
            toolButton1.Text = "Add NSF Files";
            toolButton1.Click += browse_Click;
            toolButton2.Text = "Save";
            toolButton2.Click += SaveClick;
            toolButton3.Text = "Forward";
            toolButton3.Click += ForwardClick;
            toolButton4.Text = "About";
            toolButton4.Click += AboutClick;
            toolButton5.Text = "Buy Now";
            toolButton5.Click += BuyClick;
            toolButton6.Text = "Support";
            toolButton6.Click += HelpClick;
            toolButton7.Text = "Online Help";
            toolButton7.Click += OnlineHelpToolStripMenuItem_Click;
            // 
            // statusStrip
            // 
            statusStrip.Items.AddRange(new ToolStripItem[] { progressBar, statusLabel });
            statusStrip.Name = "statusStrip";
            progressBar.Size = new Size(200, 16);
            statusLabel.Name = "statusLabel";
            // 
            // mainSplitContainer
            // 
            mainSplitContainer.Dock = DockStyle.Fill;
            mainSplitContainer.Panel1.Controls.Add(folderPanel);
            mainSplitContainer.Panel2.Controls.Add(contentSplitContainer);
            mainSplitContainer.Size = new Size(1200, 688);
            mainSplitContainer.SplitterDistance = 260;
            // 
            // folderPanel
            // 
            folderPanel.Controls.Add(folderTreeView);
            folderPanel.Controls.Add(outlookBar);
            folderPanel.Dock = DockStyle.Fill;
            // 
            // folderTreeView
            // 
            folderTreeView.CheckBoxes = true;
            folderTreeView.Dock = DockStyle.Fill;
            folderTreeView.HideSelection = false;
            folderTreeView.Name = "folderTreeView";
            folderTreeView.AfterSelect += FolderTree_AfterSelect;
            folderTreeView.AfterCheck += FolderTree_AfterCheck;
            // 
            // folderImageList
            // 
            folderImageList.ColorDepth = ColorDepth.Depth32Bit;
            folderImageList.ImageSize = new Size(16, 16);
            for (int i = 0; i <= 12; i++)
            {
                folderImageList.Images.Add(new Bitmap(16, 16));
            }
            // 
            // outlookBar
            // 
            outlookBar.Buttons.Add(new OutlookBarButton("Mail"));
            outlookBar.Buttons.Add(new OutlookBarButton("Contacts"));
            outlookBar.Buttons.Add(new OutlookBarButton("Task"));
            outlookBar.Buttons.Add(new OutlookBarButton("Calendar"));
            outlookBar.Buttons.Add(new OutlookBarButton("Notes"));
            outlookBar.Buttons.Add(new OutlookBarButton("Journal Entry"));
            outlookBar.Dock = DockStyle.Bottom;
            outlookBar.Name = "outlookBar";
            outlookBar.Size = new Size(260, 192);
            outlookBar.ButtonClick += OutlookBar_ButtonClick;
            // 
            // contentSplitContainer
            // 
            contentSplitContainer.Dock = DockStyle.Fill;
            contentSplitContainer.Orientation = Orientation.Horizontal;
            contentSplitContainer.Panel1.Controls.Add(listPanel);
            contentSplitContainer.Panel2.Controls.Add(messageSplitContainer);
            contentSplitContainer.Size = new Size(936, 688);
            contentSplitContainer.SplitterDistance = 260;
            // 
            // listPanel
            // 
            listPanel.Controls.Add(objectListView);
            listPanel.Controls.Add(headerPanel);
            listPanel.Dock = DockStyle.Fill;
            // 
            // headerPanel
            // 
            headerPanel.Controls.Add(headerLabel);
            headerPanel.Controls.Add(pictureBox);
            headerPanel.Dock = DockStyle.Top;
            headerPanel.Size = new Size(900, 28);
            pictureBox.Dock = DockStyle.Left;
            pictureBox.Size = new Size(28, 28);
            headerLabel.Dock = DockStyle.Fill;
            headerLabel.Font = new Font("Tahoma", 11F, FontStyle.Bold);
            headerLabel.Name = "headerLabel";
            headerLabel.Text = "Mail";
            headerLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // objectListView
            // 
            column1.AspectName = "szFrom";
            column1.Text = "From";
            column1.Width = 180;
            column2.AspectName = "szTo";
            column2.Text = "To";
            column2.Width = 160;
            column3.AspectName = "szSubject";
            column3.Text = "Subject";
            column3.Width = 260;
            column4.AspectName = "szDate";
            column4.Text = "Date";
            column4.Width = 150;
            column5.AspectName = "szTYPE";
            column5.Text = "Type";
            column5.Width = 90;
            column6.AspectName = "szATTSTAT";
            column6.Text = "Attachment";
            column6.Width = 80;
            objectListView.AllColumns.Add(column1);
            objectListView.AllColumns.Add(column2);
            objectListView.AllColumns.Add(column3);
            objectListView.AllColumns.Add(column4);
            objectListView.AllColumns.Add(column5);
            objectListView.AllColumns.Add(column6);
            objectListView.Columns.AddRange(new ColumnHeader[] { column1, column2, column3, column4, column5, column6 });
            objectListView.ContextMenuStrip = contextMenu;
            objectListView.Dock = DockStyle.Fill;
            objectListView.FullRowSelect = true;
            objectListView.HideSelection = false;
            objectListView.Name = "objectListView";
            objectListView.ShowGroups = false;
            objectListView.SmallImageList = listImageList;
            objectListView.View = View.Details;
            objectListView.SelectedIndexChanged += ShowSelectedMessage;
            // 
            // contextMenu
            // 
            contextMenu.Items.AddRange(new ToolStripItem[] { contextMenuItem });
            contextMenuItem.Text = "Export Selected Items...";
            contextMenuItem.Click += ToolStripMenuItem1_Click;
            // 
            // messageSplitContainer
            // 
            messageSplitContainer.Dock = DockStyle.Fill;
            messageSplitContainer.Panel1.Controls.Add(detailsPanel);
            messageSplitContainer.Panel2.Controls.Add(attachmentPanel);
            messageSplitContainer.Size = new Size(936, 424);
            messageSplitContainer.SplitterDistance = 680;
            // 
            // detailsPanel
            // 
            detailsPanel.Controls.Add(webBrowser);
            detailsPanel.Controls.Add(label6);
            detailsPanel.Controls.Add(label7);
            detailsPanel.Controls.Add(label8);
            detailsPanel.Controls.Add(label9);
            detailsPanel.Controls.Add(label10);
            detailsPanel.Controls.Add(fromLabel);
            detailsPanel.Controls.Add(subjectLabel);
            detailsPanel.Controls.Add(dateLabel);
            detailsPanel.Controls.Add(toLabel);
            detailsPanel.Controls.Add(ccLabel);
            detailsPanel.Dock = DockStyle.Fill;
            label6.Location = new Point(6, 6);
            label6.Size = new Size(60, 18);
            label6.Text = "From:";
            label7.Location = new Point(6, 24);
            label7.Size = new Size(60, 18);
            label7.Text = "Subject:";
            label8.Location = new Point(6, 42);
            label8.Size = new Size(60, 18);
            label8.Text = "Date:";
            label9.Location = new Point(6, 60);
            label9.Size = new Size(60, 18);
            label9.Text = "To:";
            label10.Location = new Point(6, 78);
            label10.Size = new Size(60, 18);
            label10.Text = "Cc:";
            fromLabel.Location = new Point(70, 6);
            fromLabel.Name = "fromLabel";
            fromLabel.Size = new Size(600, 18);
            subjectLabel.Location = new Point(70, 24);
            subjectLabel.Name = "subjectLabel";
            subjectLabel.Size = new Size(600, 18);
            dateLabel.Location = new Point(70, 42);
            dateLabel.Name = "dateLabel";
            dateLabel.Size = new Size(600, 18);
            toLabel.Location = new Point(70, 60);
            toLabel.Name = "toLabel";
            toLabel.Size = new Size(600, 18);
            ccLabel.Location = new Point(70, 78);
            ccLabel.Name = "ccLabel";
            ccLabel.Size = new Size(600, 18);
            webBrowser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            webBrowser.Location = new Point(0, 100);
            webBrowser.Name = "webBrowser";
            webBrowser.Size = new Size(680, 260);
            // 
            // attachmentPanel
            // 
            attachmentPanel.Controls.Add(attachmentListView);
            attachmentPanel.Dock = DockStyle.Fill;
            attachmentListView.Dock = DockStyle.Fill;
            attachmentListView.LargeImageList = largeImageList;
            attachmentListView.Name = "attachmentListView";
            attachmentListView.SmallImageList = smallImageList;
            attachmentListView.View = View.List;
            smallImageList.ImageSize = new Size(16, 16);
            largeImageList.ImageSize = new Size(32, 32);
            // 
            // loadingPanel
            // 
            loadingPanel.Anchor = AnchorStyles.None;
            loadingPanel.BorderStyle = BorderStyle.FixedSingle;
            loadingPanel.Controls.Add(loadingCircle);
            loadingPanel.Controls.Add(loadingLabel);
            loadingPanel.Controls.Add(cancelButton);
            loadingPanel.Location = new Point(470, 320);
            loadingPanel.Name = "loadingPanel";
            loadingPanel.Size = new Size(260, 110);
            loadingPanel.Visible = false;
            loadingCircle.BackColor = Color.Transparent;
            loadingCircle.Color = Color.SteelBlue;
            loadingCircle.Location = new Point(10, 10);
            loadingCircle.Name = "loadingCircle";
            loadingCircle.Size = new Size(60, 60);
            loadingCircle.StylePreset = LoadingCircle.StylePresets.MacOSX;
            loadingLabel.Location = new Point(80, 30);
            loadingLabel.Name = "loadingLabel";
            loadingLabel.Size = new Size(170, 20);
            cancelButton.Location = new Point(170, 76);
            cancelButton.Size = new Size(80, 26);
            cancelButton.Text = "Stop";
            cancelButton.Click += StopToolStripMenuItem_Click;
            // 
            // autoCheckBox
            // 
            autoCheckBox.Name = "autoCheckBox";
            autoCheckBox.Visible = false;
            // 
            // Form1
            // 
            ClientSize = new Size(1200, 760);
            Controls.Add(loadingPanel);
            Controls.Add(mainSplitContainer);
            Controls.Add(toolStrip);
            Controls.Add(menuStrip);
            Controls.Add(statusStrip);
            Controls.Add(autoCheckBox);
            MainMenuStrip = menuStrip;
            Name = "Form1";
            StartPosition = FormStartPosition.CenterScreen;
            FormClosing += Form1_FormClosing;
            ((ISupportInitialize)(objectListView)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
