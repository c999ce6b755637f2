/*
 * A distribution-list dialog: a checkbox list of stakeholders in details view, a warning label
 * laid exactly over that list, and OK and Cancel buttons that end it through DialogResult and are
 * mapped to Enter and Escape.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PMO_GUI
{
	/// <summary>
	/// Distribution list of a Project Status Report: the project's stakeholders, one row each
	/// (check, name, role, email); the checked ones receive the report. labWarn covers the list
	/// when the project has no stakeholder list.
	/// </summary>
	public class DistrList : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader colCheck;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ColumnHeader colRole;
		private System.Windows.Forms.ColumnHeader colEmail;
		/// <summary>
		/// It has the same bounds as listView1 (at 16,32, 400 by 200) and is added to Controls
		/// before it, so it sits above the list in z-order and hides it while Visible. The caller
		/// has to set Visible to false before the list can be seen and checked.
		/// </summary>
		public System.Windows.Forms.Label labWarn;
		private System.Windows.Forms.Button butOK;
		private System.Windows.Forms.Button butCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DistrList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.listView1 = new System.Windows.Forms.ListView();
			this.colCheck = new System.Windows.Forms.ColumnHeader();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colRole = new System.Windows.Forms.ColumnHeader();
			this.colEmail = new System.Windows.Forms.ColumnHeader();
			this.labWarn = new System.Windows.Forms.Label();
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(400, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Check the stakeholders who receive the report:";
			// 
			// listView1
			// 
			this.listView1.CheckBoxes = true;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.colCheck,
																						this.colName,
																						this.colRole,
																						this.colEmail});
			this.listView1.FullRowSelect = true;
			this.listView1.Location = new System.Drawing.Point(16, 32);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(400, 200);
			this.listView1.TabIndex = 1;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// colCheck
			// 
			this.colCheck.Text = "";
			this.colCheck.Width = 24;
			// 
			// colName
			// 
			this.colName.Text = "Name";
			this.colName.Width = 130;
			// 
			// colRole
			// 
			this.colRole.Text = "Project Role";
			this.colRole.Width = 110;
			// 
			// colEmail
			// 
			this.colEmail.Text = "Email";
			this.colEmail.Width = 130;
			// 
			// labWarn
			// 
			this.labWarn.BackColor = System.Drawing.SystemColors.Window;
			this.labWarn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labWarn.Location = new System.Drawing.Point(16, 32);
			this.labWarn.Name = "labWarn";
			this.labWarn.Size = new System.Drawing.Size(400, 200);
			this.labWarn.TabIndex = 2;
			this.labWarn.Text = "This project has no stakeholder list. Add the stakeholders first.";
			this.labWarn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// butOK
			// 
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butOK.Location = new System.Drawing.Point(136, 244);
			this.butOK.Name = "butOK";
			this.butOK.Size = new System.Drawing.Size(64, 24);
			this.butOK.TabIndex = 3;
			this.butOK.Text = "OK";
			// 
			// butCancel
			// 
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butCancel.Location = new System.Drawing.Point(232, 244);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(64, 24);
			this.butCancel.TabIndex = 4;
			this.butCancel.Text = "Cancel";
			// 
			// DistrList
			// 
			this.AcceptButton = this.butOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(432, 280);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.labWarn);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DistrList";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Distribution List";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
