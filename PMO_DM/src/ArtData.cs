/*
 * A fixed-size dialog that stays on top and opens centred on the screen, with four editable boxes;
 * OK and Cancel end it through their DialogResult, and Enter and Escape press them because they
 * are the accept and cancel buttons.
 */
using System.Windows.Forms;

namespace PMO_DM
{
	/// <summary>
	/// The author of the new version (Preferences): name, e-mail, phone and fax.
	/// </summary>
	public class ArtData : System.Windows.Forms.Form
	{
		/// <summary>
		/// Public so the code showing the dialog can fill and read the boxes; tab order starts here
		/// and runs down to tboxFax.
		/// </summary>
		public System.Windows.Forms.TextBox tboxAuthor;
		public System.Windows.Forms.TextBox tboxEmail;
		public System.Windows.Forms.TextBox tboxPhone;
		public System.Windows.Forms.TextBox tboxFax;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button butOK;
		private System.Windows.Forms.Button butCancel;
		private System.ComponentModel.Container components = null;

		public ArtData()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.tboxAuthor = new System.Windows.Forms.TextBox();
			this.tboxEmail = new System.Windows.Forms.TextBox();
			this.tboxPhone = new System.Windows.Forms.TextBox();
			this.tboxFax = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 16);
			this.label1.TabIndex = 4;
			this.label1.Text = "Author:";
			// 
			// tboxAuthor
			// 
			this.tboxAuthor.Location = new System.Drawing.Point(88, 14);
			this.tboxAuthor.Name = "tboxAuthor";
			this.tboxAuthor.Size = new System.Drawing.Size(192, 20);
			this.tboxAuthor.TabIndex = 0;
			this.tboxAuthor.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 44);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 16);
			this.label2.TabIndex = 5;
			this.label2.Text = "Email:";
			// 
			// tboxEmail
			// 
			this.tboxEmail.Location = new System.Drawing.Point(88, 42);
			this.tboxEmail.Name = "tboxEmail";
			this.tboxEmail.Size = new System.Drawing.Size(192, 20);
			this.tboxEmail.TabIndex = 1;
			this.tboxEmail.Text = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 16);
			this.label3.TabIndex = 6;
			this.label3.Text = "Phone:";
			// 
			// tboxPhone
			// 
			this.tboxPhone.Location = new System.Drawing.Point(88, 70);
			this.tboxPhone.Name = "tboxPhone";
			this.tboxPhone.Size = new System.Drawing.Size(192, 20);
			this.tboxPhone.TabIndex = 2;
			this.tboxPhone.Text = "";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 100);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 16);
			this.label4.TabIndex = 7;
			this.label4.Text = "Fax:";
			// 
			// tboxFax
			// 
			this.tboxFax.Location = new System.Drawing.Point(88, 98);
			this.tboxFax.Name = "tboxFax";
			this.tboxFax.Size = new System.Drawing.Size(192, 20);
			this.tboxFax.TabIndex = 3;
			this.tboxFax.Text = "";
			// 
			// butOK
			// 
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butOK.Location = new System.Drawing.Point(64, 132);
			this.butOK.Name = "butOK";
			this.butOK.Size = new System.Drawing.Size(64, 24);
			this.butOK.TabIndex = 8;
			this.butOK.Text = "OK";
			// 
			// butCancel
			// 
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butCancel.Location = new System.Drawing.Point(160, 132);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(64, 24);
			this.butCancel.TabIndex = 9;
			this.butCancel.Text = "Cancel";
			// 
			// ArtData
			// 
			this.AcceptButton = this.butOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(292, 169);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.tboxFax);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.tboxPhone);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.tboxEmail);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.tboxAuthor);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ArtData";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Author";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
