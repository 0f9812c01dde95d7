/*
 * Builds the window's menus, toolbars, split panes and status bar, and hooks up their event
 * handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using CefSharp;
using CefSharp.WinForms;
using HtmlAgilityPack;
using System.Media;
using System.Management;
using System.Collections.Generic;

public partial class BrowserForm : Form {
    /// <summary>
    /// Layout stays suspended until every control is configured, then resumes once at the end.
    /// </summary>
    private void InitializeComponent() {
        splitContainer1 = new SplitContainer();
        panel1 = new Panel();
        panelTransperent = new Panel();
        pMessage = new Panel();
        label1 = new Label();
        pictureBox2 = new PictureBox();
        toolStripContainer1 = new ToolStripContainer();
        label10 = new Label();
        label11 = new Label();
        webBrowserToolStrip = new ToolStrip();
        toolBack = new ToolStripButton();
        toolForward = new ToolStripButton();
        webBrowserToolStripTextBox = new ToolStripTextBox();
        toolGo = new ToolStripButton();
        statusStrip1 = new StatusStrip();
        toolStripStatusLabel2 = new ToolStripStatusLabel();
        menuStrip1 = new MenuStrip();
        menuFile = new ToolStripMenuItem();
        toolImport = new ToolStripMenuItem();
        toolStripSeparator9 = new ToolStripSeparator();
        toolPaidService = new ToolStripMenuItem();
        toolStripSeparator11 = new ToolStripSeparator();
        toolSelectFolder = new ToolStripMenuItem();
        toolStripSeparator5 = new ToolStripSeparator();
        toolBackURLList = new ToolStripMenuItem();
        toolStripSeparator4 = new ToolStripSeparator();
        toolErrorURLList = new ToolStripMenuItem();
        toolStripListActions = new ToolStripMenuItem();
        toolRemoveURS = new ToolStripMenuItem();
        toolStripSeparator3 = new ToolStripSeparator();
        toolClearList = new ToolStripMenuItem();
        toolStripSeparator13 = new ToolStripSeparator();
        toolPasteURLs = new ToolStripMenuItem();
        menuTools = new ToolStripMenuItem();
        aboutToolStripMenuItem = new ToolStripMenuItem();
        toolStripSeparator12 = new ToolStripSeparator();
        toolHelp = new ToolStripMenuItem();
        toolStripSeparator14 = new ToolStripSeparator();
        toolFAQ = new ToolStripMenuItem();
        toolStripSeparator15 = new ToolStripSeparator();
        releaseNotesToolStripMenuItem1 = new ToolStripMenuItem();
        nowToolStripMenuItem = new ToolStripMenuItem();
        lblSummary = new Label();
        lTotalCompleted = new Label();
        lTotalIncomplete = new Label();
        linkHelp = new Label();
        linkNavigateLists = new Label();
        kworker = new System.ComponentModel.BackgroundWorker();
        worker = new System.ComponentModel.BackgroundWorker();
        label19 = new Label();
        btnImportURLs = new Button();
        toolStrip1 = new ToolStrip();
        toolAnalysis = new ToolStripButton();
        toolStripSeparator1 = new ToolStripSeparator();
        toolCancel = new ToolStripButton();
        toolStripSeparator10 = new ToolStripSeparator();
        toolOpenOutputFolder = new ToolStripButton();
        toolStripSeparator2 = new ToolStripSeparator();
        toolClearOutputFolder = new ToolStripButton();
        toolStripSeparator6 = new ToolStripSeparator();
        toolRefreshErrorURL = new ToolStripButton();
        toolStripSeparator7 = new ToolStripSeparator();
        toolClear = new ToolStripButton();
        toolStripSeparator8 = new ToolStripSeparator();
        btnFilterURLList = new ToolStripButton();
        toolStripSeparator17 = new ToolStripSeparator();
        btnIncreaseThreads = new ToolStripButton();
        toolStripSeparator18 = new ToolStripSeparator();
        btnDecreaseThreads = new ToolStripButton();
        toolStripSeparator19 = new ToolStripSeparator();
        btnHealthHide = new ToolStripButton();
        toolStripSeparator20 = new ToolStripSeparator();
        btnScript = new ToolStripButton();
        toolStripSeparator21 = new ToolStripSeparator();
        btnHighlight = new ToolStripButton();
        toolStripSeparator22 = new ToolStripSeparator();
        toolHowToHelp = new ToolStripButton();
        toolStripSeparator23 = new ToolStripSeparator();
        btnHowToInstall = new ToolStripButton();
        installServiceToolStripMenuItem = new ToolStripMenuItem();
        toolStripSeparator24 = new ToolStripSeparator();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowserForm));
        ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
        splitContainer1.Panel1.SuspendLayout();
        splitContainer1.Panel2.SuspendLayout();
        splitContainer1.SuspendLayout();
        panelTransperent.SuspendLayout();
        pMessage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
        toolStripContainer1.ContentPanel.SuspendLayout();
        toolStripContainer1.TopToolStripPanel.SuspendLayout();
        toolStripContainer1.SuspendLayout();
        webBrowserToolStrip.SuspendLayout();
        statusStrip1.SuspendLayout();
        menuStrip1.SuspendLayout();
        toolStrip1.SuspendLayout();
        SuspendLayout();
        // 
        // splitContainer1
        // 
        splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        splitContainer1.BorderStyle = BorderStyle.FixedSingle;
        splitContainer1.Location = new Point(0, 73);
        splitContainer1.Name = "splitContainer1";
        // 
        // splitContainer1.Panel1
        // 
        splitContainer1.Panel1.Controls.Add(panel1);
        splitContainer1.Panel1.Controls.Add(panelTransperent);
        splitContainer1.Panel1.Margin = new Padding(0, 0, 0, 5);
        splitContainer1.Panel1MinSize = 300;
        // 
        // splitContainer1.Panel2
        // 
        splitContainer1.Panel2.BackColor = SystemColors.ControlLightLight;
        splitContainer1.Panel2.Controls.Add(toolStripContainer1);
        splitContainer1.Panel2MinSize = 300;
        splitContainer1.Size = new Size(1236, 352);
        splitContainer1.SplitterDistance = 591;
        splitContainer1.SplitterWidth = 8;
        splitContainer1.TabIndex = 0;
        splitContainer1.SplitterMoved += new SplitterEventHandler(SplitContainer1_SplitterMoved);
        splitContainer1.Paint += new PaintEventHandler(SplitContainer1_Paint);
        splitContainer1.MouseClick += new MouseEventHandler(splitContainer1_MouseClick);
        splitContainer1.MouseMove += new MouseEventHandler(splitContainer1_MouseMove);
        // 
        // panel1
        // 
        panel1.BackColor = Color.Snow;
        panel1.Location = new System.Drawing.Point(73, 8);
        panel1.MaximumSize = new System.Drawing.Size(900, 0);
        panel1.Name = "panel1";
        panel1.Size = new System.Drawing.Size(375, 0);
        panel1.TabIndex = 38;
        // 
        // panelTransperent
        // 
        panelTransperent.BackColor = Color.Transparent;
        panelTransperent.Controls.Add(pMessage);
        panelTransperent.Location = new System.Drawing.Point(17, 31);
        panelTransperent.Name = "panelTransperent";
        panelTransperent.Size = new System.Drawing.Size(413, 266);
        panelTransperent.TabIndex = 39;
        panelTransperent.Resize += new EventHandler(panelTransperent_Resize);
        // 
        // pMessage
        // 
        pMessage.Anchor = AnchorStyles.None;
        pMessage.BackColor = SystemColors.Info;
        pMessage.BorderStyle = BorderStyle.FixedSingle;
        pMessage.Controls.Add(label1);
        pMessage.Controls.Add(pictureBox2);
        pMessage.Location = new Point(83, 95);
        pMessage.Name = "pMessage";
        pMessage.Size = new Size(254, 52);
        pMessage.TabIndex = 36;
        // 
        // label1
        // 
        label1.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
        label1.AutoSize = true;
        label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        label1.ForeColor = Color.Crimson;
        label1.Location = new Point(58, 19);
        label1.Name = "label1";
        label1.Size = new Size(179, 13);
        label1.TabIndex = 25;
        label1.Text = "Please wait while opening URL...";
        // 
        // pictureBox2
        // 
        pictureBox2.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
        pictureBox2.Image = ASTWebExtractor.Properties.Resources.DXR;
        pictureBox2.Location = new Point(2, 1);
        pictureBox2.Name = "pictureBox2";
        pictureBox2.Size = new Size(45, 49);
        pictureBox2.TabIndex = 24;
        pictureBox2.TabStop = false;
        // 
        // splitContainer1.Panel2.toolStripContainer1
        // 
        toolStripContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        // 
        // splitContainer1.Panel2.toolStripContainer1.BottomToolStripPanel
        // 
        toolStripContainer1.BottomToolStripPanel.Enabled = false;
        toolStripContainer1.BottomToolStripPanelVisible = false;
        // 
        // splitContainer1.Panel2.toolStripContainer1.ContentPanel
        // 
        toolStripContainer1.ContentPanel.Controls.Add(label10);
        toolStripContainer1.ContentPanel.Controls.Add(label11);
        toolStripContainer1.ContentPanel.Size = new Size(408, 85);
        toolStripContainer1.ContentPanel.SizeChanged += new EventHandler(toolStripContainer1_ContentPanel_SizeChanged);
        toolStripContainer1.ImeMode = ImeMode.NoControl;
        toolStripContainer1.LeftToolStripPanelVisible = false;
        toolStripContainer1.Location = new Point(21, 83);
        toolStripContainer1.Name = "toolStripContainer1";
        toolStripContainer1.RightToolStripPanelVisible = false;
        toolStripContainer1.Size = new Size(408, 112);
        toolStripContainer1.TabIndex = 3;
        toolStripContainer1.Text = "toolStripContainer";
        // 
        // splitContainer1.Panel2.toolStripContainer1.TopToolStripPanel
        // 
        toolStripContainer1.TopToolStripPanel.Controls.Add(webBrowserToolStrip);
        toolStripContainer1.Resize += new EventHandler(toolStripContainer1_Resize);
        // 
        // label10
        // 
        label10.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
        label10.AutoSize = true;
        label10.Location = new Point(8, 45);
        label10.Name = "label10";
        label10.Size = new Size(61, 13);
        label10.TabIndex = 1;
        label10.Text = "TextStatus";
        // 
        // label11
        // 
        label11.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
        label11.AutoSize = true;
        label11.Location = new Point(8, 58);
        label11.Name = "label11";
        label11.Size = new Size(39, 13);
        label11.TabIndex = 0;
        label11.Text = "label11";
        // 
        // webBrowserToolStrip
        // 
        webBrowserToolStrip.Dock = DockStyle.None;
        webBrowserToolStrip.GripStyle = ToolStripGripStyle.Hidden;
        webBrowserToolStrip.ImageScalingSize = new Size(20, 20);
        webBrowserToolStrip.Items.AddRange(new ToolStripItem[] { toolBack, toolForward, webBrowserToolStripTextBox, toolGo });
        webBrowserToolStrip.Location = new Point(0, 0);
        webBrowserToolStrip.Name = "webBrowserToolStrip";
        webBrowserToolStrip.Padding = new Padding(0);
        webBrowserToolStrip.Size = new Size(408, 27);
        webBrowserToolStrip.Stretch = true;
        webBrowserToolStrip.TabIndex = 0;
        // 
        // toolBack
        // 
        toolBack.Enabled = false;
        toolBack.Image = ASTWebExtractor.Properties.Resources.nav_left_green;
        toolBack.ImageTransparentColor = Color.Magenta;
        toolBack.Name = "toolBack";
        toolBack.Size = new Size(56, 24);
        toolBack.Text = "&Back";
        toolBack.Click += new EventHandler(ToolBack_Click);
        // 
        // toolForward
        // 
        toolForward.Enabled = false;
        toolForward.Image = ASTWebExtractor.Properties.Resources.nav_right_green;
        toolForward.ImageTransparentColor = Color.Magenta;
        toolForward.Name = "toolForward";
        toolForward.Size = new Size(74, 24);
        toolForward.Text = "&Forward";
        toolForward.Click += new EventHandler(ToolForward_Click);
        // 
        // webBrowserToolStripTextBox
        // 
        webBrowserToolStripTextBox.AutoSize = false;
        webBrowserToolStripTextBox.BorderStyle = BorderStyle.FixedSingle;
        webBrowserToolStripTextBox.Font = new Font("Segoe UI", 9F);
        webBrowserToolStripTextBox.Name = "webBrowserToolStripTextBox";
        webBrowserToolStripTextBox.Size = new Size(100, 23);
        webBrowserToolStripTextBox.KeyUp += new KeyEventHandler(webBrowserToolStripTextBox_KeyUp);
        // 
        // toolGo
        // 
        toolGo.Image = ASTWebExtractor.Properties.Resources.nav_plain_green;
        toolGo.ImageTransparentColor = Color.Magenta;
        toolGo.Name = "toolGo";
        toolGo.Size = new Size(46, 24);
        toolGo.Text = "&Go";
        toolGo.Click += new EventHandler(ToolGo_Click);
        // 
        // statusStrip1
        // 
        statusStrip1.AutoSize = false;
        statusStrip1.BackColor = Color.Transparent;
        statusStrip1.Font = new Font("Segoe UI", 8.25F);
        statusStrip1.Items.AddRange(new ToolStripItem[] { toolStripStatusLabel2 });
        statusStrip1.Location = new Point(0, 426);
        statusStrip1.Name = "statusStrip1";
        statusStrip1.Size = new Size(1237, 24);
        statusStrip1.TabIndex = 1;
        statusStrip1.Text = "statusStrip1";
        statusStrip1.Resize += new EventHandler(StatusStrip1_Resize);
        // 
        // toolStripStatusLabel2
        // 
        toolStripStatusLabel2.Name = "toolStripStatusLabel2";
        toolStripStatusLabel2.Size = new Size(0, 19);
        // 
        // menuStrip1
        // 
        menuStrip1.AutoSize = false;
        menuStrip1.BackColor = Color.FromArgb(0, 107, 131);
        menuStrip1.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        menuStrip1.Items.AddRange(new ToolStripItem[] { menuFile, toolStripListActions, menuTools, nowToolStripMenuItem });
        menuStrip1.Location = new Point(0, 0);
        menuStrip1.Name = "menuStrip1";
        menuStrip1.Size = new Size(1237, 25);
        menuStrip1.TabIndex = 4;
        menuStrip1.Text = "menuStrip1";
        // 
        // menuFile
        // 
        menuFile.DropDownItems.AddRange(new ToolStripItem[] { toolImport, toolStripSeparator9, toolPaidService, toolStripSeparator11, toolSelectFolder, toolStripSeparator5, toolBackURLList, toolStripSeparator4, toolErrorURLList });
        menuFile.ForeColor = Color.White;
        menuFile.Name = "menuFile";
        menuFile.Size = new Size(35, 21);
        menuFile.Text = "&File";
        menuFile.DropDownClosed += new EventHandler(menuFile_DropDownClosed);
        menuFile.DropDownOpened += new EventHandler(menuFile_DropDownOpened);
        // 
        // toolImport
        // 
        toolImport.Image = ASTWebExtractor.Properties.Resources.importProject;
        toolImport.ImageScaling = ToolStripItemImageScaling.None;
        toolImport.Name = "toolImport";
        toolImport.Size = new Size(234, 38);
        toolImport.Text = "&Import URLs from File...";
        toolImport.Click += new EventHandler(toolImport_Click);
        // 
        // toolStripSeparator9
        // 
        toolStripSeparator9.Name = "toolStripSeparator9";
        toolStripSeparator9.Size = new Size(231, 6);
        // 
        // toolPaidService
        // 
        toolPaidService.Image = ASTWebExtractor.Properties.Resources.paid_32;
        toolPaidService.ImageScaling = ToolStripItemImageScaling.None;
        toolPaidService.Name = "toolPaidService";
        toolPaidService.Size = new Size(234, 38);
        toolPaidService.Text = "SEO paid &service...";
        toolPaidService.Click += new EventHandler(toolPaidService_Click);
        // 
        // toolStripSeparator11
        // 
        toolStripSeparator11.Name = "toolStripSeparator11";
        toolStripSeparator11.Size = new Size(231, 6);
        // 
        // toolSelectFolder
        // 
        toolSelectFolder.Image = ASTWebExtractor.Properties.Resources.folder1;
        toolSelectFolder.ImageScaling = ToolStripItemImageScaling.None;
        toolSelectFolder.Name = "toolSelectFolder";
        toolSelectFolder.Size = new Size(234, 38);
        toolSelectFolder.Text = "&Select output folder...";
        toolSelectFolder.Click += new EventHandler(toolSelectFolder_Click);
        // 
        // toolStripSeparator5
        // 
        toolStripSeparator5.Name = "toolStripSeparator5";
        toolStripSeparator5.Size = new Size(231, 6);
        // 
        // toolBackURLList
        // 
        toolBackURLList.Image = ASTWebExtractor.Properties.Resources.previous;
        toolBackURLList.ImageScaling = ToolStripItemImageScaling.None;
        toolBackURLList.Name = "toolBackURLList";
        toolBackURLList.Size = new Size(234, 38);
        toolBackURLList.Text = "Show ba&ckup urls list";
        toolBackURLList.Click += new EventHandler(ToolBackURLList_Click);
        // 
        // toolStripSeparator4
        // 
        toolStripSeparator4.Name = "toolStripSeparator4";
        toolStripSeparator4.Size = new Size(231, 6);
        // 
        // toolErrorURLList
        // 
        toolErrorURLList.Image = ASTWebExtractor.Properties.Resources.error;
        toolErrorURLList.ImageScaling = ToolStripItemImageScaling.None;
        toolErrorURLList.Name = "toolErrorURLList";
        toolErrorURLList.Size = new Size(234, 38);
        toolErrorURLList.Text = "Show error URLs list";
        toolErrorURLList.Click += new EventHandler(toolErrorURLList_Click);
        // 
        // toolStripListActions
        // 
        toolStripListActions.DropDownItems.AddRange(new ToolStripItem[] { toolRemoveURS, toolStripSeparator3, toolClearList, toolStripSeparator13, toolPasteURLs });
        toolStripListActions.ForeColor = Color.White;
        toolStripListActions.Name = "toolStripListActions";
        toolStripListActions.Size = new Size(45, 21);
        toolStripListActions.Text = "&List";
        toolStripListActions.DropDownClosed += new EventHandler(ListToolStripMenuItem_DropDownClosed);
        toolStripListActions.DropDownOpened += new EventHandler(ListToolStripMenuItem_DropDownOpened);
        // 
        // toolRemoveURS
        // 
        toolRemoveURS.Image = (Image)resources.GetObject("toolRemoveURS.Image");
        toolRemoveURS.ImageScaling = ToolStripItemImageScaling.None;
        toolRemoveURS.Name = "toolRemoveURS";
        toolRemoveURS.Size = new Size(196, 38);
        toolRemoveURS.Text = "Re&move URLs";
        toolRemoveURS.Click += new EventHandler(toolRemoveURS_Click);
        // 
        // toolStripSeparator3
        // 
        toolStripSeparator3.Name = "toolStripSeparator3";
        toolStripSeparator3.Size = new Size(193, 6);
        // 
        // toolClearList
        // 
        toolClearList.Image = ASTWebExtractor.Properties.Resources.eraser;
        toolClearList.ImageScaling = ToolStripItemImageScaling.None;
        toolClearList.Name = "toolClearList";
        toolClearList.Size = new Size(196, 38);
        toolClearList.Text = "&Clear URLs";
        toolClearList.Click += new EventHandler(toolClearList_Click);
        // 
        // toolStripSeparator13
        // 
        toolStripSeparator13.Name = "toolStripSeparator13";
        toolStripSeparator13.Size = new Size(193, 6);
        // 
        // toolPasteURLs
        // 
        toolPasteURLs.Image = ASTWebExtractor.Properties.Resources.list;
        toolPasteURLs.ImageScaling = ToolStripItemImageScaling.None;
        toolPasteURLs.Name = "toolPasteURLs";
        toolPasteURLs.Size = new Size(196, 38);
        toolPasteURLs.Text = "&Paste URLs";
        toolPasteURLs.Click += new EventHandler(toolPasteURLs_Click);
        // 
        // menuTools
        // 
        menuTools.DropDownItems.AddRange(new ToolStripItem[] { aboutToolStripMenuItem, toolStripSeparator12, toolHelp, toolStripSeparator14, toolFAQ, toolStripSeparator15, releaseNotesToolStripMenuItem1, toolStripSeparator24, installServiceToolStripMenuItem });
        menuTools.ForeColor = Color.White;
        menuTools.Name = "menuTools";
        menuTools.Size = new Size(41, 21);
        menuTools.Text = "&Help";
        menuTools.DropDownClosed += new EventHandler(menuTools_DropDownClosed);
        menuTools.DropDownOpened += new EventHandler(menuTools_DropDownOpened);
        // 
        // aboutToolStripMenuItem
        // 
        aboutToolStripMenuItem.Image = ASTWebExtractor.Properties.Resources.info;
        aboutToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
        aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
        aboutToolStripMenuItem.Size = new Size(243, 32);
        aboutToolStripMenuItem.Text = "A&bout...";
        aboutToolStripMenuItem.Click += new EventHandler(aboutToolStripMenuItem_Click);
        // 
        // toolStripSeparator12
        // 
        toolStripSeparator12.Name = "toolStripSeparator12";
        toolStripSeparator12.Size = new Size(240, 6);
        // 
        // toolHelp
        // 
        toolHelp.Image = ASTWebExtractor.Properties.Resources.mhelp1;
        toolHelp.ImageScaling = ToolStripItemImageScaling.None;
        toolHelp.Name = "toolHelp";
        toolHelp.Size = new Size(243, 32);
        toolHelp.Text = "How &to use...";
        toolHelp.Click += new EventHandler(ToolHelp_Click);
        // 
        // toolStripSeparator14
        // 
        toolStripSeparator14.Name = "toolStripSeparator14";
        toolStripSeparator14.Size = new Size(240, 6);
        // 
        // toolFAQ
        // 
        toolFAQ.Image = ASTWebExtractor.Properties.Resources.faq;
        toolFAQ.ImageScaling = ToolStripItemImageScaling.None;
        toolFAQ.Name = "toolFAQ";
        toolFAQ.Size = new Size(243, 32);
        toolFAQ.Text = "Frequentl&y asked questions...";
        toolFAQ.Click += new EventHandler(toolFAQ_Click);
        // 
        // toolStripSeparator15
        // 
        toolStripSeparator15.Name = "toolStripSeparator15";
        toolStripSeparator15.Size = new Size(240, 6);
        // 
        // releaseNotesToolStripMenuItem1
        // 
        releaseNotesToolStripMenuItem1.Image = ASTWebExtractor.Properties.Resources.release;
        releaseNotesToolStripMenuItem1.ImageScaling = ToolStripItemImageScaling.None;
        releaseNotesToolStripMenuItem1.Name = "releaseNotesToolStripMenuItem1";
        releaseNotesToolStripMenuItem1.Size = new Size(243, 32);
        releaseNotesToolStripMenuItem1.Text = "Release &Notes...";
        releaseNotesToolStripMenuItem1.Click += new EventHandler(releaseNotesToolStripMenuItem_Click);
        // 
        // releaseNotesToolStripMenuItem1
        // 
        nowToolStripMenuItem.Alignment = ToolStripItemAlignment.Right;
        nowToolStripMenuItem.Font = new Font("Segoe UI", 8.25F, ((FontStyle)(FontStyle.Bold | FontStyle.Italic)), GraphicsUnit.Point, (byte)0);
        nowToolStripMenuItem.ForeColor = Color.White;
        nowToolStripMenuItem.Image = ASTWebExtractor.Properties.Resources.button;
        nowToolStripMenuItem.Name = "nowToolStripMenuItem";
        nowToolStripMenuItem.Size = new Size(66, 21);
        nowToolStripMenuItem.Text = "Now!";
        nowToolStripMenuItem.ToolTipText = "Click to get at least 1500 SEO site visitors within 24 hours! Only $21.99";
        nowToolStripMenuItem.Click += new EventHandler(nowToolStripMenuItem_Click);
        // 
        // label1
        // 
        lblSummary.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
        lblSummary.AutoSize = true;
        lblSummary.BackColor = Color.Transparent;
        lblSummary.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        lblSummary.ForeColor = Color.SeaGreen;
        lblSummary.Location = new Point(724, 431);
        lblSummary.Name = "lblSummary";
        lblSummary.Size = new Size(36, 13);
        lblSummary.TabIndex = 16;
        lblSummary.Text = "label1";
        // 
        // lTotalCompleted
        // 
        lTotalCompleted.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
        lTotalCompleted.AutoSize = true;
        lTotalCompleted.BackColor = Color.Transparent;
        lTotalCompleted.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        lTotalCompleted.ForeColor = Color.FromArgb(0, 64, 0);
        lTotalCompleted.Location = new Point(638, 431);
        lTotalCompleted.Name = "lTotalCompleted";
        lTotalCompleted.Size = new Size(52, 13);
        lTotalCompleted.TabIndex = 20;
        lTotalCompleted.Text = "Completed";
        // 
        // lTotalIncomplete
        // 
        lTotalIncomplete.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
        lTotalIncomplete.AutoSize = true;
        lTotalIncomplete.BackColor = Color.Transparent;
        lTotalIncomplete.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        lTotalIncomplete.ForeColor = Color.Maroon;
        lTotalIncomplete.Location = new Point(525, 431);
        lTotalIncomplete.Name = "lTotalIncomplete";
        lTotalIncomplete.Size = new Size(85, 13);
        lTotalIncomplete.TabIndex = 19;
        lTotalIncomplete.Text = "Not Completed";
        // 
        // linkHelp
        // 
        linkHelp.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
        linkHelp.AutoSize = true;
        linkHelp.BackColor = Color.Transparent;
        linkHelp.Cursor = Cursors.Hand;
        linkHelp.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        linkHelp.ForeColor = Color.Blue;
        linkHelp.Location = new Point(1097, 431);
        linkHelp.Name = "linkHelp";
        linkHelp.Size = new Size(140, 13);
        linkHelp.TabIndex = 18;
        linkHelp.Text = "How to use this application";
        linkHelp.Click += new EventHandler(linkHelp_Click);
        // 
        // linkNavigateLists
        // 
        linkNavigateLists.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
        linkNavigateLists.AutoSize = true;
        linkNavigateLists.BackColor = Color.Transparent;
        linkNavigateLists.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        linkNavigateLists.ForeColor = Color.Blue;
        linkNavigateLists.Location = new Point(394, 431);
        linkNavigateLists.Name = "linkNavigateLists";
        linkNavigateLists.Size = new Size(125, 13);
        linkNavigateLists.TabIndex = 17;
        linkNavigateLists.Text = "Show URL Grid Details";
        // 
        // kworker
        // 
        kworker.DoWork += kworker_DoWork;
        kworker.RunWorkerCompleted += kworker_RunWorkerCompleted;
        // 
        // worker
        // 
        worker.DoWork += worker_DoWork;
        // 
        // label19
        // 
        label19.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
        label19.AutoSize = true;
        label19.BackColor = Color.Transparent;
        label19.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        label19.ForeColor = Color.SeaGreen;
        label19.Location = new Point(1055, 431);
        label19.Name = "label19";
        label19.Size = new Size(36, 13);
        label19.TabIndex = 21;
        label19.Text = "label1";
        // 
        // btnImportURLs
        // 
        btnImportURLs.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
        btnImportURLs.BackColor = Color.MistyRose;
        btnImportURLs.BackgroundImageLayout = ImageLayout.Center;
        btnImportURLs.Cursor = Cursors.Hand;
        btnImportURLs.FlatAppearance.BorderColor = Color.OrangeRed;
        btnImportURLs.FlatStyle = FlatStyle.Flat;
        btnImportURLs.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        btnImportURLs.ForeColor = Color.Maroon;
        btnImportURLs.Image = ASTWebExtractor.Properties.Resources.grid_16;
        btnImportURLs.Location = new Point(0, 426);
        btnImportURLs.Name = "btnImportURLs";
        btnImportURLs.Size = new Size(32, 22);
        btnImportURLs.TabIndex = 15;
        btnImportURLs.TextAlign = ContentAlignment.MiddleRight;
        btnImportURLs.UseVisualStyleBackColor = false;
        btnImportURLs.Click += new EventHandler(btnImportURLs_Click);
        // 
        // toolStrip1
        // 
        toolStrip1.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        toolStrip1.AutoSize = false;
        toolStrip1.BackColor = Color.FromArgb(186, 217, 238);
        toolStrip1.BackgroundImage = ASTWebExtractor.Properties.Resources.Toolbar;
        toolStrip1.BackgroundImageLayout = ImageLayout.Stretch;
        toolStrip1.Dock = DockStyle.None;
        toolStrip1.Font = new Font("Segoe UI", 8.25F);
        toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
        toolStrip1.Items.AddRange(new ToolStripItem[] { toolAnalysis, toolStripSeparator1, toolCancel, toolStripSeparator10, toolOpenOutputFolder, toolStripSeparator2, toolClearOutputFolder, toolStripSeparator6, toolRefreshErrorURL, toolStripSeparator7, toolClear, toolStripSeparator8, btnFilterURLList, toolStripSeparator17, btnIncreaseThreads, toolStripSeparator18, btnDecreaseThreads, toolStripSeparator19, btnHealthHide, toolStripSeparator20, btnScript, toolStripSeparator21, btnHighlight, toolStripSeparator22, toolHowToHelp, toolStripSeparator23, btnHowToInstall });
        toolStrip1.Location = new Point(0, 27);
        toolStrip1.Margin = new Padding(0, 5, 0, 0);
        toolStrip1.Name = "toolStrip1";
        toolStrip1.Size = new Size(1237, 46);
        toolStrip1.TabIndex = 2;
        toolStrip1.Text = "toolStrip2";
        // 
        // toolAnalysis
        // 
        toolAnalysis.ForeColor = Color.Black;
        toolAnalysis.Image = ASTWebExtractor.Properties.Resources.seo;
        toolAnalysis.ImageAlign = ContentAlignment.MiddleLeft;
        toolAnalysis.ImageScaling = ToolStripItemImageScaling.None;
        toolAnalysis.ImageTransparentColor = Color.Transparent;
        toolAnalysis.Margin = new Padding(3, 1, 3, 2);
        toolAnalysis.Name = "toolAnalysis";
        toolAnalysis.Size = new Size(77, 43);
        toolAnalysis.Text = "&Analyze";
        toolAnalysis.ToolTipText = "Start site loading and SEO benchmarking";
        toolAnalysis.Click += new EventHandler(toolAnalysis_Click);
        // 
        // toolStripSeparator1
        // 
        toolStripSeparator1.Name = "toolStripSeparator1";
        toolStripSeparator1.Size = new Size(6, 46);
        // 
        // toolCancel
        // 
        toolCancel.AutoSize = false;
        toolCancel.Enabled = false;
        toolCancel.ForeColor = Color.Black;
        toolCancel.Image = ASTWebExtractor.Properties.Resources.stop1;
        toolCancel.ImageAlign = ContentAlignment.MiddleLeft;
        toolCancel.ImageScaling = ToolStripItemImageScaling.None;
        toolCancel.ImageTransparentColor = Color.Magenta;
        toolCancel.Margin = new Padding(3, 1, 3, 2);
        toolCancel.Name = "toolCancel";
        toolCancel.Size = new Size(70, 35);
        toolCancel.Text = "S&top";
        toolCancel.ToolTipText = "Cancel site loading testing process";
        toolCancel.Click += new EventHandler(toolCancel_Click);
        // 
        // toolStripSeparator10
        // 
        toolStripSeparator10.Name = "toolStripSeparator10";
        toolStripSeparator10.Size = new Size(6, 46);
        // 
        // toolOpenOutputFolder
        // 
        toolOpenOutputFolder.ForeColor = Color.Black;
        toolOpenOutputFolder.Image = (Image)resources.GetObject("toolOpenOutputFolder.Image");
        toolOpenOutputFolder.ImageScaling = ToolStripItemImageScaling.None;
        toolOpenOutputFolder.Margin = new Padding(3, 1, 3, 2);
        toolOpenOutputFolder.Name = "toolOpenOutputFolder";
        toolOpenOutputFolder.Size = new Size(73, 43);
        toolOpenOutputFolder.Text = "O&pen";
        toolOpenOutputFolder.ToolTipText = "Open output folder";
        toolOpenOutputFolder.Click += new EventHandler(toolOpenOutputFolder_Click);
        // 
        // toolStripSeparator2
        // 
        toolStripSeparator2.Name = "toolStripSeparator2";
        toolStripSeparator2.Size = new Size(6, 46);
        // 
        // toolClearOutputFolder
        // 
        toolClearOutputFolder.ForeColor = Color.Black;
        toolClearOutputFolder.Image = (Image)resources.GetObject("toolClearOutputFolder.Image");
        toolClearOutputFolder.ImageAlign = ContentAlignment.MiddleLeft;
        toolClearOutputFolder.ImageScaling = ToolStripItemImageScaling.None;
        toolClearOutputFolder.ImageTransparentColor = Color.Magenta;
        toolClearOutputFolder.Margin = new Padding(3, 1, 3, 2);
        toolClearOutputFolder.Name = "toolClearOutputFolder";
        toolClearOutputFolder.Size = new Size(60, 43);
        toolClearOutputFolder.Text = "Cl&ear";
        toolClearOutputFolder.ToolTipText = "Remove servers health indication";
        toolClearOutputFolder.Click += new EventHandler(toolClearOutputFolder_Click);
        // 
        // toolStripSeparator6
        // 
        toolStripSeparator6.Name = "toolStripSeparator6";
        toolStripSeparator6.Size = new Size(6, 46);
        // 
        // toolRefreshErrorURL
        // 
        toolRefreshErrorURL.Image = ASTWebExtractor.Properties.Resources.refresh;
        toolRefreshErrorURL.ImageScaling = ToolStripItemImageScaling.None;
        toolRefreshErrorURL.ImageTransparentColor = Color.Magenta;
        toolRefreshErrorURL.Name = "toolRefreshErrorURL";
        toolRefreshErrorURL.Size = new Size(69, 43);
        toolRefreshErrorURL.Text = "Retry";
        toolRefreshErrorURL.ToolTipText = "Retry to connect to urls which had errors previously";
        toolRefreshErrorURL.Click += new EventHandler(toolRefreshErrorURL_Click);
        // 
        // toolStripSeparator7
        // 
        toolStripSeparator7.Name = "toolStripSeparator7";
        toolStripSeparator7.Size = new Size(6, 46);
        // 
        // toolClear
        // 
        toolClear.ForeColor = Color.Black;
        toolClear.Image = (Image)resources.GetObject("toolClear.Image");
        toolClear.ImageScaling = ToolStripItemImageScaling.None;
        toolClear.ImageTransparentColor = Color.Magenta;
        toolClear.Margin = new Padding(3, 1, 3, 2);
        toolClear.Name = "toolClear";
        toolClear.Size = new Size(59, 43);
        toolClear.Text = "Clea&r";
        toolClear.ToolTipText = "Clear control panel messages";
        toolClear.Click += new EventHandler(toolClear_Click);
        // 
        // toolStripSeparator8
        // 
        toolStripSeparator8.Name = "toolStripSeparator8";
        toolStripSeparator8.Size = new Size(6, 46);
        // 
        // btnFilterURLList
        // 
        btnFilterURLList.ForeColor = Color.Black;
        btnFilterURLList.Image = ASTWebExtractor.Properties.Resources.filter;
        btnFilterURLList.ImageAlign = ContentAlignment.MiddleLeft;
        btnFilterURLList.ImageScaling = ToolStripItemImageScaling.None;
        btnFilterURLList.ImageTransparentColor = Color.Magenta;
        btnFilterURLList.Margin = new Padding(3, 1, 3, 2);
        btnFilterURLList.Name = "btnFilterURLList";
        btnFilterURLList.Size = new Size(57, 43);
        btnFilterURLList.Text = "&Filter";
        btnFilterURLList.ToolTipText = "Filter URL lists";
        btnFilterURLList.Click += new EventHandler(btnFilterURLList_Click);
        // 
        // toolStripSeparator17
        // 
        toolStripSeparator17.Name = "toolStripSeparator17";
        toolStripSeparator17.Size = new Size(6, 46);
        // 
        // btnIncreaseThreads
        // 
        btnIncreaseThreads.ForeColor = Color.Black;
        btnIncreaseThreads.Image = ASTWebExtractor.Properties.Resources.increase;
        btnIncreaseThreads.ImageScaling = ToolStripItemImageScaling.None;
        btnIncreaseThreads.ImageTransparentColor = Color.Magenta;
        btnIncreaseThreads.Margin = new Padding(3, 1, 3, 2);
        btnIncreaseThreads.Name = "btnIncreaseThreads";
        btnIncreaseThreads.Size = new Size(28, 43);
        btnIncreaseThreads.ToolTipText = "Increase Background Threads";
        btnIncreaseThreads.Click += new EventHandler(btnIncreaseThreads_Click);
        // 
        // toolStripSeparator18
        // 
        toolStripSeparator18.Name = "toolStripSeparator18";
        toolStripSeparator18.Size = new Size(6, 46);
        // 
        // btnDecreaseThreads
        // 
        btnDecreaseThreads.ForeColor = Color.Black;
        btnDecreaseThreads.Image = ASTWebExtractor.Properties.Resources.decrease;
        btnDecreaseThreads.ImageScaling = ToolStripItemImageScaling.None;
        btnDecreaseThreads.ImageTransparentColor = Color.Magenta;
        btnDecreaseThreads.Margin = new Padding(3, 1, 3, 2);
        btnDecreaseThreads.Name = "btnDecreaseThreads";
        btnDecreaseThreads.Size = new Size(28, 43);
        btnDecreaseThreads.ToolTipText = "Decrease Background Threads";
        btnDecreaseThreads.Click += new EventHandler(btnDecreaseThreads_Click);
        // 
        // toolStripSeparator19
        // 
        toolStripSeparator19.Name = "toolStripSeparator19";
        toolStripSeparator19.Size = new Size(6, 46);
        // 
        // btnHealthHide
        // 
        btnHealthHide.ForeColor = Color.Black;
        btnHealthHide.Image = ASTWebExtractor.Properties.Resources.Registration;
        btnHealthHide.ImageAlign = ContentAlignment.MiddleLeft;
        btnHealthHide.ImageScaling = ToolStripItemImageScaling.None;
        btnHealthHide.ImageTransparentColor = Color.Magenta;
        btnHealthHide.Margin = new Padding(3, 1, 3, 2);
        btnHealthHide.Name = "btnHealthHide";
        btnHealthHide.Size = new Size(139, 43);
        btnHealthHide.Text = "ʜᴇᴀʟᴛʜ ᴀɴᴀʟʏꜱɪꜱ";
        btnHealthHide.ToolTipText = "Hide health analysis section";
        btnHealthHide.Click += new EventHandler(btnHealthHide_Click);
        // 
        // toolStripSeparator20
        // 
        toolStripSeparator20.Name = "toolStripSeparator20";
        toolStripSeparator20.Size = new Size(6, 46);
        // 
        // btnScript
        // 
        btnScript.ForeColor = Color.Black;
        btnScript.Image = ASTWebExtractor.Properties.Resources.script;
        btnScript.ImageScaling = ToolStripItemImageScaling.None;
        btnScript.ImageTransparentColor = Color.Magenta;
        btnScript.Margin = new Padding(3, 1, 3, 2);
        btnScript.Name = "btnScript";
        btnScript.Size = new Size(140, 43);
        btnScript.Text = "ᴇᴅɪᴛ sᴛᴀʀᴛ/sᴛᴏᴘ ᴊs";
        btnScript.Click += new EventHandler(btnScript_Click);
        // 
        // toolStripSeparator21
        // 
        toolStripSeparator21.Name = "toolStripSeparator21";
        toolStripSeparator21.Size = new Size(6, 46);
        // 
        // btnHighlight
        // 
        btnHighlight.ForeColor = Color.Black;
        btnHighlight.Image = ASTWebExtractor.Properties.Resources.eraser;
        btnHighlight.ImageScaling = ToolStripItemImageScaling.None;
        btnHighlight.ImageTransparentColor = Color.Magenta;
        btnHighlight.Margin = new Padding(3, 1, 3, 2);
        btnHighlight.Name = "btnHighlight";
        btnHighlight.Size = new Size(94, 43);
        btnHighlight.Text = "Hi&ghlight off";
        btnHighlight.ToolTipText = "Toggle highlighting off";
        btnHighlight.Click += new EventHandler(btnHighlight_Click);
        // 
        // toolStripSeparator22
        // 
        toolStripSeparator22.Name = "toolStripSeparator22";
        toolStripSeparator22.Size = new Size(6, 46);
        // 
        // toolHowToHelp
        // 
        toolHowToHelp.Font = new Font("Segoe UI", 8.25F);
        toolHowToHelp.ForeColor = Color.Black;
        toolHowToHelp.Image = ASTWebExtractor.Properties.Resources.faq;
        toolHowToHelp.ImageScaling = ToolStripItemImageScaling.None;
        toolHowToHelp.ImageTransparentColor = Color.Magenta;
        toolHowToHelp.Name = "toolHowToHelp";
        toolHowToHelp.Size = new Size(84, 43);
        toolHowToHelp.Text = "How to help";
        toolHowToHelp.Click += new EventHandler(toolFAQ_Click);
        // 
        // toolStripSeparator23
        // 
        toolStripSeparator23.Name = "toolStripSeparator23";
        toolStripSeparator23.Size = new Size(6, 46);
        // 
        // btnHowToInstall
        // 
        btnHowToInstall.Image = ASTWebExtractor.Properties.Resources.error;
        btnHowToInstall.ImageScaling = ToolStripItemImageScaling.None;
        btnHowToInstall.ImageTransparentColor = Color.Magenta;
        btnHowToInstall.Margin = new Padding(2, 1, 2, 2);
        btnHowToInstall.Name = "btnHowToInstall";
        btnHowToInstall.Size = new Size(52, 43);
        btnHowToInstall.Text = "Help";
        btnHowToInstall.Click += new EventHandler(toolErrorURLList_Click);
        // 
        // installServiceToolStripMenuItem
        // 
        installServiceToolStripMenuItem.Image = ASTWebExtractor.Properties.Resources.internet_explorer;
        installServiceToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
        installServiceToolStripMenuItem.Name = "installServiceToolStripMenuItem";
        installServiceToolStripMenuItem.Size = new Size(243, 32);
        installServiceToolStripMenuItem.Text = "Install &Service";
        installServiceToolStripMenuItem.Click += new EventHandler(installServiceToolStripMenuItem_Click);
        // 
        // toolStripSeparator24
        // 
        toolStripSeparator24.Name = "toolStripSeparator24";
        toolStripSeparator24.Size = new Size(240, 6);
        // 
        // Form1
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        BackColor = Color.FromArgb(253, 251, 251);
        ClientSize = new Size(1237, 450);
        Controls.Add(label19);
        Controls.Add(lTotalCompleted);
        Controls.Add(lTotalIncomplete);
        Controls.Add(linkHelp);
        Controls.Add(linkNavigateLists);
        Controls.Add(lblSummary);
        Controls.Add(btnImportURLs);
        Controls.Add(toolStrip1);
        Controls.Add(statusStrip1);
        Controls.Add(menuStrip1);
        Controls.Add(splitContainer1);
        Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        Name = "Form1";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Anysite SEO Webpage Scraper 26.3.0";
        FormClosing += new FormClosingEventHandler(Form1_FormClosing);
        Load += new EventHandler(Form1_Load);
        splitContainer1.Panel1.ResumeLayout(false);
        splitContainer1.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
        splitContainer1.ResumeLayout(false);
        panelTransperent.ResumeLayout(false);
        pMessage.ResumeLayout(false);
        pMessage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
        toolStripContainer1.ContentPanel.ResumeLayout(false);
        toolStripContainer1.ContentPanel.PerformLayout();
        toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
        toolStripContainer1.TopToolStripPanel.PerformLayout();
        toolStripContainer1.ResumeLayout(false);
        toolStripContainer1.PerformLayout();
        webBrowserToolStrip.ResumeLayout(false);
        webBrowserToolStrip.PerformLayout();
        statusStrip1.ResumeLayout(false);
        statusStrip1.PerformLayout();
        menuStrip1.ResumeLayout(false);
        menuStrip1.PerformLayout();
        toolStrip1.ResumeLayout(false);
        toolStrip1.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
