/*
 * A read-only properties dialog with seven labelled boxes that the caller fills before showing it,
 * none of them editable. Its single OK button is both the accept and the cancel button, so Enter
 * and Escape both close it with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PMO_GUI
{
	/// <summary>
	/// Properties of the selected artifact, read-only: name, version, phase, rule, audit, mask
	/// and extension.
	/// </summary>
	public class ArtProps : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labName;
		/// <summary>
		/// Public so the caller can set Text; ReadOnly stops the user from editing it, but the text
		/// can still be selected and copied.
		/// </summary>
		public System.Windows.Forms.TextBox tboxName;
		private System.Windows.Forms.Label labVers;
		public System.Windows.Forms.TextBox tboxVers;
		private System.Windows.Forms.Label labPhase;
		public System.Windows.Forms.TextBox tboxPhase;
		private System.Windows.Forms.Label labRule;
		public System.Windows.Forms.TextBox tboxRule;
		private System.Windows.Forms.Label labAudit;
		public System.Windows.Forms.TextBox tboxAudit;
		private System.Windows.Forms.Label labMask;
		public System.Windows.Forms.TextBox tboxMask;
		private System.Windows.Forms.Label labExtn;
		public System.Windows.Forms.TextBox tboxExtn;
		private System.Windows.Forms.Button butOK;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ArtProps()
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
				// InitializeComponent never assigns components, so this test is false and only the
				// base form's Dispose does any work.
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
			this.labName = new System.Windows.Forms.Label();
			this.tboxName = new System.Windows.Forms.TextBox();
			this.labVers = new System.Windows.Forms.Label();
			this.tboxVers = new System.Windows.Forms.TextBox();
			this.labPhase = new System.Windows.Forms.Label();
			this.tboxPhase = new System.Windows.Forms.TextBox();
			this.labRule = new System.Windows.Forms.Label();
			this.tboxRule = new System.Windows.Forms.TextBox();
			this.labAudit = new System.Windows.Forms.Label();
			this.tboxAudit = new System.Windows.Forms.TextBox();
			this.labMask = new System.Windows.Forms.Label();
			this.tboxMask = new System.Windows.Forms.TextBox();
			this.labExtn = new System.Windows.Forms.Label();
			this.tboxExtn = new System.Windows.Forms.TextBox();
			this.butOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labName
			// 
			this.labName.Location = new System.Drawing.Point(16, 16);
			this.labName.Name = "labName";
			this.labName.Size = new System.Drawing.Size(72, 16);
			this.labName.TabIndex = 0;
			this.labName.Text = "Name:";
			// 
			// tboxName
			// 
			this.tboxName.Location = new System.Drawing.Point(88, 14);
			this.tboxName.Name = "tboxName";
			this.tboxName.ReadOnly = true;
			this.tboxName.Size = new System.Drawing.Size(288, 20);
			this.tboxName.TabIndex = 1;
			this.tboxName.Text = "";
			// 
			// labVers
			// 
			this.labVers.Location = new System.Drawing.Point(16, 44);
			this.labVers.Name = "labVers";
			this.labVers.Size = new System.Drawing.Size(72, 16);
			this.labVers.TabIndex = 2;
			this.labVers.Text = "Version:";
			// 
			// tboxVers
			// 
			this.tboxVers.Location = new System.Drawing.Point(88, 42);
			this.tboxVers.Name = "tboxVers";
			this.tboxVers.ReadOnly = true;
			this.tboxVers.Size = new System.Drawing.Size(288, 20);
			this.tboxVers.TabIndex = 3;
			this.tboxVers.Text = "";
			// 
			// labPhase
			// 
			this.labPhase.Location = new System.Drawing.Point(16, 72);
			this.labPhase.Name = "labPhase";
			this.labPhase.Size = new System.Drawing.Size(72, 16);
			this.labPhase.TabIndex = 4;
			this.labPhase.Text = "Phase:";
			// 
			// tboxPhase
			// 
			this.tboxPhase.Location = new System.Drawing.Point(88, 70);
			this.tboxPhase.Name = "tboxPhase";
			this.tboxPhase.ReadOnly = true;
			this.tboxPhase.Size = new System.Drawing.Size(288, 20);
			this.tboxPhase.TabIndex = 5;
			this.tboxPhase.Text = "";
			// 
			// labRule
			// 
			this.labRule.Location = new System.Drawing.Point(16, 100);
			this.labRule.Name = "labRule";
			this.labRule.Size = new System.Drawing.Size(72, 16);
			this.labRule.TabIndex = 6;
			this.labRule.Text = "Rule:";
			// 
			// tboxRule
			// 
			this.tboxRule.Location = new System.Drawing.Point(88, 98);
			this.tboxRule.Name = "tboxRule";
			this.tboxRule.ReadOnly = true;
			this.tboxRule.Size = new System.Drawing.Size(288, 20);
			this.tboxRule.TabIndex = 7;
			this.tboxRule.Text = "";
			// 
			// labAudit
			// 
			this.labAudit.Location = new System.Drawing.Point(16, 128);
			this.labAudit.Name = "labAudit";
			this.labAudit.Size = new System.Drawing.Size(72, 16);
			this.labAudit.TabIndex = 8;
			this.labAudit.Text = "Audit:";
			// 
			// tboxAudit
			// 
			this.tboxAudit.Location = new System.Drawing.Point(88, 126);
			this.tboxAudit.Name = "tboxAudit";
			this.tboxAudit.ReadOnly = true;
			this.tboxAudit.Size = new System.Drawing.Size(288, 20);
			this.tboxAudit.TabIndex = 9;
			this.tboxAudit.Text = "";
			// 
			// labMask
			// 
			this.labMask.Location = new System.Drawing.Point(16, 156);
			this.labMask.Name = "labMask";
			this.labMask.Size = new System.Drawing.Size(72, 16);
			this.labMask.TabIndex = 10;
			this.labMask.Text = "Mask:";
			// 
			// tboxMask
			// 
			this.tboxMask.Location = new System.Drawing.Point(88, 154);
			this.tboxMask.Name = "tboxMask";
			this.tboxMask.ReadOnly = true;
			this.tboxMask.Size = new System.Drawing.Size(288, 20);
			this.tboxMask.TabIndex = 11;
			this.tboxMask.Text = "";
			// 
			// labExtn
			// 
			this.labExtn.Location = new System.Drawing.Point(16, 184);
			this.labExtn.Name = "labExtn";
			this.labExtn.Size = new System.Drawing.Size(72, 16);
			this.labExtn.TabIndex = 12;
			this.labExtn.Text = "Extension:";
			// 
			// tboxExtn
			// 
			this.tboxExtn.Location = new System.Drawing.Point(88, 182);
			this.tboxExtn.Name = "tboxExtn";
			this.tboxExtn.ReadOnly = true;
			this.tboxExtn.Size = new System.Drawing.Size(288, 20);
			this.tboxExtn.TabIndex = 13;
			this.tboxExtn.Text = "";
			// 
			// butOK
			// 
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butOK.Location = new System.Drawing.Point(164, 216);
			this.butOK.Name = "butOK";
			this.butOK.Size = new System.Drawing.Size(64, 24);
			this.butOK.TabIndex = 14;
			this.butOK.Text = "OK";
			// 
			// ArtProps
			// 
			this.AcceptButton = this.butOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butOK;
			this.ClientSize = new System.Drawing.Size(392, 252);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.tboxExtn);
			this.Controls.Add(this.labExtn);
			this.Controls.Add(this.tboxMask);
			this.Controls.Add(this.labMask);
			this.Controls.Add(this.tboxAudit);
			this.Controls.Add(this.labAudit);
			this.Controls.Add(this.tboxRule);
			this.Controls.Add(this.labRule);
			this.Controls.Add(this.tboxPhase);
			this.Controls.Add(this.labPhase);
			this.Controls.Add(this.tboxVers);
			this.Controls.Add(this.labVers);
			this.Controls.Add(this.tboxName);
			this.Controls.Add(this.labName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ArtProps";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Artifact Properties";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
