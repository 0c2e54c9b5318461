using System;
using System.Windows.Forms;
using MRG.Controls.UI;
using BrightIdeasSoftware;
using MarkupConverter;
using System.Drawing;
using System.ComponentModel;

namespace PelmeVan
{
    public partial class SaveData : Form
    {
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SaveData));
            textBox1 = new TextBox();
            groupBox1 = new GroupBox();
            radioButton8 = new RadioButton();
            radioButton7 = new RadioButton();
            radioButton6 = new RadioButton();
            radioButton5 = new RadioButton();
            radioButton4 = new RadioButton();
            radioButton3 = new RadioButton();
            radioButton2 = new RadioButton();
            radioButton1 = new RadioButton();
            radioLocal = new RadioButton();
            groupBox4 = new GroupBox();
            button2 = new Button();
            linkSelectPST = new LinkLabel();
            btnBrowser = new Button();
            button3 = new Button();
            progressBar1 = new ProgressBar();
            label2 = new Label();
            folderBrowserDialog1 = new FolderBrowserDialog();
            linkLabel2 = new LinkLabel();
            treeView1 = new TreeView();
            imageList1 = new ImageList(components);
            statusStrip1 = new StatusStrip();
            PN_Explorer = new Panel();
            linkSelectAll = new LinkLabel();
            checkBox1 = new CheckBox();
            label1 = new Label();
            groupBox2 = new GroupBox();
            comboBox1 = new ComboBox();
            label3 = new Label();
            groupBox3 = new GroupBox();
            checkedListBox1 = new CheckBox();
            label5 = new Label();
            label4 = new Label();
            dateTimePicker2 = new DateTimePicker();
            dateTimePicker1 = new DateTimePicker();
            groupBox6 = new GroupBox();
            panel1 = new Panel();
            loadingCircle2 = new LoadingCircle();
            label6 = new Label();
            olvMessageList = new FastObjectListView();
            olvColumn7 = new OLVColumn();
            olvColumn8 = new OLVColumn();
            groupBox1.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox6.SuspendLayout();
            panel1.SuspendLayout();
            ((ISupportInitialize)(olvMessageList)).BeginInit();
            SuspendLayout();
            // 
            // textBox1
            // 
            textBox1.Enabled = false;
            textBox1.Location = new Point(11, 13);
            textBox1.Multiline = true;
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(383, 22);
            textBox1.TabIndex = 5;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(radioButton8);
            groupBox1.Controls.Add(radioButton7);
            groupBox1.Controls.Add(radioButton6);
            groupBox1.Controls.Add(radioButton5);
            groupBox1.Controls.Add(radioButton4);
            groupBox1.Controls.Add(radioButton3);
            groupBox1.Controls.Add(radioButton2);
            groupBox1.Controls.Add(radioButton1);
            groupBox1.Controls.Add(radioLocal);
            groupBox1.Location = new Point(406, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(96, 19);
            groupBox1.TabIndex = 7;
            groupBox1.TabStop = false;
            groupBox1.Visible = false;
            // 
            // radioButton8
            // 
            radioButton8.AutoSize = true;
            radioButton8.Location = new Point(373, 82);
            radioButton8.Name = "radioButton8";
            radioButton8.Size = new Size(86, 17);
            radioButton8.TabIndex = 9;
            radioButton8.TabStop = true;
            radioButton8.Text = "radioButton8";
            radioButton8.UseVisualStyleBackColor = true;
            // 
            // radioButton7
            // 
            radioButton7.AutoSize = true;
            radioButton7.Location = new Point(186, 81);
            radioButton7.Name = "radioButton7";
            radioButton7.Size = new Size(86, 17);
            radioButton7.TabIndex = 8;
            radioButton7.TabStop = true;
            radioButton7.Text = "radioButton7";
            radioButton7.UseVisualStyleBackColor = true;
            // 
            // radioButton6
            // 
            radioButton6.AutoSize = true;
            radioButton6.Location = new Point(11, 82);
            radioButton6.Name = "radioButton6";
            radioButton6.Size = new Size(93, 17);
            radioButton6.TabIndex = 7;
            radioButton6.TabStop = true;
            radioButton6.Text = "radioButton6";
            radioButton6.UseVisualStyleBackColor = true;
            // 
            // radioButton5
            // 
            radioButton5.AutoSize = true;
            radioButton5.Location = new Point(373, 49);
            radioButton5.Name = "radioButton5";
            radioButton5.Size = new Size(96, 17);
            radioButton5.TabIndex = 6;
            radioButton5.TabStop = true;
            radioButton5.Text = "radioButton5";
            radioButton5.UseVisualStyleBackColor = true;
            // 
            // radioButton4
            // 
            radioButton4.AutoSize = true;
            radioButton4.Location = new Point(373, 22);
            radioButton4.Name = "radioButton4";
            radioButton4.Size = new Size(94, 17);
            radioButton4.TabIndex = 5;
            radioButton4.TabStop = true;
            radioButton4.Text = "radioButton4";
            radioButton4.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            radioButton3.AutoSize = true;
            radioButton3.Location = new Point(184, 50);
            radioButton3.Name = "radioButton3";
            radioButton3.Size = new Size(95, 17);
            radioButton3.TabIndex = 4;
            radioButton3.TabStop = true;
            radioButton3.Text = "radioButton3";
            radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            radioButton2.AutoSize = true;
            radioButton2.Location = new Point(11, 50);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new Size(89, 17);
            radioButton2.TabIndex = 3;
            radioButton2.TabStop = true;
            radioButton2.Text = "radioButton2";
            radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            radioButton1.AutoSize = true;
            radioButton1.Location = new Point(184, 20);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new Size(87, 17);
            radioButton1.TabIndex = 2;
            radioButton1.TabStop = true;
            radioButton1.Text = "radioButton1";
            radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioLocal
            // 
            radioLocal.AutoSize = true;
            radioLocal.Checked = true;
            radioLocal.Location = new Point(10, 19);
            radioLocal.Name = "radioLocal";
            radioLocal.Size = new Size(86, 17);
            radioLocal.TabIndex = 1;
            radioLocal.TabStop = true;
            radioLocal.Text = "radioButton1";
            radioLocal.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(button2);
            groupBox4.Controls.Add(textBox1);
            groupBox4.Location = new Point(211, 21);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(481, 43);
            groupBox4.TabIndex = 12;
            groupBox4.TabStop = false;
            // 
            // button2
            // 
            button2.Location = new Point(400, 12);
            button2.Name = "button2";
            button2.Size = new Size(75, 24);
            button2.TabIndex = 6;
            button2.Text = "Navigate";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new EventHandler(button2_Click);
            // 
            // linkSelectPST
            // 
            linkSelectPST.AutoSize = true;
            linkSelectPST.LinkBehavior = LinkBehavior.NeverUnderline;
            linkSelectPST.Location = new Point(211, 9);
            linkSelectPST.Name = "linkSelectPST";
            linkSelectPST.Size = new Size(119, 13);
            linkSelectPST.TabIndex = 13;
            linkSelectPST.TabStop = true;
            linkSelectPST.Text = "Select Destination File:";
            // 
            // button1
            // 
            btnBrowser.Location = new Point(267, 492);
            btnBrowser.Name = "button1";
            btnBrowser.Size = new Size(120, 32);
            btnBrowser.TabIndex = 14;
            btnBrowser.Text = "Start Conversion!";
            btnBrowser.UseVisualStyleBackColor = true;
            btnBrowser.Click += new EventHandler(OpenForm);
            // 
            // button3
            // 
            button3.Location = new Point(393, 492);
            button3.Name = "button3";
            button3.Size = new Size(85, 32);
            button3.TabIndex = 15;
            button3.Text = "Close";
            button3.UseVisualStyleBackColor = true;
            button3.Click += new EventHandler(button3_Click);
            // 
            // progressBar1
            // 
            progressBar1.Location = new Point(211, 473);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(484, 12);
            progressBar1.TabIndex = 17;
            // 
            // label2
            // 
            label2.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.Location = new Point(7, 58);
            label2.Name = "label2";
            label2.Size = new Size(470, 29);
            label2.TabIndex = 18;
            // 
            // linkLabel2
            // 
            linkLabel2.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLabel2.Location = new Point(7, 22);
            linkLabel2.Name = "linkLabel2";
            linkLabel2.Size = new Size(470, 26);
            linkLabel2.TabIndex = 19;
            linkLabel2.TabStop = true;
            linkLabel2.Text = "linkLabel2";
            // 
            // treeView1
            // 
            treeView1.CheckBoxes = true;
            treeView1.FullRowSelect = true;
            treeView1.HideSelection = false;
            treeView1.ImageIndex = 0;
            treeView1.ImageList = imageList1;
            treeView1.Location = new Point(3, 3);
            treeView1.Name = "treeView1";
            treeView1.SelectedImageIndex = 0;
            treeView1.Size = new Size(198, 527);
            treeView1.TabIndex = 20;
            treeView1.AfterCheck += new TreeViewEventHandler(p_Import_AfterCheck);
            // 
            // imageList1
            // 
            imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            imageList1.TransparentColor = Color.Transparent;
            // 
            // statusStrip1
            // 
            statusStrip1.Location = new Point(0, 531);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(701, 22);
            statusStrip1.TabIndex = 21;
            statusStrip1.Text = "statusStrip1";
            // 
            // PN_Explorer
            // 
            PN_Explorer.BorderStyle = BorderStyle.FixedSingle;
            PN_Explorer.ForeColor = SystemColors.ActiveCaption;
            PN_Explorer.Location = new Point(204, 0);
            PN_Explorer.Name = "PN_Explorer";
            PN_Explorer.Size = new Size(1, 529);
            PN_Explorer.TabIndex = 22;
            // 
            // linkSelectAll
            // 
            linkSelectAll.AutoSize = true;
            linkSelectAll.LinkBehavior = LinkBehavior.NeverUnderline;
            linkSelectAll.Location = new Point(212, 72);
            linkSelectAll.Name = "linkSelectAll";
            linkSelectAll.Size = new Size(82, 13);
            linkSelectAll.TabIndex = 23;
            linkSelectAll.TabStop = true;
            linkSelectAll.Text = "Select All Items";
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.Location = new Point(6, 0);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new Size(70, 17);
            checkBox1.TabIndex = 24;
            checkBox1.Text = "Items on";
            checkBox1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(206, 27);
            label1.Name = "label1";
            label1.Size = new Size(22, 13);
            label1.TabIndex = 26;
            label1.Text = "On:";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(comboBox1);
            groupBox2.Controls.Add(label3);
            groupBox2.Controls.Add(checkBox1);
            groupBox2.Controls.Add(label1);
            groupBox2.Location = new Point(211, 248);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(482, 55);
            groupBox2.TabIndex = 27;
            groupBox2.TabStop = false;
            // 
            // comboBox1
            // 
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.FormattingEnabled = true;
            comboBox1.Items.AddRange(new object[] { "", "F5", "F6", "F7", "F8", "F9", "F10", "F11", "F12", "MTD", "MTM", "WTD", "YTD" });
            comboBox1.Location = new Point(138, 23);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new Size(60, 21);
            comboBox1.TabIndex = 28;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(60, 27);
            label3.Name = "label3";
            label3.Size = new Size(76, 13);
            label3.TabIndex = 27;
            label3.Text = "Date duration:";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(checkedListBox1);
            groupBox3.Controls.Add(label5);
            groupBox3.Controls.Add(label4);
            groupBox3.Controls.Add(dateTimePicker2);
            groupBox3.Controls.Add(dateTimePicker1);
            groupBox3.FlatStyle = FlatStyle.Flat;
            groupBox3.Location = new Point(212, 304);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(483, 60);
            groupBox3.TabIndex = 28;
            groupBox3.TabStop = false;
            // 
            // checkedListBox1
            // 
            checkedListBox1.AutoSize = true;
            checkedListBox1.Location = new Point(7, 0);
            checkedListBox1.Name = "checkedListBox1";
            checkedListBox1.Size = new Size(108, 17);
            checkedListBox1.TabIndex = 4;
            checkedListBox1.Text = "Custom Duration";
            checkedListBox1.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(238, 29);
            label5.Name = "label5";
            label5.Size = new Size(52, 13);
            label5.TabIndex = 3;
            label5.Text = "End Date";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(1, 29);
            label4.Name = "label4";
            label4.Size = new Size(55, 13);
            label4.TabIndex = 2;
            label4.Text = "Start Date";
            // 
            // dateTimePicker2
            // 
            dateTimePicker2.Location = new Point(292, 26);
            dateTimePicker2.Name = "dateTimePicker2";
            dateTimePicker2.Size = new Size(185, 20);
            dateTimePicker2.TabIndex = 1;
            // 
            // dateTimePicker1
            // 
            dateTimePicker1.Location = new Point(55, 26);
            dateTimePicker1.Name = "dateTimePicker1";
            dateTimePicker1.Size = new Size(183, 20);
            dateTimePicker1.TabIndex = 0;
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(linkLabel2);
            groupBox6.Controls.Add(label2);
            groupBox6.Location = new Point(212, 370);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new Size(484, 96);
            groupBox6.TabIndex = 29;
            groupBox6.TabStop = false;
            groupBox6.Text = "Destination Folder:";
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(loadingCircle2);
            panel1.Controls.Add(label6);
            panel1.Location = new Point(482, 493);
            panel1.Name = "panel1";
            panel1.Size = new Size(214, 31);
            panel1.TabIndex = 20;
            panel1.Visible = false;
            // 
            // loadingCircle2
            // 
            loadingCircle2.Active = false;
            loadingCircle2.BackColor = Color.Transparent;
            loadingCircle2.Color = Color.DarkGray;
            loadingCircle2.ForeColor = SystemColors.HotTrack;
            loadingCircle2.InnerCircleRadius = 5;
            loadingCircle2.Location = new Point(0, 3);
            loadingCircle2.Name = "loadingCircle2";
            loadingCircle2.NumberSpoke = 12;
            loadingCircle2.OuterCircleRadius = 11;
            loadingCircle2.RotationSpeed = 80;
            loadingCircle2.Size = new Size(37, 24);
            loadingCircle2.SpokeThickness = 2;
            loadingCircle2.StylePreset = LoadingCircle.StylePresets.MacOSX;
            loadingCircle2.TabIndex = 15;
            loadingCircle2.Text = "loadingCircle2";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(40, 8);
            label6.Name = "label6";
            label6.Size = new Size(157, 13);
            label6.TabIndex = 0;
            label6.Text = "Preparing selected Archive...";
            // 
            // olvMessageList
            // 
            olvMessageList.AllColumns.Add(olvColumn7);
            olvMessageList.AllColumns.Add(olvColumn8);
            olvMessageList.AllowColumnReorder = true;
            olvMessageList.AllowDrop = true;
            olvMessageList.CellEditUseWholeCell = false;
            olvMessageList.CheckBoxes = true;
            olvMessageList.CheckedAspectName = "Checked";
            olvMessageList.Columns.AddRange(new ColumnHeader[] { olvColumn7, olvColumn8 });
            olvMessageList.Cursor = Cursors.Default;
            olvMessageList.FullRowSelect = true;
            olvMessageList.GridLines = true;
            olvMessageList.HeaderUsesThemes = true;
            olvMessageList.HeaderWordWrap = true;
            olvMessageList.HideSelection = false;
            olvMessageList.HighlightBackgroundColor = Color.Empty;
            olvMessageList.HighlightForegroundColor = Color.Empty;
            olvMessageList.IncludeColumnHeadersInCopy = true;
            olvMessageList.Location = new Point(213, 92);
            olvMessageList.Name = "olvMessageList";
            olvMessageList.ShowGroups = false;
            olvMessageList.ShowImagesOnSubItems = true;
            olvMessageList.Size = new Size(481, 147);
            olvMessageList.TabIndex = 31;
            olvMessageList.UseCompatibleStateImageBehavior = false;
            olvMessageList.UseSubItemCheckBoxes = true;
            olvMessageList.View = View.Details;
            olvMessageList.VirtualMode = true;
            // 
            // olvColumn7
            // 
            olvColumn7.AspectName = "MessageID";
            olvColumn7.ButtonMaxWidth = 222;
            olvColumn7.Groupable = false;
            olvColumn7.HeaderCheckBoxUpdatesRowCheckBoxes = false;
            olvColumn7.HeaderForeColor = Color.FromArgb(192, 192, 255);
            olvColumn7.Text = "Message Id";
            olvColumn7.Width = 100;
            // 
            // olvColumn8
            // 
            olvColumn8.AspectName = "Caption";
            olvColumn8.FillsFreeSpace = true;
            olvColumn8.Text = "Caption";
            olvColumn8.Width = 160;
            // 
            // SaveData
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(243, 243, 243);
            ClientSize = new Size(701, 553);
            Controls.Add(olvMessageList);
            Controls.Add(panel1);
            Controls.Add(groupBox6);
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(linkSelectAll);
            Controls.Add(PN_Explorer);
            Controls.Add(statusStrip1);
            Controls.Add(treeView1);
            Controls.Add(progressBar1);
            Controls.Add(button3);
            Controls.Add(btnBrowser);
            Controls.Add(linkSelectPST);
            Controls.Add(groupBox4);
            Controls.Add(groupBox1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SaveData";
            SizeGripStyle = SizeGripStyle.Show;
            StartPosition = FormStartPosition.CenterParent;
            Text = "TorveNia NSF Converter";
            Load += new EventHandler(SaveData_Load);
            FormClosing += new FormClosingEventHandler(SaveData_FormClosing);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox6.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)(olvMessageList)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
