using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PMO_GUI
{
	/// <summary>
	/// Edits one entry of a preferences list (company, manager...): labPref names the list,
	/// tboxPref holds the new text, checkDel asks to delete the entry instead. The caller places
	/// it at its Edit button, hence the manual start position.
	/// </summary>
	public class EditPref : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Label labPref;
		public System.Windows.Forms.TextBox tboxPref;
		public System.Windows.Forms.CheckBox checkDel;
		private System.Windows.Forms.Button butOK;
		private System.Windows.Forms.Button butCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public EditPref()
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
			this.labPref = new System.Windows.Forms.Label();
			this.tboxPref = new System.Windows.Forms.TextBox();
			this.checkDel = new System.Windows.Forms.CheckBox();
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labPref
			// 
			this.labPref.Location = new System.Drawing.Point(16, 16);
			this.labPref.Name = "labPref";
			this.labPref.Size = new System.Drawing.Size(248, 16);
			this.labPref.TabIndex = 0;
			this.labPref.Text = "";
			// 
			// tboxPref
			// 
			this.tboxPref.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tboxPref.Location = new System.Drawing.Point(16, 36);
			this.tboxPref.Name = "tboxPref";
			this.tboxPref.Size = new System.Drawing.Size(264, 20);
			this.tboxPref.TabIndex = 1;
			this.tboxPref.Text = "";
			// 
			// checkDel
			// 
			this.checkDel.Location = new System.Drawing.Point(16, 64);
			this.checkDel.Name = "checkDel";
			this.checkDel.Size = new System.Drawing.Size(248, 20);
			this.checkDel.TabIndex = 2;
			this.checkDel.Text = "Delete";
			// 
			// butOK
			// 
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butOK.Location = new System.Drawing.Point(64, 96);
			this.butOK.Name = "butOK";
			this.butOK.Size = new System.Drawing.Size(64, 24);
			this.butOK.TabIndex = 3;
			this.butOK.Text = "OK";
			// 
			// butCancel
			// 
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butCancel.Location = new System.Drawing.Point(160, 96);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(64, 24);
			this.butCancel.TabIndex = 4;
			this.butCancel.Text = "Cancel";
			// 
			// EditPref
			// 
			this.AcceptButton = this.butOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(296, 132);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.checkDel);
			this.Controls.Add(this.tboxPref);
			this.Controls.Add(this.labPref);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditPref";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Edit";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
