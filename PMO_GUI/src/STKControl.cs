using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PMO_GUI
{
	/// <summary>
	/// The project's stakeholder list (name, project role, email), placed on Form1, which fills
	/// it. butImport, hidden until Outlook contacts are listed for import, takes the checked ones.
	/// </summary>
	public class STKControl : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.ListView listSTK;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ColumnHeader colRole;
		private System.Windows.Forms.ColumnHeader colEmail;
		public System.Windows.Forms.Button butImport;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public STKControl()
		{
			// This call is required by the Windows.Forms Designer.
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.listSTK = new System.Windows.Forms.ListView();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colRole = new System.Windows.Forms.ColumnHeader();
			this.colEmail = new System.Windows.Forms.ColumnHeader();
			this.butImport = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listSTK
			// 
			this.listSTK.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listSTK.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					  this.colName,
																					  this.colRole,
																					  this.colEmail});
			this.listSTK.FullRowSelect = true;
			this.listSTK.HideSelection = false;
			this.listSTK.Location = new System.Drawing.Point(8, 8);
			this.listSTK.MultiSelect = false;
			this.listSTK.Name = "listSTK";
			this.listSTK.Size = new System.Drawing.Size(507, 351);
			this.listSTK.TabIndex = 0;
			this.listSTK.View = System.Windows.Forms.View.Details;
			// 
			// colName
			// 
			this.colName.Text = "Name";
			this.colName.Width = 170;
			// 
			// colRole
			// 
			this.colRole.Text = "Project Role";
			this.colRole.Width = 150;
			// 
			// colEmail
			// 
			this.colEmail.Text = "Email";
			this.colEmail.Width = 170;
			// 
			// butImport
			// 
			this.butImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.butImport.Enabled = false;
			this.butImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butImport.Location = new System.Drawing.Point(8, 367);
			this.butImport.Name = "butImport";
			this.butImport.Size = new System.Drawing.Size(120, 24);
			this.butImport.TabIndex = 1;
			this.butImport.Text = "Import Checked";
			this.butImport.Visible = false;
			// 
			// STKControl
			// 
			this.Controls.Add(this.butImport);
			this.Controls.Add(this.listSTK);
			this.Name = "STKControl";
			this.Size = new System.Drawing.Size(523, 399);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
