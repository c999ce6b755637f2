/*
 * Prompts for a single text value, with a caller-set title and label, and hands it back through
 * Value. Pressing OK with an empty box closes the dialog as Cancel. When the three-argument
 * constructor asks for it, OK also rejects text that contains any listed character and keeps the
 * dialog open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PMO_GUI
{
	public class AddEntryDialog : System.Windows.Forms.Form
	{
		public System.Windows.Forms.TextBox tboxComp;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.Button butOK;
		public System.Windows.Forms.Button butCancel;
		private System.ComponentModel.Container components = null;
		protected bool bCheckWillcards=false;

		public string Value
		{
			get { return tboxComp.Text;}
			set { tboxComp.Text = value; }
		}

		public AddEntryDialog(string title, string text) : this(title,text,false) 
		{
		}

		public AddEntryDialog(string title, string text, bool checkWillcards)
		{
			InitializeComponent();
			this.Text = title;
			label1.Text = text;
			bCheckWillcards = checkWillcards;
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
			this.tboxComp = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// tboxComp
			// 
			this.tboxComp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tboxComp.Location = new System.Drawing.Point(16, 40);
			this.tboxComp.Multiline = true;
			this.tboxComp.Name = "tboxComp";
			this.tboxComp.Size = new System.Drawing.Size(264, 32);
			this.tboxComp.TabIndex = 0;
			this.tboxComp.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(248, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "Enter the Company Name: ";
			// 
			// butOK
			// 
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butOK.Location = new System.Drawing.Point(64, 88);
			this.butOK.Name = "butOK";
			this.butOK.Size = new System.Drawing.Size(64, 24);
			this.butOK.TabIndex = 2;
			this.butOK.Text = "OK";
			this.butOK.Click += new System.EventHandler(this.butOK_Click);
			// 
			// butCancel
			// 
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butCancel.Location = new System.Drawing.Point(160, 88);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(64, 24);
			this.butCancel.TabIndex = 3;
			this.butCancel.Text = "Cancel";
			// 
			// AddEntryDialog
			// 
			this.AcceptButton = this.butOK;
			this.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(292, 125);
			this.ControlBox = false;
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tboxComp);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddEntryDialog";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = " New Company";
			this.ResumeLayout(false);
		}
		#endregion

		private void butOK_Click(object sender, System.EventArgs e)
		{
			// The button's DialogResult is OK, so changing it to Cancel here makes the caller
			// treat an empty entry as cancelled.
			if (tboxComp.Text == "")
			{
				this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				return;
			}
			if (!bCheckWillcards)
				return; // nothing to do

			char[] errorChars= new char[]{'*', ':', '?', '<', '>', '/', '|', '"', '&',','};
			// IndexOfAny gives the first offending position, so "A/B" yields 1 and the warning
			// names "/".
			int iPos = tboxComp.Text.IndexOfAny(errorChars);
			if (iPos>=0)
			{
				string strInvalidChar = tboxComp.Text.Substring(iPos,1);
				string strText = string.Format("The {0} contains the invalid character "+strInvalidChar
												,this.Text);
				string strTitle = string.Format("{0} Warning!",this.Text);
				System.Windows.Forms.MessageBox.Show(strText
					,strTitle
					,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);					

				// None overrides the button's OK result, so the form stays open and the user can
				// correct the text.
				this.DialogResult = System.Windows.Forms.DialogResult.None;
			}

		}
	}
}
