/*
 * Asks the user to pick a messaging URL from a combo box and copies the choice into a hidden text
 * box, tbURL, which the caller can read after the dialog closes. Load clears tbURL, so it stays
 * empty unless an item is selected; text typed into the combo box is not copied.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PMO_GUI
{
	/// <summary>
	/// Summary description for gpmourl.
	/// </summary>
	public class gpmourl : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.ComboBox cbURL;
		public System.Windows.Forms.Button butOK;
		public System.Windows.Forms.Button butCancel;
		public System.Windows.Forms.TextBox tbURL;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public gpmourl()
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
			this.cbURL = new System.Windows.Forms.ComboBox();
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.tbURL = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 30);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(252, 21);
			this.label1.TabIndex = 0;
			this.label1.Text = "Please, select a Global PMO URL for messaging.";
			// 
			// cbURL
			// 
			this.cbURL.Location = new System.Drawing.Point(18, 75);
			this.cbURL.Name = "cbURL";
			this.cbURL.Size = new System.Drawing.Size(261, 21);
			this.cbURL.TabIndex = 1;
			this.cbURL.Text = "< Select >";
			this.cbURL.SelectedIndexChanged += new System.EventHandler(this.cbURL_SelectedIndexChanged);
			// 
			// butOK
			// 
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butOK.Location = new System.Drawing.Point(168, 162);
			this.butOK.Name = "butOK";
			this.butOK.TabIndex = 2;
			this.butOK.Text = "OK";
			// 
			// butCancel
			// 
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butCancel.Location = new System.Drawing.Point(51, 162);
			this.butCancel.Name = "butCancel";
			this.butCancel.TabIndex = 2;
			this.butCancel.Text = "Cancel";
			// 
			// tbURL
			// 
			this.tbURL.Location = new System.Drawing.Point(96, 114);
			this.tbURL.Name = "tbURL";
			this.tbURL.TabIndex = 3;
			this.tbURL.Text = "";
			this.tbURL.Visible = false;
			// 
			// gpmourl
			// 
			this.AcceptButton = this.butOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(292, 194);
			this.ControlBox = false;
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.cbURL);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.tbURL);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "gpmourl";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = " Select a GPMO";
			this.Load += new System.EventHandler(this.gpmourl_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void cbURL_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Each new selection overwrites tbURL with that item's text.
			tbURL.Text = cbURL.SelectedItem.ToString();
		}

		private void gpmourl_Load(object sender, System.EventArgs e)
		{
			// This clears any value left from an earlier showing of the same form.
			tbURL.Text = "";
		
		}
	}
}
