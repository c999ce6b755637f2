using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;


namespace PMO_GUI
{
    public partial class Form1 : System.Windows.Forms.Form
    {

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            NETXP.Library.DynamicColorTable dynamicColorTable1 = new NETXP.Library.DynamicColorTable();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            ""}, -1, System.Drawing.SystemColors.WindowText, System.Drawing.Color.OldLace, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))));
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.tabControl1 = new NETXP.Controls.Docking.TabControl();
            this.tabPage1 = new NETXP.Controls.Docking.TabPage();
            this.xpTaskPane1 = new NETXP.Controls.TaskPane.XPTaskPane();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.tabPage2 = new NETXP.Controls.Docking.TabPage();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.xpButton1 = new NETXP.Controls.XPButton();
            this.xpLink1 = new NETXP.Controls.TaskPane.XPLink();
            this.timer1 = new System.Timers.Timer();
            this.treeProjItems = new System.Windows.Forms.TreeView();
            this.listArtif = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.rBox = new System.Windows.Forms.RichTextBox();
            this.commandBar1 = new NETXP.Controls.Bars.CommandBar();
            this.commandBarButtonItem1 = new NETXP.Controls.Bars.CommandBarButtonItem();
            this.commandBarButtonItem2 = new NETXP.Controls.Bars.CommandBarButtonItem();
            this.commandBarButtonItem3 = new NETXP.Controls.Bars.CommandBarButtonItem();
            this.commandBarButtonItem4 = new NETXP.Controls.Bars.CommandBarButtonItem();
            this.commandBarSeparatorItem1 = new NETXP.Controls.Bars.CommandBarSeparatorItem();
            this.cmdGlob = new NETXP.Controls.Bars.CommandBarButtonItem();
            this.commandBarButtonLogin = new NETXP.Controls.Bars.CommandBarButtonItem();
            this.commandBarButtonSync = new NETXP.Controls.Bars.CommandBarButtonItem();
            this.listArtifBar = new NETXP.Controls.Bars.ListBar();
            this.commandBarManager1 = new NETXP.Controls.Bars.CommandBarManager();
            this.commandBarDockBottom = new NETXP.Controls.Bars.CommandBarDock();
            this.commandBarDockLeft = new NETXP.Controls.Bars.CommandBarDock();
            this.commandBarDockRight = new NETXP.Controls.Bars.CommandBarDock();
            this.commandBarDockTop = new NETXP.Controls.Bars.CommandBarDock();
            this.menuBar = new NETXP.Controls.Bars.CommandBar();
            this.menuFile1 = new NETXP.Controls.Bars.CommandBarButtonItem();
            this.menuNew1 = new NETXP.Controls.Bars.CommandBarButtonItem();
            this.menuOpen1 = new NETXP.Controls.Bars.CommandBarButtonItem();
            this.menuExit1 = new NETXP.Controls.Bars.CommandBarButtonItem();
            this.menuEdit1 = new NETXP.Controls.Bars.CommandBarButtonItem();
            this.menuCreateArtifact1 = new NETXP.Controls.Bars.CommandBarButtonItem();
            this.menuEditArtifact1 = new NETXP.Controls.Bars.CommandBarButtonItem();
            this.menuView1 = new NETXP.Controls.Bars.CommandBarButtonItem();
            this.addProjPane = new NETXP.Controls.Bars.CommandBarButtonItem();
            this.addArtPane = new NETXP.Controls.Bars.CommandBarButtonItem();
            this.dispStyle = new NETXP.Controls.Bars.CommandBarButtonItem();
            this.normDisp = new NETXP.Controls.Bars.CommandBarButtonItem();
            this.offDisp = new NETXP.Controls.Bars.CommandBarButtonItem();
            this.commandBarButtonItem6 = new NETXP.Controls.Bars.CommandBarButtonItem();
            this.menuCustomize2 = new NETXP.Controls.Bars.CommandBarButtonItem();
            this.menuOptions = new NETXP.Controls.Bars.CommandBarButtonItem();
            this.menuWindow1 = new NETXP.Controls.Bars.CommandBarButtonItem();
            this.menuHelp1 = new NETXP.Controls.Bars.CommandBarButtonItem();
            this.menuPMOHelp1 = new NETXP.Controls.Bars.CommandBarButtonItem();
            this.menuRegister1 = new NETXP.Controls.Bars.CommandBarButtonItem();
            this.menuAbout1 = new NETXP.Controls.Bars.CommandBarButtonItem();
            this.statusBar1 = new NETXP.Controls.Bars.StatusBar();
            this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanel2 = new System.Windows.Forms.StatusBarPanel();
            this.progressPanel1 = new NETXP.Controls.Bars.ProgressPanel();
            this.realPanel1 = new NETXP.Controls.RealPanel();
            this.notifyBg = new NETXP.Components.ImageStore(this.components);
            this.notifyClose = new NETXP.Components.ImageStore(this.components);
            this.dockingManagerExtender1 = new NETXP.Controls.Docking.DockingManagerExtender(this.components);
            this.realPanel2 = new NETXP.Controls.RealPanel();
            this.xpTaskPaneGroup1 = new NETXP.Controls.TaskPane.XPTaskPaneGroup();
            this.stkControl1 = new PMO_GUI.STKControl();
            this.ReqCtrl1 = new PMO_GUI.ReqCtrl();
            this.realPanel3 = new NETXP.Controls.RealPanel();
            this.NewFolder1 = new PMO_GUI.NewFolder();
            this.STK_RightPane1 = new PMO_GUI.STK_RightPane();
            this.projectAuthorInfo1 = new PMO_GUI.ProjectAuthorInfo();
            this.imgDel = new NETXP.Components.ImageStore(this.components);
            this.imgReq = new NETXP.Components.ImageStore(this.components);
            this.imgIsue = new NETXP.Components.ImageStore(this.components);
            this.imgTest = new NETXP.Components.ImageStore(this.components);
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.procEdit = new System.Diagnostics.Process();
            this.contextMenu2 = new System.Windows.Forms.ContextMenu();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.contextMenu3 = new System.Windows.Forms.ContextMenu();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.imgSync = new NETXP.Components.ImageStore(this.components);
            this.imgPMB = new NETXP.Components.ImageStore(this.components);
            this.contextMenu4 = new System.Windows.Forms.ContextMenu();
            this.menuShowGPMOMsg = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.menuCloseGPMOMsg = new System.Windows.Forms.MenuItem();
            this.notifyIcon2 = new System.Windows.Forms.NotifyIcon(this.components);
            this.imgAuthInfo = new NETXP.Components.ImageStore(this.components);
            this.timeTrialExpiration = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listArtifBar)).BeginInit();
            this.commandBarDockTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.menuBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressPanel1)).BeginInit();
            this.realPanel1.SuspendLayout();
            this.realPanel2.SuspendLayout();
            this.realPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.BoldSelectedPage = false;
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.PixelArea = true;
            this.tabControl1.PixelBorder = false;
            this.tabControl1.PositionTop = true;
            this.tabControl1.ShowArrows = false;
            this.tabControl1.ShowClose = false;
            this.tabControl1.ShrinkPagesToFit = true;
            this.tabControl1.Size = new System.Drawing.Size(177, 399);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.TabPages.AddRange(new NETXP.Controls.Docking.TabPage[] {
            this.tabPage1,
            this.tabPage2});
            this.tabControl1.SelectionChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.xpTaskPane1);
            this.tabPage1.Controls.Add(this.listView1);
            this.tabPage1.Location = new System.Drawing.Point(0, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(177, 376);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Title = "Project";
            this.tabPage1.ToolTipText = "Project List";
            // 
            // xpTaskPane1
            // 
            this.xpTaskPane1.AutoScroll = true;
            this.xpTaskPane1.ColorTable = dynamicColorTable1;
            this.xpTaskPane1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xpTaskPane1.Location = new System.Drawing.Point(0, 0);
            this.xpTaskPane1.Name = "xpTaskPane1";
            this.xpTaskPane1.Size = new System.Drawing.Size(177, 376);
            this.xpTaskPane1.TabIndex = 0;
            this.xpTaskPane1.Text = "xpTaskPane1";
            this.xpTaskPane1.SizeChanged += new System.EventHandler(this.xpTaskPane1_SizeChanged);
            // 
            // listView1
            // 
            this.listView1.BackColor = System.Drawing.Color.OldLace;
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader8});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.HideSelection = false;
            this.listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(177, 376);
            this.listView1.TabIndex = 50;
            this.listView1.TabStop = false;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.Click += new System.EventHandler(this.listView1_Click);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Current Projects";
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Proj Paths";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.treeView1);
            this.tabPage2.Controls.Add(this.xpButton1);
            this.tabPage2.Location = new System.Drawing.Point(0, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(177, 376);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Title = "Project Tree";
            this.tabPage2.ToolTipText = "Project Tree";
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.Color.OldLace;
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.ImageIndex = 1;
            this.treeView1.ImageList = this.imageList2;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 1;
            this.treeView1.Size = new System.Drawing.Size(177, 376);
            this.treeView1.TabIndex = 55;
            this.treeView1.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCollapse);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterExpand);
            this.treeView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.treeView1_KeyUp);
            this.treeView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseUp);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "");
            this.imageList2.Images.SetKeyName(1, "");
            this.imageList2.Images.SetKeyName(2, "");
            this.imageList2.Images.SetKeyName(3, "");
            this.imageList2.Images.SetKeyName(4, "");
            this.imageList2.Images.SetKeyName(5, "");
            this.imageList2.Images.SetKeyName(6, "");
            this.imageList2.Images.SetKeyName(7, "");
            this.imageList2.Images.SetKeyName(8, "");
            this.imageList2.Images.SetKeyName(9, "");
            this.imageList2.Images.SetKeyName(10, "");
            this.imageList2.Images.SetKeyName(11, "");
            // 
            // xpButton1
            // 
            this.xpButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.xpButton1.Location = new System.Drawing.Point(27, 6);
            this.xpButton1.Name = "xpButton1";
            this.xpButton1.Size = new System.Drawing.Size(42, 23);
            this.xpButton1.TabIndex = 5;
            this.xpButton1.TabStop = false;
            this.xpButton1.Text = "xpButton1";
            this.xpButton1.Click += new System.EventHandler(this.butNewArt_Click);
            // 
            // xpLink1
            // 
            this.xpLink1.BackColor = System.Drawing.Color.Transparent;
            this.xpLink1.ColorTable = dynamicColorTable1;
            this.xpLink1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.xpLink1.HotForeColor = System.Drawing.SystemColors.HotTrack;
            this.xpLink1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xpLink1.Location = new System.Drawing.Point(33, 243);
            this.xpLink1.Name = "xpLink1";
            this.xpLink1.Size = new System.Drawing.Size(15, 9);
            this.xpLink1.TabIndex = 56;
            this.xpLink1.Text = "xpLink1";
            this.xpLink1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xpLink1.Visible = false;
            this.xpLink1.Click += new System.EventHandler(this.xpLink1_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            this.timer1.SynchronizingObject = this;
            this.timer1.Elapsed += new System.Timers.ElapsedEventHandler(this.timer1_Elapsed);
            // 
            // treeProjItems
            // 
            this.treeProjItems.BackColor = System.Drawing.SystemColors.Control;
            this.treeProjItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeProjItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeProjItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeProjItems.HideSelection = false;
            this.treeProjItems.ImageIndex = 2;
            this.treeProjItems.ImageList = this.imageList2;
            this.treeProjItems.Location = new System.Drawing.Point(0, 0);
            this.treeProjItems.Name = "treeProjItems";
            this.treeProjItems.SelectedImageIndex = 0;
            this.treeProjItems.Size = new System.Drawing.Size(523, 399);
            this.treeProjItems.TabIndex = 6;
            this.treeProjItems.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeProjItems_AfterSelect);
            this.treeProjItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeProjItems_MouseUp);
            // 
            // listArtif
            // 
            this.listArtif.BackColor = System.Drawing.Color.OldLace;
            this.listArtif.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listArtif.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader9,
            this.columnHeader10});
            this.listArtif.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dockingManagerExtender1.SetFullTitle(this.listArtif, "listArtif");
            this.listArtif.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listArtif.HideSelection = false;
            this.listArtif.Location = new System.Drawing.Point(0, 0);
            this.listArtif.Name = "listArtif";
            this.listArtif.Size = new System.Drawing.Size(0, 0);
            this.listArtif.TabIndex = 25;
            this.listArtif.TabStop = false;
            this.dockingManagerExtender1.SetTitle(this.listArtif, "listArtif");
            this.listArtif.UseCompatibleStateImageBehavior = false;
            this.listArtif.View = System.Windows.Forms.View.Details;
            this.listArtif.DoubleClick += new System.EventHandler(this.listArtif_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "    Artifact Version File Name";
            this.columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Vers";
            this.columnHeader2.Width = 40;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Rule";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader3.Width = 40;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Audit?";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 50;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Step";
            this.columnHeader6.Width = 0;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "templ";
            this.columnHeader7.Width = 0;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Width = 0;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Width = 0;
            // 
            // rBox
            // 
            this.dockingManagerExtender1.SetFullTitle(this.rBox, "rBox");
            this.rBox.Location = new System.Drawing.Point(30, 255);
            this.rBox.Name = "rBox";
            this.rBox.Size = new System.Drawing.Size(27, 24);
            this.rBox.TabIndex = 30;
            this.rBox.TabStop = false;
            this.rBox.Text = "";
            this.dockingManagerExtender1.SetTitle(this.rBox, "rBox");
            this.rBox.Visible = false;
            // 
            // commandBar1
            // 
            this.commandBar1.BackColor = System.Drawing.Color.Transparent;
            this.commandBar1.CustomizeText = "&Customize Toolbar...";
            this.commandBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockingManagerExtender1.SetFullTitle(this.commandBar1, "commandBar1");
            this.commandBar1.ID = 1119;
            this.commandBar1.Items.AddRange(new NETXP.Controls.Bars.CommandBarItem[] {
            this.commandBarButtonItem1,
            this.commandBarButtonItem2,
            this.commandBarButtonItem3,
            this.commandBarButtonItem4,
            this.commandBarSeparatorItem1,
            this.cmdGlob});
            this.commandBar1.Location = new System.Drawing.Point(0, 24);
            this.commandBar1.Margins.Bottom = 1;
            this.commandBar1.Margins.Left = 1;
            this.commandBar1.Margins.Right = 1;
            this.commandBar1.Margins.Top = 1;
            this.commandBar1.Name = "commandBar1";
            this.commandBar1.Size = new System.Drawing.Size(700, 25);
            this.commandBar1.TabIndex = 7;
            this.commandBar1.TabStop = false;
            this.commandBar1.Text = "commandBar1";
            this.dockingManagerExtender1.SetTitle(this.commandBar1, "commandBar1");
            // 
            // commandBarButtonItem1
            // 
            this.commandBarButtonItem1.HotImage = ((System.Drawing.Image)(resources.GetObject("commandBarButtonItem1.HotImage")));
            this.commandBarButtonItem1.Image = ((System.Drawing.Image)(resources.GetObject("commandBarButtonItem1.Image")));
            this.commandBarButtonItem1.ShowText = true;
            this.commandBarButtonItem1.Text = "New Project";
            this.commandBarButtonItem1.Click += new System.EventHandler(this.commandBarButtonItem1_Click);
            // 
            // commandBarButtonItem2
            // 
            this.commandBarButtonItem2.Enabled = false;
            this.commandBarButtonItem2.HotImage = ((System.Drawing.Image)(resources.GetObject("commandBarButtonItem2.HotImage")));
            this.commandBarButtonItem2.Image = ((System.Drawing.Image)(resources.GetObject("commandBarButtonItem2.Image")));
            this.commandBarButtonItem2.ShowText = true;
            this.commandBarButtonItem2.Text = "Open Project";
            this.commandBarButtonItem2.Visible = false;
            this.commandBarButtonItem2.Click += new System.EventHandler(this.commandBarButtonItem2_Click);
            // 
            // commandBarButtonItem3
            // 
            this.commandBarButtonItem3.Enabled = false;
            this.commandBarButtonItem3.HotImage = ((System.Drawing.Image)(resources.GetObject("commandBarButtonItem3.HotImage")));
            this.commandBarButtonItem3.Image = ((System.Drawing.Image)(resources.GetObject("commandBarButtonItem3.Image")));
            this.commandBarButtonItem3.PadVertical = 1;
            this.commandBarButtonItem3.ShowText = true;
            this.commandBarButtonItem3.Text = "Customize";
            this.commandBarButtonItem3.Click += new System.EventHandler(this.commandBarButtonItem3_Click);
            // 
            // commandBarButtonItem4
            // 
            this.commandBarButtonItem4.HotImage = ((System.Drawing.Image)(resources.GetObject("commandBarButtonItem4.HotImage")));
            this.commandBarButtonItem4.Image = ((System.Drawing.Image)(resources.GetObject("commandBarButtonItem4.Image")));
            this.commandBarButtonItem4.PadVertical = 1;
            this.commandBarButtonItem4.ShowText = true;
            this.commandBarButtonItem4.Text = "Help";
            this.commandBarButtonItem4.Click += new System.EventHandler(this.commandBarButtonItem4_Click);
            // 
            // cmdGlob
            // 
            this.cmdGlob.HotImage = ((System.Drawing.Image)(resources.GetObject("cmdGlob.HotImage")));
            this.cmdGlob.Image = ((System.Drawing.Image)(resources.GetObject("cmdGlob.Image")));
            this.cmdGlob.Items.AddRange(new NETXP.Controls.Bars.CommandBarItem[] {
            this.commandBarButtonLogin,
            this.commandBarButtonSync});
            this.cmdGlob.ShowText = true;
            this.cmdGlob.Text = "Global PMO";
            // 
            // commandBarButtonLogin
            // 
            this.commandBarButtonLogin.HotImage = ((System.Drawing.Image)(resources.GetObject("commandBarButtonLogin.HotImage")));
            this.commandBarButtonLogin.Image = ((System.Drawing.Image)(resources.GetObject("commandBarButtonLogin.Image")));
            this.commandBarButtonLogin.Text = "Change Login Details";
            this.commandBarButtonLogin.Click += new System.EventHandler(this.commandBarButtonLogin_Click);
            // 
            // commandBarButtonSync
            // 
            this.commandBarButtonSync.HotImage = ((System.Drawing.Image)(resources.GetObject("commandBarButtonSync.HotImage")));
            this.commandBarButtonSync.Image = ((System.Drawing.Image)(resources.GetObject("commandBarButtonSync.Image")));
            this.commandBarButtonSync.Text = "Sync All Projects";
            this.commandBarButtonSync.Click += new System.EventHandler(this.commandBarButtonSync_Click);
            // 
            // listArtifBar
            // 
            this.listArtifBar.AllowDragGroups = false;
            this.listArtifBar.AllowDrop = true;
            this.listArtifBar.AutoScroll = true;
            this.listArtifBar.Cursor = System.Windows.Forms.Cursors.Default;
            this.listArtifBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listArtifBar.Location = new System.Drawing.Point(0, 0);
            this.listArtifBar.Name = "listArtifBar";
            this.listArtifBar.Size = new System.Drawing.Size(297, 399);
            this.listArtifBar.TabIndex = 9;
            this.listArtifBar.ToolTip = null;
            this.listArtifBar.ItemDoubleClicked += new NETXP.Controls.Bars.ItemClickedEventHandler(this.listBar1_ItemDoubleClicked);
            this.listArtifBar.GroupClicked += new NETXP.Controls.Bars.GroupClickedEventHandler(this.listArtifBar_GroupClicked);
            this.listArtifBar.ItemClicked += new NETXP.Controls.Bars.ItemClickedEventHandler(this.listArtifBar_ItemClicked);
            // 
            // commandBarManager1
            // 
            this.commandBarManager1.BottomDock = this.commandBarDockBottom;
            this.commandBarManager1.Form = this;
            this.commandBarManager1.LeftDock = this.commandBarDockLeft;
            this.commandBarManager1.RightDock = this.commandBarDockRight;
            this.commandBarManager1.TopDock = this.commandBarDockTop;
            // 
            // commandBarDockBottom
            // 
            this.commandBarDockBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockingManagerExtender1.SetFullTitle(this.commandBarDockBottom, "commandBarDockBottom");
            this.commandBarDockBottom.Location = new System.Drawing.Point(0, 468);
            this.commandBarDockBottom.Manager = this.commandBarManager1;
            this.commandBarDockBottom.Name = "commandBarDockBottom";
            this.commandBarDockBottom.Size = new System.Drawing.Size(700, 0);
            this.commandBarDockBottom.TabIndex = 39;
            this.commandBarDockBottom.Text = "CommandBarDock";
            this.dockingManagerExtender1.SetTitle(this.commandBarDockBottom, "commandBarDockBottom");
            // 
            // commandBarDockLeft
            // 
            this.commandBarDockLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockingManagerExtender1.SetFullTitle(this.commandBarDockLeft, "commandBarDockLeft");
            this.commandBarDockLeft.Location = new System.Drawing.Point(0, 24);
            this.commandBarDockLeft.Manager = this.commandBarManager1;
            this.commandBarDockLeft.Name = "commandBarDockLeft";
            this.commandBarDockLeft.Size = new System.Drawing.Size(0, 444);
            this.commandBarDockLeft.TabIndex = 36;
            this.commandBarDockLeft.Text = "CommandBarDock";
            this.dockingManagerExtender1.SetTitle(this.commandBarDockLeft, "commandBarDockLeft");
            // 
            // commandBarDockRight
            // 
            this.commandBarDockRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockingManagerExtender1.SetFullTitle(this.commandBarDockRight, "commandBarDockRight");
            this.commandBarDockRight.Location = new System.Drawing.Point(700, 24);
            this.commandBarDockRight.Manager = this.commandBarManager1;
            this.commandBarDockRight.Name = "commandBarDockRight";
            this.commandBarDockRight.Size = new System.Drawing.Size(0, 444);
            this.commandBarDockRight.TabIndex = 37;
            this.commandBarDockRight.Text = "CommandBarDock";
            this.dockingManagerExtender1.SetTitle(this.commandBarDockRight, "commandBarDockRight");
            // 
            // commandBarDockTop
            // 
            this.commandBarDockTop.Controls.Add(this.menuBar);
            this.dockingManagerExtender1.SetFullTitle(this.commandBarDockTop, "commandBarDockTop");
            this.commandBarDockTop.Location = new System.Drawing.Point(0, 0);
            this.commandBarDockTop.Manager = this.commandBarManager1;
            this.commandBarDockTop.Name = "commandBarDockTop";
            this.commandBarDockTop.Size = new System.Drawing.Size(700, 24);
            this.commandBarDockTop.TabIndex = 38;
            this.commandBarDockTop.Text = "CommandBarDock";
            this.dockingManagerExtender1.SetTitle(this.commandBarDockTop, "commandBarDockTop");
            // 
            // menuBar
            // 
            this.menuBar.BackColor = System.Drawing.Color.Transparent;
            this.menuBar.CustomBackground = true;
            this.menuBar.CustomizeText = "&Customize Toolbar...";
            this.menuBar.FullRow = true;
            this.menuBar.ID = 4839;
            this.menuBar.Items.AddRange(new NETXP.Controls.Bars.CommandBarItem[] {
            this.menuFile1,
            this.menuEdit1,
            this.menuView1,
            this.commandBarButtonItem6,
            this.menuWindow1,
            this.menuHelp1});
            this.menuBar.Location = new System.Drawing.Point(0, 0);
            this.menuBar.Margins.Bottom = 1;
            this.menuBar.Margins.Left = 1;
            this.menuBar.Margins.Right = 1;
            this.menuBar.Margins.Top = 1;
            this.menuBar.Name = "menuBar";
            this.menuBar.Size = new System.Drawing.Size(700, 24);
            this.menuBar.Style = NETXP.Controls.Bars.CommandBarStyle.Menu;
            this.menuBar.TabIndex = 0;
            this.menuBar.TabStop = false;
            this.menuBar.Text = "Command Bar";
            // 
            // menuFile1
            // 
            this.menuFile1.Items.AddRange(new NETXP.Controls.Bars.CommandBarItem[] {
            this.menuNew1,
            this.menuOpen1,
            this.menuExit1});
            this.menuFile1.ShowText = true;
            this.menuFile1.Text = "&File";
            // 
            // menuNew1
            // 
            this.menuNew1.DefaultItem = true;
            this.menuNew1.HotImage = ((System.Drawing.Image)(resources.GetObject("menuNew1.HotImage")));
            this.menuNew1.Image = ((System.Drawing.Image)(resources.GetObject("menuNew1.Image")));
            this.menuNew1.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
            this.menuNew1.Text = "New Project";
            this.menuNew1.Click += new System.EventHandler(this.menuNew_Click);
            // 
            // menuOpen1
            // 
            this.menuOpen1.Enabled = false;
            this.menuOpen1.HotImage = ((System.Drawing.Image)(resources.GetObject("menuOpen1.HotImage")));
            this.menuOpen1.Image = ((System.Drawing.Image)(resources.GetObject("menuOpen1.Image")));
            this.menuOpen1.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
            this.menuOpen1.Text = "&Open Project";
            this.menuOpen1.Visible = false;
            this.menuOpen1.Click += new System.EventHandler(this.menuOpen_Click);
            // 
            // menuExit1
            // 
            this.menuExit1.HotImage = ((System.Drawing.Image)(resources.GetObject("menuExit1.HotImage")));
            this.menuExit1.Image = ((System.Drawing.Image)(resources.GetObject("menuExit1.Image")));
            this.menuExit1.Shortcut = System.Windows.Forms.Shortcut.AltF4;
            this.menuExit1.ShowText = true;
            this.menuExit1.Text = "E&xit";
            this.menuExit1.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // menuEdit1
            // 
            this.menuEdit1.Enabled = false;
            this.menuEdit1.Items.AddRange(new NETXP.Controls.Bars.CommandBarItem[] {
            this.menuCreateArtifact1,
            this.menuEditArtifact1});
            this.menuEdit1.ShowText = true;
            this.menuEdit1.Text = "&Edit";
            // 
            // menuCreateArtifact1
            // 
            this.menuCreateArtifact1.HotImage = ((System.Drawing.Image)(resources.GetObject("menuCreateArtifact1.HotImage")));
            this.menuCreateArtifact1.Image = ((System.Drawing.Image)(resources.GetObject("menuCreateArtifact1.Image")));
            this.menuCreateArtifact1.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
            this.menuCreateArtifact1.Text = "Create &Artifact";
            this.menuCreateArtifact1.Click += new System.EventHandler(this.menuCreateArtifact_Click);
            // 
            // menuEditArtifact1
            // 
            this.menuEditArtifact1.HotImage = ((System.Drawing.Image)(resources.GetObject("menuEditArtifact1.HotImage")));
            this.menuEditArtifact1.Image = ((System.Drawing.Image)(resources.GetObject("menuEditArtifact1.Image")));
            this.menuEditArtifact1.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
            this.menuEditArtifact1.Text = "Edit Artifact";
            this.menuEditArtifact1.Click += new System.EventHandler(this.menuEditArtifact_Click);
            // 
            // menuView1
            // 
            this.menuView1.Items.AddRange(new NETXP.Controls.Bars.CommandBarItem[] {
            this.addProjPane,
            this.addArtPane,
            this.dispStyle});
            this.menuView1.Text = "&View";
            // 
            // addProjPane
            // 
            this.addProjPane.Image = ((System.Drawing.Image)(resources.GetObject("addProjPane.Image")));
            this.addProjPane.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.addProjPane.ShowText = true;
            this.addProjPane.Text = "Projects";
            this.addProjPane.Click += new System.EventHandler(this.addProjPane_Click);
            // 
            // addArtPane
            // 
            this.addArtPane.Image = ((System.Drawing.Image)(resources.GetObject("addArtPane.Image")));
            this.addArtPane.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
            this.addArtPane.ShowText = true;
            this.addArtPane.Text = "Artifact Props";
            this.addArtPane.Click += new System.EventHandler(this.addArtPane_Click);
            // 
            // dispStyle
            // 
            this.dispStyle.HotImage = ((System.Drawing.Image)(resources.GetObject("dispStyle.HotImage")));
            this.dispStyle.Image = ((System.Drawing.Image)(resources.GetObject("dispStyle.Image")));
            this.dispStyle.Items.AddRange(new NETXP.Controls.Bars.CommandBarItem[] {
            this.normDisp,
            this.offDisp});
            this.dispStyle.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.dispStyle.Text = "Display Style";
            // 
            // normDisp
            // 
            this.normDisp.DefaultItem = true;
            this.normDisp.Text = "Default";
            this.normDisp.Click += new System.EventHandler(this.normDisp_Click);
            // 
            // offDisp
            // 
            this.offDisp.Text = "Office 2003";
            this.offDisp.Click += new System.EventHandler(this.offDisp_Click);
            // 
            // commandBarButtonItem6
            // 
            this.commandBarButtonItem6.Enabled = false;
            this.commandBarButtonItem6.Items.AddRange(new NETXP.Controls.Bars.CommandBarItem[] {
            this.menuCustomize2,
            this.menuOptions});
            this.commandBarButtonItem6.Text = "&Tools";
            // 
            // menuCustomize2
            // 
            this.menuCustomize2.HotImage = ((System.Drawing.Image)(resources.GetObject("menuCustomize2.HotImage")));
            this.menuCustomize2.Image = ((System.Drawing.Image)(resources.GetObject("menuCustomize2.Image")));
            this.menuCustomize2.Shortcut = System.Windows.Forms.Shortcut.F8;
            this.menuCustomize2.Text = "Customize Artifacts";
            this.menuCustomize2.Click += new System.EventHandler(this.commandBarButtonItem3_Click);
            // 
            // menuOptions
            // 
            this.menuOptions.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
            this.menuOptions.ShowText = true;
            this.menuOptions.Text = "Options ...";
            this.menuOptions.Click += new System.EventHandler(this.menuOptions_Click);
            // 
            // menuWindow1
            // 
            this.menuWindow1.Enabled = false;
            this.menuWindow1.Text = "&Window";
            // 
            // menuHelp1
            // 
            this.menuHelp1.Items.AddRange(new NETXP.Controls.Bars.CommandBarItem[] {
            this.menuPMOHelp1,
            this.menuRegister1,
            this.menuAbout1});
            this.menuHelp1.Text = "&Help";
            // 
            // menuPMOHelp1
            // 
            this.menuPMOHelp1.DefaultItem = true;
            this.menuPMOHelp1.HotImage = ((System.Drawing.Image)(resources.GetObject("menuPMOHelp1.HotImage")));
            this.menuPMOHelp1.Image = ((System.Drawing.Image)(resources.GetObject("menuPMOHelp1.Image")));
            this.menuPMOHelp1.Shortcut = System.Windows.Forms.Shortcut.F1;
            this.menuPMOHelp1.Text = "PersonalP&MO Help";
            this.menuPMOHelp1.Click += new System.EventHandler(this.menuPMOHelp_Click);
            // 
            // menuRegister1
            // 
            this.menuRegister1.HotImage = ((System.Drawing.Image)(resources.GetObject("menuRegister1.HotImage")));
            this.menuRegister1.Image = ((System.Drawing.Image)(resources.GetObject("menuRegister1.Image")));
            this.menuRegister1.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
            this.menuRegister1.Text = "&Register PersonalPMO";
            this.menuRegister1.Click += new System.EventHandler(this.menuRegister_Click);
            // 
            // menuAbout1
            // 
            this.menuAbout1.HotImage = ((System.Drawing.Image)(resources.GetObject("menuAbout1.HotImage")));
            this.menuAbout1.Image = ((System.Drawing.Image)(resources.GetObject("menuAbout1.Image")));
            this.menuAbout1.Shortcut = System.Windows.Forms.Shortcut.F2;
            this.menuAbout1.Text = "&About PersonalPMO";
            this.menuAbout1.Click += new System.EventHandler(this.menuAbout_Click);
            // 
            // statusBar1
            // 
            this.statusBar1.Location = new System.Drawing.Point(0, 448);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.statusBarPanel1,
            this.statusBarPanel2,
            this.progressPanel1});
            this.statusBar1.ShowPanels = true;
            this.statusBar1.Size = new System.Drawing.Size(700, 20);
            this.statusBar1.TabIndex = 40;
            this.statusBar1.Text = "statusBar1";
            // 
            // statusBarPanel1
            // 
            this.statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.statusBarPanel1.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanel1.Icon")));
            this.statusBarPanel1.Name = "statusBarPanel1";
            this.statusBarPanel1.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
            this.statusBarPanel1.Text = "Ready";
            this.statusBarPanel1.Width = 447;
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.statusBarPanel2.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanel2.Icon")));
            this.statusBarPanel2.Name = "statusBarPanel2";
            this.statusBarPanel2.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
            this.statusBarPanel2.Text = "Creating ...";
            this.statusBarPanel2.Width = 90;
            // 
            // progressPanel1
            // 
            this.progressPanel1.Icon = ((System.Drawing.Icon)(resources.GetObject("progressPanel1.Icon")));
            this.progressPanel1.Maximum = 100;
            this.progressPanel1.Minimum = 1;
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
            this.progressPanel1.Value = 0;
            this.progressPanel1.Width = 146;
            // 
            // realPanel1
            // 
            this.dockingManagerExtender1.SetAllowDocking(this.realPanel1, true);
            this.realPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.realPanel1.Controls.Add(this.tabControl1);
            this.realPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockingManagerExtender1.SetFullTitle(this.realPanel1, "PPMO Projects");
            this.dockingManagerExtender1.SetIcon(this.realPanel1, ((System.Drawing.Image)(resources.GetObject("realPanel1.Icon"))));
            this.realPanel1.Location = new System.Drawing.Point(0, 49);
            this.realPanel1.Name = "realPanel1";
            this.realPanel1.Size = new System.Drawing.Size(177, 399);
            this.realPanel1.TabIndex = 1;
            this.realPanel1.Text = "Projects";
            this.dockingManagerExtender1.SetTitle(this.realPanel1, "Projects");
            // 
            // notifyBg
            // 
            this.notifyBg.Image = ((System.Drawing.Image)(resources.GetObject("notifyBg.Image")));
            // 
            // notifyClose
            // 
            this.notifyClose.Image = ((System.Drawing.Image)(resources.GetObject("notifyClose.Image")));
            // 
            // dockingManagerExtender1
            // 
            this.dockingManagerExtender1.ContainerControl = this;
            this.dockingManagerExtender1.InnerControl = this.realPanel2;
            this.dockingManagerExtender1.OuterControl = this.statusBar1;
            this.dockingManagerExtender1.Loading += new System.EventHandler(this.dockingManagerExtender1_Loading);
            // 
            // realPanel2
            // 
            this.realPanel2.Controls.Add(this.treeProjItems);
            this.realPanel2.Controls.Add(this.xpTaskPaneGroup1);
            this.realPanel2.Controls.Add(this.stkControl1);
            this.realPanel2.Controls.Add(this.ReqCtrl1);
            this.realPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockingManagerExtender1.SetFullTitle(this.realPanel2, "realPanel2");
            this.realPanel2.Location = new System.Drawing.Point(177, 49);
            this.realPanel2.Name = "realPanel2";
            this.realPanel2.Size = new System.Drawing.Size(523, 399);
            this.realPanel2.TabIndex = 2;
            this.realPanel2.Text = "realPanel2";
            this.dockingManagerExtender1.SetTitle(this.realPanel2, "realPanel2");
            // 
            // xpTaskPaneGroup1
            // 
            this.xpTaskPaneGroup1.ColorTable = dynamicColorTable1;
            this.xpTaskPaneGroup1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xpTaskPaneGroup1.Location = new System.Drawing.Point(24, 105);
            this.xpTaskPaneGroup1.Name = "xpTaskPaneGroup1";
            this.xpTaskPaneGroup1.Size = new System.Drawing.Size(144, 30);
            this.xpTaskPaneGroup1.TabIndex = 24;
            this.xpTaskPaneGroup1.TabStop = false;
            this.xpTaskPaneGroup1.Text = "xpTaskPaneGroup1";
            this.xpTaskPaneGroup1.Click += new System.EventHandler(this.xpTaskPaneGroup1_Click);
            // 
            // stkControl1
            // 
            this.stkControl1.AutoScroll = true;
            this.stkControl1.BackColor = System.Drawing.SystemColors.Control;
            this.stkControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stkControl1.Enabled = false;
            this.stkControl1.Location = new System.Drawing.Point(0, 0);
            this.stkControl1.Name = "stkControl1";
            this.stkControl1.Size = new System.Drawing.Size(523, 399);
            this.stkControl1.TabIndex = 25;
            this.stkControl1.TabStop = false;
            // 
            // ReqCtrl1
            // 
            this.ReqCtrl1.AutoScroll = true;
            this.ReqCtrl1.BackColor = System.Drawing.SystemColors.Control;
            this.ReqCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReqCtrl1.Enabled = false;
            this.ReqCtrl1.Location = new System.Drawing.Point(0, 0);
            this.ReqCtrl1.Name = "ReqCtrl1";
            this.ReqCtrl1.Size = new System.Drawing.Size(523, 399);
            this.ReqCtrl1.TabIndex = 25;
            this.ReqCtrl1.TabStop = false;
            // 
            // realPanel3
            // 
            this.dockingManagerExtender1.SetAllowDocking(this.realPanel3, true);
            this.realPanel3.Controls.Add(this.listArtifBar);
            this.realPanel3.Controls.Add(this.NewFolder1);
            this.realPanel3.Controls.Add(this.STK_RightPane1);
            this.realPanel3.Controls.Add(this.projectAuthorInfo1);
            this.realPanel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockingManagerExtender1.SetFullTitle(this.realPanel3, "Artifact Properties");
            this.dockingManagerExtender1.SetIcon(this.realPanel3, ((System.Drawing.Image)(resources.GetObject("realPanel3.Icon"))));
            this.realPanel3.Location = new System.Drawing.Point(403, 49);
            this.realPanel3.Name = "realPanel3";
            this.realPanel3.Size = new System.Drawing.Size(297, 399);
            this.realPanel3.TabIndex = 3;
            this.realPanel3.Text = "Artifact Properties";
            this.dockingManagerExtender1.SetTitle(this.realPanel3, "Artifact Properties");
            // 
            // NewFolder1
            // 
            this.NewFolder1.AutoScroll = true;
            this.NewFolder1.BackColor = System.Drawing.SystemColors.Control;
            this.NewFolder1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NewFolder1.Enabled = false;
            this.NewFolder1.Location = new System.Drawing.Point(0, 0);
            this.NewFolder1.Name = "NewFolder1";
            this.NewFolder1.Size = new System.Drawing.Size(297, 399);
            this.NewFolder1.TabIndex = 25;
            this.NewFolder1.TabStop = false;
            // 
            // STK_RightPane1
            // 
            this.STK_RightPane1.AutoScroll = true;
            this.STK_RightPane1.BackColor = System.Drawing.SystemColors.Control;
            this.STK_RightPane1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STK_RightPane1.Enabled = false;
            this.STK_RightPane1.Location = new System.Drawing.Point(0, 0);
            this.STK_RightPane1.Name = "STK_RightPane1";
            this.STK_RightPane1.Size = new System.Drawing.Size(297, 399);
            this.STK_RightPane1.TabIndex = 25;
            this.STK_RightPane1.TabStop = false;
            // 
            // projectAuthorInfo1
            // 
            this.projectAuthorInfo1.AutoScroll = true;
            this.projectAuthorInfo1.BackColor = System.Drawing.SystemColors.Control;
            this.projectAuthorInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.projectAuthorInfo1.Enabled = false;
            this.projectAuthorInfo1.Location = new System.Drawing.Point(0, 0);
            this.projectAuthorInfo1.Name = "projectAuthorInfo1";
            this.projectAuthorInfo1.Size = new System.Drawing.Size(297, 399);
            this.projectAuthorInfo1.TabIndex = 25;
            this.projectAuthorInfo1.TabStop = false;
            // 
            // imgDel
            // 
            this.imgDel.Image = ((System.Drawing.Image)(resources.GetObject("imgDel.Image")));
            // 
            // imgReq
            // 
            this.imgReq.Image = ((System.Drawing.Image)(resources.GetObject("imgReq.Image")));
            // 
            // imgIsue
            // 
            this.imgIsue.Image = ((System.Drawing.Image)(resources.GetObject("imgIsue.Image")));
            // 
            // imgTest
            // 
            this.imgTest.Image = ((System.Drawing.Image)(resources.GetObject("imgTest.Image")));
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem2});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "Delete";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "Properties";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // procEdit
            // 
            this.procEdit.StartInfo.Domain = "";
            this.procEdit.StartInfo.LoadUserProfile = false;
            this.procEdit.StartInfo.Password = null;
            this.procEdit.StartInfo.StandardErrorEncoding = null;
            this.procEdit.StartInfo.StandardOutputEncoding = null;
            this.procEdit.StartInfo.UserName = "";
            this.procEdit.StartInfo.Verb = "Open";
            this.procEdit.SynchronizingObject = this;
            this.procEdit.Exited += new System.EventHandler(this.procEdit_Exited);
            // 
            // contextMenu2
            // 
            this.contextMenu2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem3,
            this.menuItem4});
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 0;
            this.menuItem3.Text = "&Delete";
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 1;
            this.menuItem4.Text = "&Properties";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // contextMenu3
            // 
            this.contextMenu3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem5,
            this.menuItem6});
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 0;
            this.menuItem5.Text = "&Delete";
            this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 1;
            this.menuItem6.Text = "&Properties";
            this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
            // 
            // imgSync
            // 
            this.imgSync.Image = ((System.Drawing.Image)(resources.GetObject("imgSync.Image")));
            // 
            // imgPMB
            // 
            this.imgPMB.Image = ((System.Drawing.Image)(resources.GetObject("imgPMB.Image")));
            // 
            // contextMenu4
            // 
            this.contextMenu4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuShowGPMOMsg,
            this.menuItem7,
            this.menuCloseGPMOMsg});
            // 
            // menuShowGPMOMsg
            // 
            this.menuShowGPMOMsg.DefaultItem = true;
            this.menuShowGPMOMsg.Index = 0;
            this.menuShowGPMOMsg.Text = "Show GPMO Msg";
            this.menuShowGPMOMsg.Click += new System.EventHandler(this.menuShowGPMOMsg_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Index = 1;
            this.menuItem7.Text = "-";
            // 
            // menuCloseGPMOMsg
            // 
            this.menuCloseGPMOMsg.Index = 2;
            this.menuCloseGPMOMsg.Text = "Close";
            this.menuCloseGPMOMsg.Click += new System.EventHandler(this.menuCloseGPMOMsg_Click);
            // 
            // notifyIcon2
            // 
            this.notifyIcon2.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon2.Icon")));
            this.notifyIcon2.Text = "notifyIcon2";
            // 
            // imgAuthInfo
            // 
            this.imgAuthInfo.Image = ((System.Drawing.Image)(resources.GetObject("imgAuthInfo.Image")));
            // 
            // timeTrialExpiration
            // 
            this.timeTrialExpiration.Enabled = true;
            this.timeTrialExpiration.Interval = 5000;
            this.timeTrialExpiration.Tick += new System.EventHandler(this.timeTrialExpiration_Tick);
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(700, 468);
            this.Controls.Add(this.realPanel3);
            this.Controls.Add(this.realPanel2);
            this.Controls.Add(this.realPanel1);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.commandBar1);
            this.Controls.Add(this.commandBarDockLeft);
            this.Controls.Add(this.commandBarDockRight);
            this.Controls.Add(this.commandBarDockTop);
            this.Controls.Add(this.commandBarDockBottom);
            this.Controls.Add(this.rBox);
            this.Controls.Add(this.xpLink1);
            this.Controls.Add(this.listArtif);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Form1";
            this.Text = "PersonalPMO";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.TextChanged += new System.EventHandler(this.Form1_TextChanged);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.timer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listArtifBar)).EndInit();
            this.commandBarDockTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.menuBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressPanel1)).EndInit();
            this.realPanel1.ResumeLayout(false);
            this.realPanel2.ResumeLayout(false);
            this.realPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
