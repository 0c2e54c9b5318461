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
            plaD26ZeXa = new StatusStrip();
            OXCDHDi4Sn = new ToolStripProgressBar();
            fUVDl7mXAY = new ToolStripStatusLabel();
            mainSplitContainer = new SplitContainer();
            folderPanel = new Panel();
            jgtDojlpen = new TreeView();
            dLBDZvZHWo = new ImageList(components);
            IipDLMB2dj = new OutlookBar();
            contentSplitContainer = new SplitContainer();
            listPanel = new Panel();
            headerPanel = new Panel();
            pictureBox = new PictureBox();
            myDDtTrQAJ = new Label();
            HJJDuaa0Px = new FastObjectListView();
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
            quHDSZSiVJ = new Label();
            BSjD628Zdp = new Label();
            J4PDi9fRlB = new Label();
            tXFDEegZJl = new Label();
            rw7Dbh1Ndw = new Label();
            jTfD1xFrVm = new WebBrowser();
            attachmentPanel = new Panel();
            WMSDOoOLIY = new ListView();
            smallImageList = new ImageList(components);
            largeImageList = new ImageList(components);
            b9IDq4gZIl = new Panel();
            GTaDmoPGFB = new LoadingCircle();
            l0mDw72DH2 = new Label();
            cancelButton = new Button();
            autoCheckBox = new CheckBox();
            ((ISupportInitialize)(HJJDuaa0Px)).BeginInit();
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
            menuItem5.Click += commitToolStripMenuItem_Click;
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
            // plaD26ZeXa
            // 
            plaD26ZeXa.Items.AddRange(new ToolStripItem[] { OXCDHDi4Sn, fUVDl7mXAY });
            plaD26ZeXa.Name = "plaD26ZeXa";
            OXCDHDi4Sn.Size = new Size(200, 16);
            fUVDl7mXAY.Name = "fUVDl7mXAY";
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
            folderPanel.Controls.Add(jgtDojlpen);
            folderPanel.Controls.Add(IipDLMB2dj);
            folderPanel.Dock = DockStyle.Fill;
            // 
            // jgtDojlpen
            // 
            jgtDojlpen.CheckBoxes = true;
            jgtDojlpen.Dock = DockStyle.Fill;
            jgtDojlpen.HideSelection = false;
            jgtDojlpen.Name = "jgtDojlpen";
            jgtDojlpen.AfterSelect += FolderTree_AfterSelect;
            jgtDojlpen.AfterCheck += jgtDojlpen_AfterCheck;
            // 
            // dLBDZvZHWo
            // 
            dLBDZvZHWo.ColorDepth = ColorDepth.Depth32Bit;
            dLBDZvZHWo.ImageSize = new Size(16, 16);
            for (int i = 0; i <= 12; i++)
            {
                dLBDZvZHWo.Images.Add(new Bitmap(16, 16));
            }
            // 
            // IipDLMB2dj
            // 
            IipDLMB2dj.Buttons.Add(new OutlookBarButton("Mail"));
            IipDLMB2dj.Buttons.Add(new OutlookBarButton("Contacts"));
            IipDLMB2dj.Buttons.Add(new OutlookBarButton("Task"));
            IipDLMB2dj.Buttons.Add(new OutlookBarButton("Calendar"));
            IipDLMB2dj.Buttons.Add(new OutlookBarButton("Notes"));
            IipDLMB2dj.Buttons.Add(new OutlookBarButton("Journal Entry"));
            IipDLMB2dj.Dock = DockStyle.Bottom;
            IipDLMB2dj.Name = "IipDLMB2dj";
            IipDLMB2dj.Size = new Size(260, 192);
            IipDLMB2dj.ButtonClick += OutlookBar_ButtonClick;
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
            listPanel.Controls.Add(HJJDuaa0Px);
            listPanel.Controls.Add(headerPanel);
            listPanel.Dock = DockStyle.Fill;
            // 
            // headerPanel
            // 
            headerPanel.Controls.Add(myDDtTrQAJ);
            headerPanel.Controls.Add(pictureBox);
            headerPanel.Dock = DockStyle.Top;
            headerPanel.Size = new Size(900, 28);
            pictureBox.Dock = DockStyle.Left;
            pictureBox.Size = new Size(28, 28);
            myDDtTrQAJ.Dock = DockStyle.Fill;
            myDDtTrQAJ.Font = new Font("Tahoma", 11F, FontStyle.Bold);
            myDDtTrQAJ.Name = "myDDtTrQAJ";
            myDDtTrQAJ.Text = "Mail";
            myDDtTrQAJ.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // HJJDuaa0Px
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
            HJJDuaa0Px.AllColumns.Add(column1);
            HJJDuaa0Px.AllColumns.Add(column2);
            HJJDuaa0Px.AllColumns.Add(column3);
            HJJDuaa0Px.AllColumns.Add(column4);
            HJJDuaa0Px.AllColumns.Add(column5);
            HJJDuaa0Px.AllColumns.Add(column6);
            HJJDuaa0Px.Columns.AddRange(new ColumnHeader[] { column1, column2, column3, column4, column5, column6 });
            HJJDuaa0Px.ContextMenuStrip = contextMenu;
            HJJDuaa0Px.Dock = DockStyle.Fill;
            HJJDuaa0Px.FullRowSelect = true;
            HJJDuaa0Px.HideSelection = false;
            HJJDuaa0Px.Name = "HJJDuaa0Px";
            HJJDuaa0Px.ShowGroups = false;
            HJJDuaa0Px.SmallImageList = listImageList;
            HJJDuaa0Px.View = View.Details;
            HJJDuaa0Px.SelectedIndexChanged += ShowSelectedMessage;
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
            detailsPanel.Controls.Add(jTfD1xFrVm);
            detailsPanel.Controls.Add(label6);
            detailsPanel.Controls.Add(label7);
            detailsPanel.Controls.Add(label8);
            detailsPanel.Controls.Add(label9);
            detailsPanel.Controls.Add(label10);
            detailsPanel.Controls.Add(quHDSZSiVJ);
            detailsPanel.Controls.Add(BSjD628Zdp);
            detailsPanel.Controls.Add(J4PDi9fRlB);
            detailsPanel.Controls.Add(tXFDEegZJl);
            detailsPanel.Controls.Add(rw7Dbh1Ndw);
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
            quHDSZSiVJ.Location = new Point(70, 6);
            quHDSZSiVJ.Name = "quHDSZSiVJ";
            quHDSZSiVJ.Size = new Size(600, 18);
            BSjD628Zdp.Location = new Point(70, 24);
            BSjD628Zdp.Name = "BSjD628Zdp";
            BSjD628Zdp.Size = new Size(600, 18);
            J4PDi9fRlB.Location = new Point(70, 42);
            J4PDi9fRlB.Name = "J4PDi9fRlB";
            J4PDi9fRlB.Size = new Size(600, 18);
            tXFDEegZJl.Location = new Point(70, 60);
            tXFDEegZJl.Name = "tXFDEegZJl";
            tXFDEegZJl.Size = new Size(600, 18);
            rw7Dbh1Ndw.Location = new Point(70, 78);
            rw7Dbh1Ndw.Name = "rw7Dbh1Ndw";
            rw7Dbh1Ndw.Size = new Size(600, 18);
            jTfD1xFrVm.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            jTfD1xFrVm.Location = new Point(0, 100);
            jTfD1xFrVm.Name = "jTfD1xFrVm";
            jTfD1xFrVm.Size = new Size(680, 260);
            // 
            // attachmentPanel
            // 
            attachmentPanel.Controls.Add(WMSDOoOLIY);
            attachmentPanel.Dock = DockStyle.Fill;
            WMSDOoOLIY.Dock = DockStyle.Fill;
            WMSDOoOLIY.LargeImageList = largeImageList;
            WMSDOoOLIY.Name = "WMSDOoOLIY";
            WMSDOoOLIY.SmallImageList = smallImageList;
            WMSDOoOLIY.View = View.List;
            smallImageList.ImageSize = new Size(16, 16);
            largeImageList.ImageSize = new Size(32, 32);
            // 
            // b9IDq4gZIl
            // 
            b9IDq4gZIl.Anchor = AnchorStyles.None;
            b9IDq4gZIl.BorderStyle = BorderStyle.FixedSingle;
            b9IDq4gZIl.Controls.Add(GTaDmoPGFB);
            b9IDq4gZIl.Controls.Add(l0mDw72DH2);
            b9IDq4gZIl.Controls.Add(cancelButton);
            b9IDq4gZIl.Location = new Point(470, 320);
            b9IDq4gZIl.Name = "b9IDq4gZIl";
            b9IDq4gZIl.Size = new Size(260, 110);
            b9IDq4gZIl.Visible = false;
            GTaDmoPGFB.BackColor = Color.Transparent;
            GTaDmoPGFB.Color = Color.SteelBlue;
            GTaDmoPGFB.Location = new Point(10, 10);
            GTaDmoPGFB.Name = "GTaDmoPGFB";
            GTaDmoPGFB.Size = new Size(60, 60);
            GTaDmoPGFB.StylePreset = LoadingCircle.StylePresets.MacOSX;
            l0mDw72DH2.Location = new Point(80, 30);
            l0mDw72DH2.Name = "l0mDw72DH2";
            l0mDw72DH2.Size = new Size(170, 20);
            cancelButton.Location = new Point(170, 76);
            cancelButton.Size = new Size(80, 26);
            cancelButton.Text = "Stop";
            cancelButton.Click += commitToolStripMenuItem_Click;
            // 
            // autoCheckBox
            // 
            autoCheckBox.Name = "autoCheckBox";
            autoCheckBox.Visible = false;
            // 
            // Form1
            // 
            ClientSize = new Size(1200, 760);
            Controls.Add(b9IDq4gZIl);
            Controls.Add(mainSplitContainer);
            Controls.Add(toolStrip);
            Controls.Add(menuStrip);
            Controls.Add(plaD26ZeXa);
            Controls.Add(autoCheckBox);
            MainMenuStrip = menuStrip;
            Name = "Form1";
            StartPosition = FormStartPosition.CenterScreen;
            FormClosing += Form1_FormClosing;
            ((ISupportInitialize)(HJJDuaa0Px)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
