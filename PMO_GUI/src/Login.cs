/*
 * Edits the Global PMO connection settings kept in the shared application Config. Login_Load
 * copies the five stored values into the fields when the form opens, and butOK_Click writes them
 * back and saves the config. OK, or Enter through AcceptButton, runs that handler and then closes
 * the dialog with DialogResult.OK. Cancel, or Escape, closes it with Cancel and leaves the config
 * unchanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PMO_GUI
{
	/// <summary>
	/// Global PMO login details: service URL, user name, password, client certificate and request
	/// timeout (seconds), the config's GPMOServiceUrl, GPMOUsername, GPMOPassword,
	/// ClientCertificatePath and RequestTimeout. Shown by CmdSetLoginDetails.
	/// </summary>
	public class Login : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labUrl;
		private System.Windows.Forms.TextBox tboxUrl;
		private System.Windows.Forms.Label labUser;
		private System.Windows.Forms.TextBox tboxUser;
		private System.Windows.Forms.Label labPassword;
		private System.Windows.Forms.TextBox tboxPassword;
		private System.Windows.Forms.Label labCert;
		private System.Windows.Forms.TextBox tboxCert;
		private System.Windows.Forms.Label labTimeout;
		/// <summary>
		/// This field is held between 1 and 3600 seconds and starts at 300, but Login_Load
		/// overwrites that start value.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numTimeout;
		private System.Windows.Forms.Button butOK;
		private System.Windows.Forms.Button butCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Login()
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
				// components is never created in this form, so it stays null and only base.Dispose
				// releases the child controls.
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
			this.labUrl = new System.Windows.Forms.Label();
			this.tboxUrl = new System.Windows.Forms.TextBox();
			this.labUser = new System.Windows.Forms.Label();
			this.tboxUser = new System.Windows.Forms.TextBox();
			this.labPassword = new System.Windows.Forms.Label();
			this.tboxPassword = new System.Windows.Forms.TextBox();
			this.labCert = new System.Windows.Forms.Label();
			this.tboxCert = new System.Windows.Forms.TextBox();
			this.labTimeout = new System.Windows.Forms.Label();
			this.numTimeout = new System.Windows.Forms.NumericUpDown();
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numTimeout)).BeginInit();
			this.SuspendLayout();
			// 
			// labUrl
			// 
			this.labUrl.Location = new System.Drawing.Point(16, 16);
			this.labUrl.Name = "labUrl";
			this.labUrl.Size = new System.Drawing.Size(104, 16);
			this.labUrl.TabIndex = 0;
			this.labUrl.Text = "Service URL:";
			// 
			// tboxUrl
			// 
			this.tboxUrl.Location = new System.Drawing.Point(128, 14);
			this.tboxUrl.Name = "tboxUrl";
			this.tboxUrl.Size = new System.Drawing.Size(248, 20);
			this.tboxUrl.TabIndex = 1;
			this.tboxUrl.Text = "";
			// 
			// labUser
			// 
			this.labUser.Location = new System.Drawing.Point(16, 44);
			this.labUser.Name = "labUser";
			this.labUser.Size = new System.Drawing.Size(104, 16);
			this.labUser.TabIndex = 2;
			this.labUser.Text = "User name:";
			// 
			// tboxUser
			// 
			this.tboxUser.Location = new System.Drawing.Point(128, 42);
			this.tboxUser.Name = "tboxUser";
			this.tboxUser.Size = new System.Drawing.Size(248, 20);
			this.tboxUser.TabIndex = 3;
			this.tboxUser.Text = "";
			// 
			// labPassword
			// 
			this.labPassword.Location = new System.Drawing.Point(16, 72);
			this.labPassword.Name = "labPassword";
			this.labPassword.Size = new System.Drawing.Size(104, 16);
			this.labPassword.TabIndex = 4;
			this.labPassword.Text = "Password:";
			// 
			// tboxPassword
			// 
			this.tboxPassword.Location = new System.Drawing.Point(128, 70);
			this.tboxPassword.Name = "tboxPassword";
			this.tboxPassword.PasswordChar = '*';
			this.tboxPassword.Size = new System.Drawing.Size(248, 20);
			this.tboxPassword.TabIndex = 5;
			this.tboxPassword.Text = "";
			// 
			// labCert
			// 
			this.labCert.Location = new System.Drawing.Point(16, 100);
			this.labCert.Name = "labCert";
			this.labCert.Size = new System.Drawing.Size(104, 16);
			this.labCert.TabIndex = 6;
			this.labCert.Text = "Client certificate:";
			// 
			// tboxCert
			// 
			this.tboxCert.Location = new System.Drawing.Point(128, 98);
			this.tboxCert.Name = "tboxCert";
			this.tboxCert.Size = new System.Drawing.Size(248, 20);
			this.tboxCert.TabIndex = 7;
			this.tboxCert.Text = "";
			// 
			// labTimeout
			// 
			this.labTimeout.Location = new System.Drawing.Point(16, 128);
			this.labTimeout.Name = "labTimeout";
			this.labTimeout.Size = new System.Drawing.Size(104, 16);
			this.labTimeout.TabIndex = 8;
			this.labTimeout.Text = "Timeout (seconds):";
			// 
			// numTimeout
			// 
			this.numTimeout.Location = new System.Drawing.Point(128, 126);
			this.numTimeout.Maximum = new System.Decimal(new int[] {3600, 0, 0, 0});
			this.numTimeout.Minimum = new System.Decimal(new int[] {1, 0, 0, 0});
			this.numTimeout.Name = "numTimeout";
			this.numTimeout.Size = new System.Drawing.Size(72, 20);
			this.numTimeout.TabIndex = 9;
			this.numTimeout.Value = new System.Decimal(new int[] {300, 0, 0, 0});
			// 
			// butOK
			// 
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butOK.Location = new System.Drawing.Point(120, 164);
			this.butOK.Name = "butOK";
			this.butOK.Size = new System.Drawing.Size(64, 24);
			this.butOK.TabIndex = 10;
			this.butOK.Text = "OK";
			this.butOK.Click += new System.EventHandler(this.butOK_Click);
			// 
			// butCancel
			// 
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butCancel.Location = new System.Drawing.Point(208, 164);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(64, 24);
			this.butCancel.TabIndex = 11;
			this.butCancel.Text = "Cancel";
			// 
			// Login
			// 
			this.AcceptButton = this.butOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(392, 202);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.numTimeout);
			this.Controls.Add(this.labTimeout);
			this.Controls.Add(this.tboxCert);
			this.Controls.Add(this.labCert);
			this.Controls.Add(this.tboxPassword);
			this.Controls.Add(this.labPassword);
			this.Controls.Add(this.tboxUser);
			this.Controls.Add(this.labUser);
			this.Controls.Add(this.tboxUrl);
			this.Controls.Add(this.labUrl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Login";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Global PMO Login";
			this.Load += new System.EventHandler(this.Login_Load);
			((System.ComponentModel.ISupportInitialize)(this.numTimeout)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void Login_Load(object sender, System.EventArgs e)
		{
			Config config = CApplication.ThisApp.Config;
			tboxUrl.Text = config.GPMOServiceUrl;
			tboxUser.Text = config.GPMOUsername;
			tboxPassword.Text = config.GPMOPassword;
			tboxCert.Text = config.ClientCertificatePath;
			// Setting Value outside 1 to 3600 throws ArgumentOutOfRangeException, so a stored
			// timeout of 0 would stop the form from loading.
			numTimeout.Value = config.RequestTimeout;
		}

		private void butOK_Click(object sender, System.EventArgs e)
		{
			Config config = CApplication.ThisApp.Config;
			// config is the live Config object, so the running application sees each new value as
			// soon as it is assigned, even before Save.
			config.GPMOServiceUrl = tboxUrl.Text;
			config.GPMOUsername = tboxUser.Text;
			config.GPMOPassword = tboxPassword.Text;
			config.ClientCertificatePath = tboxCert.Text;
			// The control's range keeps this value between 1 and 3600, and the cast to int drops
			// the decimal type.
			config.RequestTimeout = (int) numTimeout.Value;
			config.Save();
		}
	}
}
