/*
 * Shows one stakeholder's contact details as a column of labels with text boxes to their right,
 * plus buttons to import, enter manually, add, replace and remove. InitializeComponent places
 * every control at design coordinates for a 296 by 420 pane and wires the Load, SizeChanged and
 * Paint handlers. Load sets the starting button state and creates the tooltip that the five hover
 * handlers fill in. Paint and SizeChanged both call ChangeWidths, which stretches the ten text
 * boxes to the pane width and anchors the Import, Manual, Add and Replace buttons to tboxName's
 * right edge.
 */
namespace PMO_GUI
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using NETXP.Controls;

	public class STK_RightPane : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label labDep;
		private System.Windows.Forms.Label labName;
		public System.Windows.Forms.TextBox tboxLoc;
		private System.Windows.Forms.Label labLoc;
		public System.Windows.Forms.TextBox tboxCore;
		public System.Windows.Forms.TextBox tboxEmail;
		/// <summary>
		/// tboxRole and labRole start hidden and are left out of ChangeWidths and butManual_Click,
		/// so the box keeps its design width of 184 at X 99.
		/// </summary>
		public System.Windows.Forms.TextBox tboxRole;
		private System.Windows.Forms.Label labCore;
		private System.Windows.Forms.Label labEmail;
		private System.Windows.Forms.Label labPhone;
		private System.Windows.Forms.Label labComp;
		public System.Windows.Forms.TextBox tboxPhone;
		public System.Windows.Forms.TextBox tboxCNGroup;
		private System.Windows.Forms.Label labRole;
		public System.Windows.Forms.TextBox tboxGroup;
		public System.Windows.Forms.TextBox tboxName;
		public System.Windows.Forms.TextBox stkf;
		public System.Windows.Forms.Label label1;
		public NETXP.Controls.XPButton butImport;
		public NETXP.Controls.XPButton butManual;
		public NETXP.Controls.XPButton butAdd;
		public NETXP.Controls.XPButton butReplace;
		public NETXP.Controls.XPButton butDel;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox tboxJobTitle;
		public System.Windows.Forms.TextBox tboxHomePhone;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox tboxMobiPhone;
		private System.Windows.Forms.Label label4;

		/// <summary>
		/// This is the gap in pixels kept between the text boxes and the pane's right edge.
		/// </summary>
		private int tboxRIdent = 15;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent must run first because it creates every control that the handlers
		/// below use.
		/// </summary>
		public STK_RightPane()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit Dispose, where disposing is true;
			// base.Dispose runs in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(STK_RightPane));
			this.labDep = new System.Windows.Forms.Label();
			this.labName = new System.Windows.Forms.Label();
			this.tboxLoc = new System.Windows.Forms.TextBox();
			this.labLoc = new System.Windows.Forms.Label();
			this.tboxCore = new System.Windows.Forms.TextBox();
			this.tboxEmail = new System.Windows.Forms.TextBox();
			this.tboxRole = new System.Windows.Forms.TextBox();
			this.labCore = new System.Windows.Forms.Label();
			this.labEmail = new System.Windows.Forms.Label();
			this.labPhone = new System.Windows.Forms.Label();
			this.labComp = new System.Windows.Forms.Label();
			this.tboxPhone = new System.Windows.Forms.TextBox();
			this.tboxCNGroup = new System.Windows.Forms.TextBox();
			this.labRole = new System.Windows.Forms.Label();
			this.tboxGroup = new System.Windows.Forms.TextBox();
			this.tboxName = new System.Windows.Forms.TextBox();
			this.stkf = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.butImport = new NETXP.Controls.XPButton();
			this.butManual = new NETXP.Controls.XPButton();
			this.butAdd = new NETXP.Controls.XPButton();
			this.butReplace = new NETXP.Controls.XPButton();
			this.butDel = new NETXP.Controls.XPButton();
			this.tboxJobTitle = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tboxHomePhone = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.tboxMobiPhone = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labDep
			// 
			this.labDep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labDep.Location = new System.Drawing.Point(9, 129);
			this.labDep.Name = "labDep";
			this.labDep.Size = new System.Drawing.Size(66, 15);
			this.labDep.TabIndex = 204;
			this.labDep.Text = "Department:";
			// 
			// labName
			// 
			this.labName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labName.Location = new System.Drawing.Point(9, 81);
			this.labName.Name = "labName";
			this.labName.Size = new System.Drawing.Size(63, 15);
			this.labName.TabIndex = 200;
			this.labName.Text = "Full Name:";
			// 
			// tboxLoc
			// 
			this.tboxLoc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tboxLoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tboxLoc.Location = new System.Drawing.Point(99, 294);
			this.tboxLoc.Name = "tboxLoc";
			this.tboxLoc.Size = new System.Drawing.Size(184, 20);
			this.tboxLoc.TabIndex = 219;
			this.tboxLoc.Text = "";
			// 
			// labLoc
			// 
			this.labLoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labLoc.Location = new System.Drawing.Point(9, 297);
			this.labLoc.Name = "labLoc";
			this.labLoc.Size = new System.Drawing.Size(51, 15);
			this.labLoc.TabIndex = 218;
			this.labLoc.Text = "Location:";
			// 
			// tboxCore
			// 
			this.tboxCore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tboxCore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tboxCore.Location = new System.Drawing.Point(99, 270);
			this.tboxCore.Name = "tboxCore";
			this.tboxCore.Size = new System.Drawing.Size(184, 20);
			this.tboxCore.TabIndex = 217;
			this.tboxCore.Text = "";
			// 
			// tboxEmail
			// 
			this.tboxEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tboxEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tboxEmail.Location = new System.Drawing.Point(99, 246);
			this.tboxEmail.Name = "tboxEmail";
			this.tboxEmail.Size = new System.Drawing.Size(184, 20);
			this.tboxEmail.TabIndex = 215;
			this.tboxEmail.Text = "";
			// 
			// tboxRole
			// 
			this.tboxRole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tboxRole.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tboxRole.Location = new System.Drawing.Point(99, 363);
			this.tboxRole.Name = "tboxRole";
			this.tboxRole.Size = new System.Drawing.Size(184, 20);
			this.tboxRole.TabIndex = 223;
			this.tboxRole.Text = "";
			this.tboxRole.Visible = false;
			// 
			// labCore
			// 
			this.labCore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labCore.Location = new System.Drawing.Point(9, 273);
			this.labCore.Name = "labCore";
			this.labCore.Size = new System.Drawing.Size(63, 15);
			this.labCore.TabIndex = 216;
			this.labCore.Text = "Core Contr:";
			// 
			// labEmail
			// 
			this.labEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labEmail.Location = new System.Drawing.Point(9, 249);
			this.labEmail.Name = "labEmail";
			this.labEmail.Size = new System.Drawing.Size(39, 15);
			this.labEmail.TabIndex = 214;
			this.labEmail.Text = "Email:";
			// 
			// labPhone
			// 
			this.labPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labPhone.Location = new System.Drawing.Point(9, 177);
			this.labPhone.Name = "labPhone";
			this.labPhone.Size = new System.Drawing.Size(90, 15);
			this.labPhone.TabIndex = 208;
			this.labPhone.Text = "Business Phone:";
			// 
			// labComp
			// 
			this.labComp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labComp.Location = new System.Drawing.Point(9, 153);
			this.labComp.Name = "labComp";
			this.labComp.Size = new System.Drawing.Size(60, 15);
			this.labComp.TabIndex = 206;
			this.labComp.Text = "Company:";
			// 
			// tboxPhone
			// 
			this.tboxPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tboxPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tboxPhone.Location = new System.Drawing.Point(99, 174);
			this.tboxPhone.Name = "tboxPhone";
			this.tboxPhone.Size = new System.Drawing.Size(184, 20);
			this.tboxPhone.TabIndex = 209;
			this.tboxPhone.Text = "";
			// 
			// tboxCNGroup
			// 
			this.tboxCNGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tboxCNGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tboxCNGroup.Location = new System.Drawing.Point(99, 150);
			this.tboxCNGroup.Name = "tboxCNGroup";
			this.tboxCNGroup.Size = new System.Drawing.Size(184, 20);
			this.tboxCNGroup.TabIndex = 207;
			this.tboxCNGroup.Text = "";
			// 
			// labRole
			// 
			this.labRole.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labRole.Location = new System.Drawing.Point(9, 366);
			this.labRole.Name = "labRole";
			this.labRole.Size = new System.Drawing.Size(69, 15);
			this.labRole.TabIndex = 222;
			this.labRole.Text = "Project Role:";
			this.labRole.Visible = false;
			// 
			// tboxGroup
			// 
			this.tboxGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tboxGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tboxGroup.Location = new System.Drawing.Point(99, 126);
			this.tboxGroup.Name = "tboxGroup";
			this.tboxGroup.Size = new System.Drawing.Size(184, 20);
			this.tboxGroup.TabIndex = 204;
			this.tboxGroup.Text = "";
			// 
			// tboxName
			// 
			this.tboxName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tboxName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tboxName.Location = new System.Drawing.Point(99, 78);
			this.tboxName.Name = "tboxName";
			this.tboxName.Size = new System.Drawing.Size(184, 20);
			this.tboxName.TabIndex = 201;
			this.tboxName.Text = "";
			// 
			// stkf
			// 
			this.stkf.Location = new System.Drawing.Point(24, 42);
			this.stkf.Name = "stkf";
			this.stkf.Size = new System.Drawing.Size(60, 20);
			this.stkf.TabIndex = 296;
			this.stkf.Text = "";
			this.stkf.Visible = false;
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(296, 24);
			this.label1.TabIndex = 297;
			this.label1.Text = "   Stakeholder Data";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// butImport
			// 
			this.butImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.butImport.Image = ((System.Drawing.Image)(resources.GetObject("butImport.Image")));
			this.butImport.Location = new System.Drawing.Point(159, 42);
			this.butImport.Name = "butImport";
			this.butImport.Size = new System.Drawing.Size(123, 23);
			this.butImport.TabIndex = 298;
			this.butImport.Text = "   Import from Outlook";
			this.butImport.MouseHover += new System.EventHandler(this.butImport_MouseHover);
			// 
			// butManual
			// 
			this.butManual.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butManual.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.butManual.Location = new System.Drawing.Point(9, 42);
			this.butManual.Name = "butManual";
			this.butManual.Size = new System.Drawing.Size(90, 23);
			this.butManual.TabIndex = 299;
			this.butManual.Text = " Add Manually";
			this.butManual.Click += new System.EventHandler(this.butManual_Click);
			this.butManual.MouseHover += new System.EventHandler(this.butManual_MouseHover);
			// 
			// butAdd
			// 
			this.butAdd.Enabled = false;
			this.butAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.butAdd.Image = ((System.Drawing.Image)(resources.GetObject("butAdd.Image")));
			this.butAdd.Location = new System.Drawing.Point(204, 330);
			this.butAdd.Name = "butAdd";
			this.butAdd.Size = new System.Drawing.Size(78, 23);
			this.butAdd.TabIndex = 300;
			this.butAdd.Text = "Add";
			this.butAdd.MouseHover += new System.EventHandler(this.butAdd_MouseHover);
			// 
			// butReplace
			// 
			this.butReplace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butReplace.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.butReplace.Image = ((System.Drawing.Image)(resources.GetObject("butReplace.Image")));
			this.butReplace.Location = new System.Drawing.Point(204, 330);
			this.butReplace.Name = "butReplace";
			this.butReplace.Size = new System.Drawing.Size(78, 23);
			this.butReplace.TabIndex = 221;
			this.butReplace.Text = "Replace";
			this.butReplace.MouseHover += new System.EventHandler(this.butReplace_MouseHover);
			// 
			// butDel
			// 
			this.butDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butDel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.butDel.Image = ((System.Drawing.Image)(resources.GetObject("butDel.Image")));
			this.butDel.Location = new System.Drawing.Point(99, 330);
			this.butDel.Name = "butDel";
			this.butDel.Size = new System.Drawing.Size(78, 23);
			this.butDel.TabIndex = 220;
			this.butDel.Text = "Remove";
			this.butDel.MouseHover += new System.EventHandler(this.butDel_MouseHover);
			// 
			// tboxJobTitle
			// 
			this.tboxJobTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tboxJobTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tboxJobTitle.Location = new System.Drawing.Point(99, 102);
			this.tboxJobTitle.Name = "tboxJobTitle";
			this.tboxJobTitle.Size = new System.Drawing.Size(184, 20);
			this.tboxJobTitle.TabIndex = 203;
			this.tboxJobTitle.Text = "";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(9, 105);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(63, 15);
			this.label2.TabIndex = 202;
			this.label2.Text = "Job Title:";
			// 
			// tboxHomePhone
			// 
			this.tboxHomePhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tboxHomePhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tboxHomePhone.Location = new System.Drawing.Point(99, 198);
			this.tboxHomePhone.Name = "tboxHomePhone";
			this.tboxHomePhone.Size = new System.Drawing.Size(184, 20);
			this.tboxHomePhone.TabIndex = 211;
			this.tboxHomePhone.Text = "";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(9, 201);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(84, 15);
			this.label3.TabIndex = 210;
			this.label3.Text = "Home Phone:";
			// 
			// tboxMobiPhone
			// 
			this.tboxMobiPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tboxMobiPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tboxMobiPhone.Location = new System.Drawing.Point(99, 222);
			this.tboxMobiPhone.Name = "tboxMobiPhone";
			this.tboxMobiPhone.Size = new System.Drawing.Size(184, 20);
			this.tboxMobiPhone.TabIndex = 213;
			this.tboxMobiPhone.Text = "";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(9, 225);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(84, 15);
			this.label4.TabIndex = 212;
			this.label4.Text = "Mobile Phone:";
			// 
			// STK_RightPane
			// 
			this.Controls.Add(this.label4);
			this.Controls.Add(this.tboxMobiPhone);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.tboxHomePhone);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.tboxJobTitle);
			this.Controls.Add(this.butDel);
			this.Controls.Add(this.butManual);
			this.Controls.Add(this.butImport);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.labDep);
			this.Controls.Add(this.labName);
			this.Controls.Add(this.tboxLoc);
			this.Controls.Add(this.labLoc);
			this.Controls.Add(this.tboxEmail);
			this.Controls.Add(this.tboxRole);
			this.Controls.Add(this.labCore);
			this.Controls.Add(this.labEmail);
			this.Controls.Add(this.labPhone);
			this.Controls.Add(this.labComp);
			this.Controls.Add(this.tboxPhone);
			this.Controls.Add(this.tboxCNGroup);
			this.Controls.Add(this.labRole);
			this.Controls.Add(this.tboxGroup);
			this.Controls.Add(this.tboxName);
			this.Controls.Add(this.stkf);
			this.Controls.Add(this.butReplace);
			this.Controls.Add(this.butAdd);
			this.Controls.Add(this.tboxCore);
			this.Name = "STK_RightPane";
			this.Size = new System.Drawing.Size(296, 420);
			this.Load += new System.EventHandler(this.STK_RightPane_Load);
			this.SizeChanged += new System.EventHandler(this.STK_RightPane_SizeChanged);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.STK_RightPane_Paint);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Starts a blank manual entry. All fields are enabled and cleared, and Add is shown but
		/// left disabled. Replace and Remove are hidden because there is no existing entry to act
		/// on.
		/// </summary>
		private void butManual_Click(object sender, System.EventArgs e)
		{
			tboxName.Enabled=true;
			tboxJobTitle.Enabled=true;
			tboxGroup.Enabled=true;
			tboxCNGroup.Enabled=true;
			tboxPhone.Enabled=true;
			tboxHomePhone.Enabled=true;
			tboxMobiPhone.Enabled=true;
			tboxEmail.Enabled=true;
			tboxCore.Enabled=true;
			tboxLoc.Enabled=true;

			tboxName.Text="";
			tboxJobTitle.Text="";
			tboxGroup.Text="";
			tboxCNGroup.Text="";
			tboxPhone.Text="";
			tboxHomePhone.Text="";
			tboxMobiPhone.Text="";
			tboxEmail.Text="";
			tboxCore.Text="";
			tboxLoc.Text="";

			butAdd.Visible=true;
			butAdd.Enabled=false;
			butReplace.Enabled=false;
			butReplace.Visible=false;
			butDel.Enabled=false;
			butDel.Visible=false;
		}

		private void STK_RightPane_SizeChanged(object sender, System.EventArgs e)
		{
			// A disabled pane skips the relayout here; the next Paint applies it.
			if(this.Enabled)
			{
				ChangeWidths();
			}
		}

		/// <summary>
		/// Stretches the text boxes to fill the pane and re-anchors the buttons. With the pane
		/// 296 wide, tWidth is 9 + 90 + 1 = 100 and newWidth is 296 - 100 - 15 = 181.
		/// </summary>
		private void ChangeWidths()
		{
			// Text boxes start one pixel right of the widest label, "Business Phone:", so every
			// label fits to their left.
			int tWidth=labPhone.Right+1;

			int newWidth;
			// The pane must be wider than tWidth + tboxRIdent, which is 115 pixels at design
			// sizes, for newWidth to be positive.
			newWidth=this.Width-tWidth-tboxRIdent;
			
			// Only these ten boxes are stretched; stkf keeps its design size.
			tboxName.Width=newWidth;
			tboxJobTitle.Width=newWidth;
			tboxGroup.Width=newWidth;
			tboxCNGroup.Width=newWidth;
			tboxPhone.Width=newWidth;
			tboxHomePhone.Width=newWidth;
			tboxMobiPhone.Width=newWidth;
			tboxEmail.Width=newWidth;
			tboxCore.Width=newWidth;
			tboxLoc.Width=newWidth;

			// Import and Manual share the row evenly. With tboxName.Right at 281 each becomes (281
			// - 10) / 2 = 135 wide.
			butImport.Width=(tboxName.Right-10)/2;
			// Import's width is computed while tboxName still sits at its previous X, because the
			// boxes move only below. On the first pass that X is 99, so tboxName.Right is 99 + 181
			// = 280 and the width is (280 - 10) / 2 = 135.
			butManual.Width=butImport.Width;
			
			// All ten boxes move to X = tWidth, which is 100 at design sizes, so with width 181
			// tboxName.Right becomes 281.
			tboxName.Location=new Point(tWidth,tboxName.Location.Y);
			tboxJobTitle.Location=new Point(tWidth,tboxJobTitle.Location.Y);
			tboxGroup.Location=new Point(tWidth,tboxGroup.Location.Y);
			tboxCNGroup.Location=new Point(tWidth,tboxCNGroup.Location.Y);
			tboxPhone.Location=new Point(tWidth,tboxPhone.Location.Y);
			tboxHomePhone.Location=new Point(tWidth,tboxHomePhone.Location.Y);
			tboxMobiPhone.Location=new Point(tWidth,tboxMobiPhone.Location.Y);
			tboxEmail.Location=new Point(tWidth,tboxEmail.Location.Y);
			tboxCore.Location=new Point(tWidth,tboxCore.Location.Y);
			tboxLoc.Location=new Point(tWidth,tboxLoc.Location.Y);
			
			// Add and Replace occupy the same spot. The code shows only one of them at a time.
			butAdd.Location=new Point(tboxName.Right-butAdd.Width-1,butAdd.Location.Y);
			// This takes Add's width and row because both buttons have the same size and share one
			// place.
			butReplace.Location=new Point(tboxName.Right-butAdd.Width-1,butAdd.Location.Y);

			// Import ends at the text boxes' right edge and Manual starts at the labels' left
			// edge. With tboxName.Right at 281 and width 135, Import sits at X 146 and Manual
			// spans 9 to 144, leaving a 2 pixel gap; butDel is never moved and keeps X 99.
			butImport.Location=new Point(tboxName.Right-butImport.Width,butImport.Location.Y);
			butManual.Location=new Point(labPhone.Left,butManual.Location.Y);
		}

		/// <summary>
		/// Replace and Remove stay hidden until an entry is selected, and the button row is laid
		/// out once with the design-time text box width.
		/// </summary>
		private void STK_RightPane_Load(object sender, System.EventArgs e)
		{
			butReplace.Enabled=false;
			butReplace.Visible=false;
			butDel.Enabled=false;
			butDel.Visible=false;
			// At Load the text boxes are still at design X 99 with width 184, so tboxName.Right is
			// 283. Both buttons become (283 - 10) / 2 = 136 wide and Import is placed at X 147,
			// until the next Paint recomputes this through ChangeWidths.
			butImport.Width=(tboxName.Right-10)/2;
			butManual.Width=butImport.Width;
			
			butImport.Location=new Point(tboxName.Right-butImport.Width,butImport.Location.Y);
			butManual.Location=new Point(labPhone.Left,butManual.Location.Y);

			// The tooltip object is created here, so the hover handlers depend on Load having run
			// first.
			toolTip1=new System.Windows.Forms.ToolTip();
			// The hint stays up for 10 s and appears 300 ms after the pointer comes to rest.
			toolTip1.AutoPopDelay=10000;			
			toolTip1.InitialDelay=300;			
			// When the pointer moves from one control with a tip to another, the next tip appears
			// after 200 ms.
			toolTip1.ReshowDelay=200;			
			// With ShowAlways false, the tips appear only while the containing form is active.
			toolTip1.ShowAlways=false;

		}

		private void butImport_MouseHover(object sender, System.EventArgs e)
		{
			string s;
			s="Press to Import Stakeholder Data\r\nfrom the Outlook Address Book";
			// SetToolTip is called again with the same text on every hover, and the \r\n splits
			// the hint onto two lines.
			toolTip1.SetToolTip(butImport, s);
		}

		private void butDel_MouseHover(object sender, System.EventArgs e)
		{
			string s;
			s="Press to Remove Stakeholder\r\nfrom the List";
			toolTip1.SetToolTip(butDel, s);
		}

		private void butReplace_MouseHover(object sender, System.EventArgs e)
		{
			string s;
			s="Press to Replace Stakeholder\r\nData in the List";
			toolTip1.SetToolTip(butReplace, s);
		}

		private void butAdd_MouseHover(object sender, System.EventArgs e)
		{
			string s;
			s="Press to Add Stakeholder\r\nin the List";
			toolTip1.SetToolTip(butAdd, s);
		}

		private void butManual_MouseHover(object sender, System.EventArgs e)
		{
			string s;
			s="Press to Allow Manually\r\nAdding Stakeholder Data";
			toolTip1.SetToolTip(butManual, s);
		}

		/// <summary>
		/// Layout is redone on every repaint, which also covers resizes that happened while the
		/// pane was disabled.
		/// </summary>
		private void STK_RightPane_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Because this runs on each repaint, any Width or Location set elsewhere on the text
			// boxes or on the Import, Manual, Add and Replace buttons is overwritten at the next
			// paint.
			ChangeWidths();
		}
		
	}
}
