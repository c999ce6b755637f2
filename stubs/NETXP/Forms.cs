// Stand-in for the NETXP control library (NETXP.dll), written from the project's callers: the
// wizard form of NETXP.Forms. A form derived from it puts its pages into WizardPages and wires its
// own Back/Next/Cancel handlers, which run after the wizard's own (subscribed here, first).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NETXP.Forms
{
	/// <summary>
	/// A title band, the pages (a tab control whose tabs are hidden under its pages) and a row of
	/// Back / Next / Cancel buttons. Next moves to the next page; on the last page it reads
	/// "Finish" and closes the dialog with DialogResult.OK. Back moves back; Cancel closes with
	/// DialogResult.Cancel. So a derived form's Next and Back handlers see the page just reached.
	/// </summary>
	public class Wizard : Form
	{
		public Panel TitlePanel;
		public Label PageTitle;
		public PictureBox ProductLogo;
		public Control Separator;
		public Control WizardLogo;
		public TabControl WizardPages;
		public Control EtchedLine;
		public Panel LowerPanel;
		public Button BackButton;
		public Button NextButton;
		public Button CancelBtn;
		public Button OKBtn;
		private bool finishing;

		public Wizard()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			Label etched = new Label();
			this.TitlePanel = new Panel();
			this.PageTitle = new Label();
			this.ProductLogo = new PictureBox();
			this.Separator = new Control();
			this.WizardLogo = new Control();
			this.WizardPages = new PageHost();
			this.EtchedLine = etched;
			this.LowerPanel = new Panel();
			this.BackButton = new Button();
			this.NextButton = new Button();
			this.CancelBtn = new Button();
			this.OKBtn = new Button();
			this.TitlePanel.SuspendLayout();
			this.LowerPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// TitlePanel
			// 
			this.TitlePanel.BackColor = System.Drawing.SystemColors.Window;
			this.TitlePanel.Controls.Add(this.PageTitle);
			this.TitlePanel.Controls.Add(this.ProductLogo);
			this.TitlePanel.Controls.Add(this.Separator);
			this.TitlePanel.Controls.Add(this.WizardLogo);
			this.TitlePanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.TitlePanel.Size = new System.Drawing.Size(576, 48);
			// 
			// PageTitle
			// 
			this.PageTitle.Location = new System.Drawing.Point(24, 8);
			this.PageTitle.Size = new System.Drawing.Size(488, 32);
			this.PageTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ProductLogo
			// 
			this.ProductLogo.Location = new System.Drawing.Point(520, 8);
			this.ProductLogo.Size = new System.Drawing.Size(48, 32);
			this.ProductLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			// 
			// Separator
			// 
			this.Separator.Location = new System.Drawing.Point(16, 8);
			this.Separator.Size = new System.Drawing.Size(8, 32);
			// 
			// WizardLogo
			// 
			this.WizardLogo.Location = new System.Drawing.Point(8, 8);
			this.WizardLogo.Size = new System.Drawing.Size(8, 32);
			// 
			// WizardPages
			// 
			this.WizardPages.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WizardPages.TabStop = false;
			this.WizardPages.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.WizardPages_Changed);
			this.WizardPages.SelectedIndexChanged += new System.EventHandler(this.WizardPages_Changed);
			// 
			// EtchedLine
			// 
			etched.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.EtchedLine.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.EtchedLine.Size = new System.Drawing.Size(576, 2);
			// 
			// LowerPanel
			// 
			this.LowerPanel.Controls.Add(this.BackButton);
			this.LowerPanel.Controls.Add(this.NextButton);
			this.LowerPanel.Controls.Add(this.OKBtn);
			this.LowerPanel.Controls.Add(this.CancelBtn);
			this.LowerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.LowerPanel.Size = new System.Drawing.Size(576, 40);
			// 
			// BackButton
			// 
			this.BackButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.BackButton.Location = new System.Drawing.Point(317, 8);
			this.BackButton.Size = new System.Drawing.Size(75, 23);
			this.BackButton.Text = "< &Back";
			this.BackButton.Click += new System.EventHandler(this.BackButton_Click);
			// 
			// NextButton
			// 
			this.NextButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.NextButton.Location = new System.Drawing.Point(397, 8);
			this.NextButton.Size = new System.Drawing.Size(75, 23);
			this.NextButton.Text = "&Next >";
			this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
			// 
			// OKBtn
			// 
			this.OKBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.OKBtn.Location = new System.Drawing.Point(397, 8);
			this.OKBtn.Size = new System.Drawing.Size(75, 23);
			this.OKBtn.Text = "OK";
			this.OKBtn.Visible = false;
			// 
			// CancelBtn
			// 
			this.CancelBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(489, 8);
			this.CancelBtn.Size = new System.Drawing.Size(75, 23);
			this.CancelBtn.Text = "Cancel";
			// 
			// Wizard
			// 
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(576, 445);
			this.Controls.Add(this.WizardPages);
			this.Controls.Add(this.EtchedLine);
			this.Controls.Add(this.LowerPanel);
			this.Controls.Add(this.TitlePanel);
			this.Load += new System.EventHandler(this.WizardPages_Changed);
			this.TitlePanel.ResumeLayout(false);
			this.LowerPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>Back is off on the first page; Next reads "Finish" on the last.</summary>
		private void WizardPages_Changed(object sender, EventArgs e)
		{
			BackButton.Enabled = WizardPages.SelectedIndex > 0;
			NextButton.Text = WizardPages.SelectedIndex == WizardPages.TabCount - 1 ? "Finish" : "&Next >";
		}

		private void BackButton_Click(object sender, EventArgs e)
		{
			if (WizardPages.SelectedIndex > 0) WizardPages.SelectedIndex--;
		}

		private void NextButton_Click(object sender, EventArgs e)
		{
			if (WizardPages.SelectedIndex < WizardPages.TabCount - 1)
			{
				WizardPages.SelectedIndex++;
				return;
			}
			// Finish: the derived form's closing code looks for "Finish" in the focused control's
			// text. The dialog closes once every Click handler has run (as on Windows; Mono would
			// raise Closing at once, inside this handler).
			NextButton.Select();
			BeginInvoke(new MethodInvoker(Finish));
		}

		private void Finish()
		{
			finishing = true;
			DialogResult = DialogResult.OK;
			finishing = false;
		}

		/// <summary>
		/// A Closing handler that sets DialogResult back to None on Finish keeps the wizard open,
		/// as on Windows (Mono raises Closing inside the DialogResult setter and closes anyway).
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
			if (finishing && DialogResult == DialogResult.None) e.Cancel = true;
		}

		/// <summary>A tab control whose pages cover its row of tabs, so only the pages show.</summary>
		private class PageHost : TabControl
		{
			public override Rectangle DisplayRectangle
			{
				get { return ClientRectangle; }
			}
		}
	}
}
