/*
 * A user control laid out as a top toolbar of message commands, a splitter, and a fill panel split
 * into a left list bar and a right content panel, all built by InitializeComponent from the
 * constructor. Controls are added fill-first because docking handles the last-added control first,
 * putting the toolbar topmost.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using NETXP.Controls.Bars;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using Outlook = Microsoft.Office.Interop.Outlook;
using PMO_GUI.ObjectModel;

namespace PMO_GUI
{
	public class pmb_outlook  : UserControl
	{
		private NETXP.Controls.Bars.CommandBar commandBar1;
		private NETXP.Controls.Bars.CommandBarSeparatorItem commandBarSeparatorItem1;
		private NETXP.Controls.Bars.CommandBarButtonItem cmdAttach;
		private NETXP.Controls.Bars.CommandBarButtonItem cmdPost;
		private NETXP.Controls.Bars.CommandBarSeparatorItem commandBarSeparatorItem2;
		private NETXP.Controls.Bars.CommandBarButtonItem commandBarButtonItem4;
		/// <summary>
		/// Added to the toolbar but created disabled.
		/// </summary>
		private NETXP.Controls.Bars.CommandBarButtonItem cmdMail;
		private NETXP.Controls.Bars.CommandBarButtonItem cmdHelp;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel1;
		private NETXP.Controls.Bars.ListBar listBar1;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.Panel panel2;
		private NETXP.Controls.Bars.ListBarGroup listBarGroup1;
		private NETXP.Controls.Bars.ListBarItem lbHistory;
		private NETXP.Controls.Bars.ListBarItem lbList;
		private NETXP.Controls.Bars.ListBarItem lbCut;
		/// <summary>
		/// Null unless designer code creates one; Dispose checks for that.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public pmb_outlook()
		{
			InitializeComponent();

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on explicit disposal, not finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs in both cases so the base control releases its resources.
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(pmb_outlook));
			this.commandBar1 = new NETXP.Controls.Bars.CommandBar();
			this.commandBarSeparatorItem1 = new NETXP.Controls.Bars.CommandBarSeparatorItem();
			this.cmdAttach = new NETXP.Controls.Bars.CommandBarButtonItem();
			this.cmdPost = new NETXP.Controls.Bars.CommandBarButtonItem();
			this.commandBarSeparatorItem2 = new NETXP.Controls.Bars.CommandBarSeparatorItem();
			this.commandBarButtonItem4 = new NETXP.Controls.Bars.CommandBarButtonItem();
			this.cmdMail = new NETXP.Controls.Bars.CommandBarButtonItem();
			this.cmdHelp = new NETXP.Controls.Bars.CommandBarButtonItem();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.listBar1 = new NETXP.Controls.Bars.ListBar();
			this.listBarGroup1 = new NETXP.Controls.Bars.ListBarGroup();
			this.lbHistory = new NETXP.Controls.Bars.ListBarItem();
			this.lbList = new NETXP.Controls.Bars.ListBarItem();
			this.lbCut = new NETXP.Controls.Bars.ListBarItem();
			((System.ComponentModel.ISupportInitialize)(this.commandBar1)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.listBar1)).BeginInit();
			this.SuspendLayout();
			// 
			// commandBar1
			// 
			this.commandBar1.BackColor = System.Drawing.Color.Transparent;
			this.commandBar1.CustomizeText = "&Customize Toolbar...";
			this.commandBar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.commandBar1.ID = 1622;
			this.commandBar1.Items.AddRange(new NETXP.Controls.Bars.CommandBarItem[] {
																						 this.commandBarSeparatorItem1,
																						 this.cmdAttach,
																						 this.cmdPost,
																						 this.commandBarSeparatorItem2,
																						 this.commandBarButtonItem4,
																						 this.cmdMail,
																						 this.cmdHelp});
			this.commandBar1.Location = new System.Drawing.Point(0, 0);
			this.commandBar1.Margins.Bottom = 1;
			this.commandBar1.Margins.Left = 1;
			this.commandBar1.Margins.Right = 1;
			this.commandBar1.Margins.Top = 1;
			this.commandBar1.Name = "commandBar1";
			this.commandBar1.Size = new System.Drawing.Size(510, 25);
			this.commandBar1.TabIndex = 11;
			this.commandBar1.TabStop = false;
			this.commandBar1.Text = "commandBar1";
			// 
			// cmdAttach
			// 
			this.cmdAttach.HotImage = ((System.Drawing.Image)(resources.GetObject("cmdAttach.HotImage")));
			this.cmdAttach.Image = ((System.Drawing.Image)(resources.GetObject("cmdAttach.Image")));
			this.cmdAttach.ShowText = true;
			this.cmdAttach.Text = "Add Attachement";
			// 
			// cmdPost
			// 
			this.cmdPost.HotImage = ((System.Drawing.Image)(resources.GetObject("cmdPost.HotImage")));
			this.cmdPost.Image = ((System.Drawing.Image)(resources.GetObject("cmdPost.Image")));
			this.cmdPost.ShowText = true;
			this.cmdPost.Text = "Post Message";
			// 
			// commandBarButtonItem4
			// 
			this.commandBarButtonItem4.HotImage = ((System.Drawing.Image)(resources.GetObject("commandBarButtonItem4.HotImage")));
			this.commandBarButtonItem4.Image = ((System.Drawing.Image)(resources.GetObject("commandBarButtonItem4.Image")));
			this.commandBarButtonItem4.ShowText = true;
			this.commandBarButtonItem4.Text = "Edit";
			// 
			// cmdMail
			// 
			this.cmdMail.Enabled = false;
			this.cmdMail.HotImage = ((System.Drawing.Image)(resources.GetObject("cmdMail.HotImage")));
			this.cmdMail.Image = ((System.Drawing.Image)(resources.GetObject("cmdMail.Image")));
			this.cmdMail.ShowText = true;
			this.cmdMail.Text = "Email";
			// 
			// cmdHelp
			// 
			this.cmdHelp.HotImage = ((System.Drawing.Image)(resources.GetObject("cmdHelp.HotImage")));
			this.cmdHelp.Image = ((System.Drawing.Image)(resources.GetObject("cmdHelp.Image")));
			this.cmdHelp.ShowText = true;
			this.cmdHelp.Text = "Help";
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(0, 25);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(510, 3);
			this.splitter1.TabIndex = 12;
			this.splitter1.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.splitter2);
			this.panel1.Controls.Add(this.listBar1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 28);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(510, 407);
			this.panel1.TabIndex = 13;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(93, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(417, 407);
			this.panel2.TabIndex = 2;
			// 
			// splitter2
			// 
			this.splitter2.Location = new System.Drawing.Point(90, 0);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(3, 407);
			this.splitter2.TabIndex = 1;
			this.splitter2.TabStop = false;
			// 
			// listBar1
			// 
			this.listBar1.AllowDrop = true;
			this.listBar1.Cursor = System.Windows.Forms.Cursors.Default;
			this.listBar1.Dock = System.Windows.Forms.DockStyle.Left;
			this.listBar1.Groups.AddRange(new NETXP.Controls.Bars.ListBarGroup[] {
																					 this.listBarGroup1});
			this.listBar1.Location = new System.Drawing.Point(0, 0);
			this.listBar1.Name = "listBar1";
			this.listBar1.Size = new System.Drawing.Size(90, 407);
			this.listBar1.TabIndex = 0;
			this.listBar1.ToolTip = null;
			// 
			// listBarGroup1
			// 
			this.listBarGroup1.Caption = "Messages";
			this.listBarGroup1.Items.AddRange(new NETXP.Controls.Bars.ListBarItem[] {
																						this.lbHistory,
																						this.lbList,
																						this.lbCut});
			this.listBarGroup1.Key = "";
			this.listBarGroup1.ToolTipText = "";
			// 
			// lbHistory
			// 
			this.lbHistory.Caption = "History";
			this.lbHistory.Image = ((System.Drawing.Image)(resources.GetObject("lbHistory.Image")));
			this.lbHistory.Key = "";
			this.lbHistory.Tag = "";
			this.lbHistory.ToolTipText = "";
			// 
			// lbList
			// 
			this.lbList.Caption = "List";
			this.lbList.Image = ((System.Drawing.Image)(resources.GetObject("lbList.Image")));
			this.lbList.Key = "";
			this.lbList.Tag = "";
			this.lbList.ToolTipText = "";
			// 
			// lbCut
			// 
			this.lbCut.Caption = "Clear Msg Trail";
			this.lbCut.Image = ((System.Drawing.Image)(resources.GetObject("lbCut.Image")));
			this.lbCut.Key = "";
			this.lbCut.Tag = "";
			this.lbCut.ToolTipText = "";
			// 
			// pmb_outlook
			// 
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.commandBar1);
			this.Name = "pmb_outlook";
			this.Size = new System.Drawing.Size(510, 435);
			((System.ComponentModel.ISupportInitialize)(this.commandBar1)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.listBar1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
