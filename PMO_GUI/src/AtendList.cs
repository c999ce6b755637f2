/*
 * A dialog for a meeting's details and its attendees, with four free-text boxes for meeting,
 * location, date and time, and a checkbox list shown in details view. OK and Cancel end it through
 * DialogResult, and Enter and Escape are mapped to them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PMO_GUI
{
	/// <summary>
	/// Attendees and details of a meeting for its Meeting Minutes: one row per person (check,
	/// name, title, email), the checked ones attend; meeting, location, time and date boxes.
	/// </summary>
	public class AtendList : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labMeeting;
		public System.Windows.Forms.TextBox tboxMeeting;
		private System.Windows.Forms.Label labLocation;
		public System.Windows.Forms.TextBox tboxLocation;
		private System.Windows.Forms.Label labDate;
		/// <summary>
		/// Date and time are plain text, and nothing here checks their format.
		/// </summary>
		public System.Windows.Forms.TextBox tboxDate;
		private System.Windows.Forms.Label labTime;
		public System.Windows.Forms.TextBox tboxTime;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Public so the code showing the dialog can add rows and read the checked ones. In Details
		/// view an item's own Text fills the first column, which is the narrow untitled colCheck
		/// beside its checkbox, so name, title and email go in as subitems 1 to 3 to line up under
		/// their headers.
		/// </summary>
		public System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader colCheck;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ColumnHeader colTitle;
		private System.Windows.Forms.ColumnHeader colEmail;
		private System.Windows.Forms.Button butOK;
		private System.Windows.Forms.Button butCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// atendPath is the project's attendee file; the caller reads and writes it, and fills
		/// listView1 itself.
		/// </summary>
		public AtendList(string atendPath)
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
			this.labMeeting = new System.Windows.Forms.Label();
			this.tboxMeeting = new System.Windows.Forms.TextBox();
			this.labLocation = new System.Windows.Forms.Label();
			this.tboxLocation = new System.Windows.Forms.TextBox();
			this.labDate = new System.Windows.Forms.Label();
			this.tboxDate = new System.Windows.Forms.TextBox();
			this.labTime = new System.Windows.Forms.Label();
			this.tboxTime = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.listView1 = new System.Windows.Forms.ListView();
			this.colCheck = new System.Windows.Forms.ColumnHeader();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colTitle = new System.Windows.Forms.ColumnHeader();
			this.colEmail = new System.Windows.Forms.ColumnHeader();
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labMeeting
			// 
			this.labMeeting.Location = new System.Drawing.Point(16, 16);
			this.labMeeting.Name = "labMeeting";
			this.labMeeting.Size = new System.Drawing.Size(64, 16);
			this.labMeeting.TabIndex = 0;
			this.labMeeting.Text = "Meeting:";
			// 
			// tboxMeeting
			// 
			this.tboxMeeting.Location = new System.Drawing.Point(80, 14);
			this.tboxMeeting.Name = "tboxMeeting";
			this.tboxMeeting.Size = new System.Drawing.Size(336, 20);
			this.tboxMeeting.TabIndex = 1;
			this.tboxMeeting.Text = "";
			// 
			// labLocation
			// 
			this.labLocation.Location = new System.Drawing.Point(16, 44);
			this.labLocation.Name = "labLocation";
			this.labLocation.Size = new System.Drawing.Size(64, 16);
			this.labLocation.TabIndex = 2;
			this.labLocation.Text = "Location:";
			// 
			// tboxLocation
			// 
			this.tboxLocation.Location = new System.Drawing.Point(80, 42);
			this.tboxLocation.Name = "tboxLocation";
			this.tboxLocation.Size = new System.Drawing.Size(336, 20);
			this.tboxLocation.TabIndex = 3;
			this.tboxLocation.Text = "";
			// 
			// labDate
			// 
			this.labDate.Location = new System.Drawing.Point(16, 72);
			this.labDate.Name = "labDate";
			this.labDate.Size = new System.Drawing.Size(64, 16);
			this.labDate.TabIndex = 4;
			this.labDate.Text = "Date:";
			// 
			// tboxDate
			// 
			this.tboxDate.Location = new System.Drawing.Point(80, 70);
			this.tboxDate.Name = "tboxDate";
			this.tboxDate.Size = new System.Drawing.Size(120, 20);
			this.tboxDate.TabIndex = 5;
			this.tboxDate.Text = "";
			// 
			// labTime
			// 
			this.labTime.Location = new System.Drawing.Point(232, 72);
			this.labTime.Name = "labTime";
			this.labTime.Size = new System.Drawing.Size(48, 16);
			this.labTime.TabIndex = 6;
			this.labTime.Text = "Time:";
			// 
			// tboxTime
			// 
			this.tboxTime.Location = new System.Drawing.Point(280, 70);
			this.tboxTime.Name = "tboxTime";
			this.tboxTime.Size = new System.Drawing.Size(136, 20);
			this.tboxTime.TabIndex = 7;
			this.tboxTime.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 104);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(400, 16);
			this.label1.TabIndex = 8;
			this.label1.Text = "Check the attendees:";
			// 
			// listView1
			// 
			this.listView1.CheckBoxes = true;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.colCheck,
																						this.colName,
																						this.colTitle,
																						this.colEmail});
			this.listView1.FullRowSelect = true;
			this.listView1.Location = new System.Drawing.Point(16, 124);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(400, 176);
			this.listView1.TabIndex = 9;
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
			// colTitle
			// 
			this.colTitle.Text = "Title";
			this.colTitle.Width = 110;
			// 
			// colEmail
			// 
			this.colEmail.Text = "Email";
			this.colEmail.Width = 130;
			// 
			// butOK
			// 
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butOK.Location = new System.Drawing.Point(136, 312);
			this.butOK.Name = "butOK";
			this.butOK.Size = new System.Drawing.Size(64, 24);
			this.butOK.TabIndex = 10;
			this.butOK.Text = "OK";
			// 
			// butCancel
			// 
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butCancel.Location = new System.Drawing.Point(232, 312);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(64, 24);
			this.butCancel.TabIndex = 11;
			this.butCancel.Text = "Cancel";
			// 
			// AtendList
			// 
			this.AcceptButton = this.butOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(432, 348);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tboxTime);
			this.Controls.Add(this.labTime);
			this.Controls.Add(this.tboxDate);
			this.Controls.Add(this.labDate);
			this.Controls.Add(this.tboxLocation);
			this.Controls.Add(this.labLocation);
			this.Controls.Add(this.tboxMeeting);
			this.Controls.Add(this.labMeeting);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AtendList";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Meeting Attendees";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
