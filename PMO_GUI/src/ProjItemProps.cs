using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PMO_GUI
{
	/// <summary>
	/// Properties of a project tree item: name, type, location, creation time, and the number of
	/// its folders or, when it has none, of its files.
	/// </summary>
	public class ProjItemProps : System.Windows.Forms.Form
	{
		public System.Windows.Forms.TextBox tboxName;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label labType;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.Label labLoc;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.Label labCreate;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.Label labFold;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.Label labFiles;
		private System.Windows.Forms.Button butOK;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ProjItemProps()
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
			this.tboxName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.labType = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.labLoc = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.labCreate = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.labFold = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.labFiles = new System.Windows.Forms.Label();
			this.butOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// tboxName
			// 
			this.tboxName.Location = new System.Drawing.Point(16, 16);
			this.tboxName.Name = "tboxName";
			this.tboxName.ReadOnly = true;
			this.tboxName.Size = new System.Drawing.Size(360, 20);
			this.tboxName.TabIndex = 0;
			this.tboxName.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 52);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "Type:";
			// 
			// labType
			// 
			this.labType.Location = new System.Drawing.Point(88, 52);
			this.labType.Name = "labType";
			this.labType.Size = new System.Drawing.Size(288, 16);
			this.labType.TabIndex = 2;
			this.labType.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 76);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "Location:";
			// 
			// labLoc
			// 
			this.labLoc.Location = new System.Drawing.Point(88, 76);
			this.labLoc.Name = "labLoc";
			this.labLoc.Size = new System.Drawing.Size(288, 32);
			this.labLoc.TabIndex = 4;
			this.labLoc.Text = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 116);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 16);
			this.label3.TabIndex = 5;
			this.label3.Text = "Created:";
			// 
			// labCreate
			// 
			this.labCreate.Location = new System.Drawing.Point(88, 116);
			this.labCreate.Name = "labCreate";
			this.labCreate.Size = new System.Drawing.Size(288, 16);
			this.labCreate.TabIndex = 6;
			this.labCreate.Text = "";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 140);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 16);
			this.label4.TabIndex = 7;
			this.label4.Text = "Folders:";
			// 
			// labFold
			// 
			this.labFold.Location = new System.Drawing.Point(88, 140);
			this.labFold.Name = "labFold";
			this.labFold.Size = new System.Drawing.Size(288, 16);
			this.labFold.TabIndex = 8;
			this.labFold.Text = "";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 164);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(72, 16);
			this.label5.TabIndex = 9;
			this.label5.Text = "Files:";
			// 
			// labFiles
			// 
			this.labFiles.Location = new System.Drawing.Point(88, 164);
			this.labFiles.Name = "labFiles";
			this.labFiles.Size = new System.Drawing.Size(288, 16);
			this.labFiles.TabIndex = 10;
			this.labFiles.Text = "";
			// 
			// butOK
			// 
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butOK.Location = new System.Drawing.Point(164, 192);
			this.butOK.Name = "butOK";
			this.butOK.Size = new System.Drawing.Size(64, 24);
			this.butOK.TabIndex = 11;
			this.butOK.Text = "OK";
			// 
			// ProjItemProps
			// 
			this.AcceptButton = this.butOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butOK;
			this.ClientSize = new System.Drawing.Size(392, 228);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.labFiles);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.labFold);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.labCreate);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.labLoc);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.labType);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tboxName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProjItemProps";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Properties";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
