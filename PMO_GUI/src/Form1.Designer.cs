namespace PMO_GUI {
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.ComponentModel;

    public partial class Form1 : System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components;
        private System.Timers.Timer timer1;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        public System.Windows.Forms.TreeView treeProjItems;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ListView listArtif;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.RichTextBox rBox;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private NETXP.Controls.Docking.TabControl tabControl1;
        private NETXP.Controls.Docking.TabPage tabPage1;
        private NETXP.Controls.Docking.TabPage tabPage2;
        private NETXP.Controls.Bars.CommandBar commandBar1;
        private NETXP.Controls.Bars.CommandBarButtonItem commandBarButtonItem1;
        private NETXP.Controls.Bars.CommandBarButtonItem commandBarButtonItem2;
        private NETXP.Controls.Bars.CommandBarButtonItem commandBarButtonItem3;
        private NETXP.Controls.Bars.CommandBarButtonItem commandBarButtonItem4;
        private NETXP.Controls.Bars.CommandBarSeparatorItem commandBarSeparatorItem1;
        private NETXP.Controls.Bars.CommandBarManager commandBarManager1;
        private NETXP.Controls.Bars.CommandBarDock commandBarDockLeft;
        private NETXP.Controls.Bars.CommandBarDock commandBarDockRight;
        private NETXP.Controls.Bars.CommandBarDock commandBarDockTop;
        private NETXP.Controls.Bars.CommandBarDock commandBarDockBottom;
        private NETXP.Controls.Bars.CommandBar menuBar;
        private NETXP.Controls.Bars.CommandBarButtonItem menuFile1;
        private NETXP.Controls.Bars.CommandBarButtonItem menuNew1;
        private NETXP.Controls.Bars.CommandBarButtonItem menuOpen1;
        private NETXP.Controls.Bars.CommandBarButtonItem menuExit1;
        private NETXP.Controls.Bars.CommandBarButtonItem menuEdit1;
        private NETXP.Controls.Bars.CommandBarButtonItem menuCreateArtifact1;
        private NETXP.Controls.Bars.CommandBarButtonItem menuEditArtifact1;
        private NETXP.Controls.Bars.CommandBarButtonItem menuView1;
        private NETXP.Controls.Bars.CommandBarButtonItem commandBarButtonItem6;
        private NETXP.Controls.Bars.CommandBarButtonItem menuWindow1;
        private NETXP.Controls.Bars.CommandBarButtonItem menuHelp1;
        private NETXP.Controls.Bars.CommandBarButtonItem menuPMOHelp1;
        private NETXP.Controls.Bars.CommandBarButtonItem menuRegister1;
        private NETXP.Controls.Bars.CommandBarButtonItem menuAbout1;
        private NETXP.Controls.Bars.ListBar listArtifBar;
        private NETXP.Controls.XPButton xpButton1;
        private NETXP.Controls.TaskPane.XPTaskPane xpTaskPane1;
        private NETXP.Controls.TaskPane.XPLink xpLink1;
        private System.Windows.Forms.ImageList imageList2;
        private NETXP.Controls.Bars.StatusBar statusBar1;
        private System.Windows.Forms.StatusBarPanel statusBarPanel1;
        private NETXP.Controls.Bars.ProgressPanel progressPanel1;
        private System.Windows.Forms.StatusBarPanel statusBarPanel2;
        private NETXP.Controls.RealPanel realPanel1;
        private NETXP.Controls.Bars.CommandBarButtonItem dispStyle;
        private NETXP.Controls.Bars.CommandBarButtonItem offDisp;
        private NETXP.Components.ImageStore notifyBg;
        private NETXP.Components.ImageStore notifyClose;
        private NETXP.Controls.Docking.DockingManagerExtender dockingManagerExtender1;
        private NETXP.Controls.RealPanel realPanel2;
        private NETXP.Controls.RealPanel realPanel3;
        private NETXP.Controls.Bars.CommandBarButtonItem addProjPane;
        private NETXP.Controls.Bars.CommandBarButtonItem addArtPane;
        private NETXP.Controls.Bars.CommandBarButtonItem normDisp;
        private NETXP.Controls.TaskPane.XPTaskPaneGroup xpTaskPaneGroup1;
        private NETXP.Controls.Bars.CommandBarButtonItem menuCustomize2;
        private STKControl stkControl1;
        private ProjectAuthorInfo projectAuthorInfo1;
        private ReqCtrl ReqCtrl1;
        private NewFolder NewFolder1;
        private STK_RightPane STK_RightPane1;
        private NETXP.Controls.Bars.CommandBarButtonItem cmdGlob;
        private NETXP.Components.ImageStore imgReq;
        private NETXP.Components.ImageStore imgIsue;
        private NETXP.Components.ImageStore imgTest;
        private NETXP.Controls.Bars.CommandBarButtonItem menuOptions;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Diagnostics.Process procEdit;
        private System.Windows.Forms.ContextMenu contextMenu2;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.ContextMenu contextMenu3;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem menuItem6;
        private NETXP.Components.ImageStore imgDel;
        private NETXP.Components.ImageStore imgSync;
        private NETXP.Components.ImageStore imgPMB;
        private NETXP.Components.NotifyIconEx notifyIconEx1;
        private System.Windows.Forms.ContextMenu contextMenu4;
        private System.Windows.Forms.MenuItem menuShowGPMOMsg;
        private System.Windows.Forms.MenuItem menuCloseGPMOMsg;
        private System.Windows.Forms.MenuItem menuItem7;
        private System.Windows.Forms.NotifyIcon notifyIcon2;
        private NETXP.Controls.Bars.CommandBarButtonItem commandBarButtonLogin;
        private NETXP.Components.ImageStore imgAuthInfo;
        private System.Windows.Forms.Timer timeTrialExpiration;
        private NETXP.Controls.Bars.CommandBarButtonItem commandBarButtonSync;

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
