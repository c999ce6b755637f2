/*
 * A user control that lists attachments as checkable items filling the space between a caption
 * label at the top and a bottom panel holding a back button; a hidden text box, tbCode, is also
 * placed on it. Each paint re-lays out the bottom panel around the button.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PMO_GUI {
	public class AttDownl : System.Windows.Forms.UserControl {
		#region Fields
			public CheckedListBox listDownl;
			public Panel panel1;
			public Button butBack;
			public Label label1;
			private System.ComponentModel.Container components = null;
		    public TextBox   tbCode;
		#endregion

		#region Constructor and Finalizer
			public AttDownl() {
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

			} // End of Ctr

			/// Clean up any resources being used.
			protected override void Dispose( bool disposing ) {
				if( disposing && components != null)
					components.Dispose(); 
				base.Dispose( disposing );

			} // End of Dtr
		#endregion

		#region Methods
			#region Component Designer generated code
			/// Required method for Designer support - do not modify
			private void InitializeComponent() {
			    this.listDownl = new CheckedListBox();
			    this.panel1 = new Panel();
			    this.butBack = new Button();
			    this.label1 = new Label();
			    this.tbCode = new System.Windows.Forms.TextBox();
			    this.panel1.SuspendLayout();
			    this.SuspendLayout();
			    // 
			    // listDownl
			    // 
			    this.listDownl.BackColor = System.Drawing.SystemColors.Window;
			    this.listDownl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			    this.listDownl.CheckOnClick = true;
			    this.listDownl.Dock = System.Windows.Forms.DockStyle.Fill;
			    this.listDownl.HorizontalScrollbar = true;
			    this.listDownl.Location = new System.Drawing.Point(0, 30);
			    this.listDownl.Name = "listDownl";
			    this.listDownl.Size = new System.Drawing.Size(448, 62);
			    this.listDownl.TabIndex = 3;
			    // 
			    // panel1
			    // 
			    this.panel1.BackColor = System.Drawing.SystemColors.Control;
			    this.panel1.Controls.Add(this.butBack);
			    this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			    this.panel1.Location = new System.Drawing.Point(0, 103);
			    this.panel1.Name = "panel1";
			    this.panel1.Size = new System.Drawing.Size(448, 57);
			    this.panel1.TabIndex = 1;
			    // 
			    // butBack
			    // 
			    this.butBack.BackColor = System.Drawing.SystemColors.Control;
			    this.butBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			    this.butBack.Location = new System.Drawing.Point(315, 18);
			    this.butBack.Name = "butBack";
			    this.butBack.Size = new System.Drawing.Size(126, 24);
			    this.butBack.TabIndex = 0;
			    this.butBack.Text = "<< Back to Messages";
			    // 
			    // label1
			    // 
			    this.label1.BackColor = System.Drawing.SystemColors.Control;
			    this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			    this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			    this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			    this.label1.Location = new System.Drawing.Point(0, 0);
			    this.label1.Name = "label1";
			    this.label1.Size = new System.Drawing.Size(448, 30);
			    this.label1.TabIndex = 1;
			    this.label1.Text = "Attachement List (Check the attachement you want to download)";
			    this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			    // 
			    // tbCode
			    // 
			    this.tbCode.Location = new System.Drawing.Point(225, 48);
			    this.tbCode.Name = "tbCode";
			    this.tbCode.Size = new System.Drawing.Size(87, 20);
			    this.tbCode.TabIndex = 1;
			    this.tbCode.Text = "";
			    this.tbCode.Visible = false;
			    // 
			    // AttDownl
			    // 
			    this.BackColor = System.Drawing.SystemColors.Control;
			    this.Controls.Add(this.listDownl);
			    this.Controls.Add(this.panel1);
			    this.Controls.Add(this.label1);
			    this.Controls.Add(this.tbCode);
			    this.Name = "AttDownl";
			    this.Size = new System.Drawing.Size(448, 160);
			    this.Paint += new System.Windows.Forms.PaintEventHandler(this.AttDownl_Paint);
			    this.panel1.ResumeLayout(false);
			    this.ResumeLayout(false);

			}
			#endregion

			private void AttDownl_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {					
				// Each repaint sizes the panel to fit the button and pins the button 2 px from the
				// top and 3 px from the right; with a 448-wide panel and a 126×24 button, the
				// panel becomes 30 high and the button sits at Left 319.
				panel1.Height	= butBack.Height+6;
				butBack.Top		= 2;
				butBack.Left	= panel1.Width - butBack.Width - 3;
			}

		#endregion
	} // End of CLass
 
} // End of Namespace
