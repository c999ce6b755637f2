/*
 * Lets the user pick header and footer logo images for a project and stores their paths in
 * images.xml inside the project directory. Load reads that file into the shared doc and shows both
 * images, and it writes a blank template when the file has no usable entries. The logo buttons
 * change only the in-memory Head and Foot entries and the picture boxes. OK writes doc back to
 * imgPath, so the buttons and OK rely on Load having filled doc and imgPath first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace PMO_GUI
{
	/// <summary>
	/// Summary description for Customize.
	/// </summary>
	public class Customize : System.Windows.Forms.Form
	{
		/// <summary>
		/// Path of the chosen header image; an empty string means no logo.
		/// </summary>
		private string fileImgHead="";
		private string fileImgFoot="";
		/// <summary>
		/// Stays null when the constructor got no project directory, which makes every
		/// Directory.Exists check fail.
		/// </summary>
		private string projDirectory;
		/// <summary>
		/// Stays empty until Load finds the project, and OK uses that to skip saving.
		/// </summary>
		private string imgPath="";
		XmlDocument doc;
		private System.Windows.Forms.PictureBox pictFoot;
		private System.Windows.Forms.PictureBox pictHead;
		public NETXP.Controls.XPButton butOK;
		public NETXP.Controls.XPButton xpButton1;
		private NETXP.Controls.XPButton butHLogo;
		private NETXP.Controls.XPButton butFLogo;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Customize(string pRoot,string pDir)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Forward slashes in the relative part become backslashes, so root "C:\PMO" and dir
			// "Acme/P1" give "C:\PMO\Acme\P1". With no project open (pDir null) it stays unset,
			// and Load warns that the project does not exist.
			if (pDir != null)
				projDirectory = pRoot + "\\" + pDir.Replace("/","\\");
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Customize));
			this.butOK = new NETXP.Controls.XPButton();
			this.xpButton1 = new NETXP.Controls.XPButton();
			this.butHLogo = new NETXP.Controls.XPButton();
			this.butFLogo = new NETXP.Controls.XPButton();
			this.pictHead = new System.Windows.Forms.PictureBox();
			this.pictFoot = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// butOK
			// 
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butOK.Location = new System.Drawing.Point(27, 123);
			this.butOK.Name = "butOK";
			this.butOK.Size = new System.Drawing.Size(63, 23);
			this.butOK.TabIndex = 32;
			this.butOK.Text = "OK";
			this.butOK.Click += new System.EventHandler(this.butOK_Click);
			// 
			// xpButton1
			// 
			this.xpButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.xpButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.xpButton1.Location = new System.Drawing.Point(105, 123);
			this.xpButton1.Name = "xpButton1";
			this.xpButton1.Size = new System.Drawing.Size(63, 23);
			this.xpButton1.TabIndex = 32;
			this.xpButton1.Text = "Cancel";
			// 
			// butHLogo
			// 
			this.butHLogo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butHLogo.Image = ((System.Drawing.Image)(resources.GetObject("butHLogo.Image")));
			this.butHLogo.Location = new System.Drawing.Point(9, 18);
			this.butHLogo.Name = "butHLogo";
			this.butHLogo.Size = new System.Drawing.Size(129, 32);
			this.butHLogo.TabIndex = 33;
			this.butHLogo.Text = "New Header Logo";
			this.butHLogo.Click += new System.EventHandler(this.butHLogo_Click);
			// 
			// butFLogo
			// 
			this.butFLogo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butFLogo.Image = ((System.Drawing.Image)(resources.GetObject("butFLogo.Image")));
			this.butFLogo.Location = new System.Drawing.Point(9, 66);
			this.butFLogo.Name = "butFLogo";
			this.butFLogo.Size = new System.Drawing.Size(129, 32);
			this.butFLogo.TabIndex = 33;
			this.butFLogo.Text = "New Footer Logo";
			this.butFLogo.Click += new System.EventHandler(this.butFLogo_Click);
			// 
			// pictHead
			// 
			this.pictHead.Image = ((System.Drawing.Image)(resources.GetObject("pictHead.Image")));
			this.pictHead.Location = new System.Drawing.Point(144, 18);
			this.pictHead.Name = "pictHead";
			this.pictHead.Size = new System.Drawing.Size(42, 32);
			this.pictHead.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictHead.TabIndex = 34;
			this.pictHead.TabStop = false;
			// 
			// pictFoot
			// 
			this.pictFoot.Image = ((System.Drawing.Image)(resources.GetObject("pictFoot.Image")));
			this.pictFoot.Location = new System.Drawing.Point(144, 66);
			this.pictFoot.Name = "pictFoot";
			this.pictFoot.Size = new System.Drawing.Size(42, 32);
			this.pictFoot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictFoot.TabIndex = 35;
			this.pictFoot.TabStop = false;
			// 
			// Customize
			// 
			this.AcceptButton = this.butOK;
			this.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.xpButton1;
			this.ClientSize = new System.Drawing.Size(195, 158);
			this.ControlBox = false;
			this.Controls.Add(this.pictFoot);
			this.Controls.Add(this.pictHead);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.xpButton1);
			this.Controls.Add(this.butHLogo);
			this.Controls.Add(this.butFLogo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Customize";
			this.Text = " Customize";
			this.Load += new System.EventHandler(this.Customize_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void Customize_Load(object sender, System.EventArgs e)
		{
            if (!System.IO.Directory.Exists(projDirectory))
            {
                MessageBox.Show("First create project and then retry!","Project does not exist",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                return;
            }
			imgPath = projDirectory + "\\images.xml";
			doc = new XmlDocument();
			// Any exception in this block, not only a missing file, reaches the catch. That
			// includes a logo path that no longer loads, which keeps its entry.
			try
			{
				doc.Load(imgPath);
				// Head is read as the root's first child and Foot as its last, the same positions
				// the template and the logo buttons use.
				fileImgHead = doc.DocumentElement.FirstChild.InnerText;
				fileImgFoot = doc.DocumentElement.LastChild.InnerText;
                // An empty entry shows none.ico from the working directory in place of a logo.
                if (fileImgHead != "")
                    pictHead.Image = Image.FromFile(fileImgHead);
                else
                    pictHead.Image = Image.FromFile("none.ico");
                if (fileImgFoot != "")
                    pictFoot.Image = Image.FromFile(fileImgFoot);
                else
                    pictFoot.Image = Image.FromFile("none.ico");
              }
			catch 
			{
				// Cannot find images.xml (or its entries) and have to create another
				if (doc.DocumentElement == null || doc.DocumentElement.FirstChild == null)
				{
					// The template is written to disk at once, so images.xml exists even if the
					// dialog is then cancelled.
					doc.LoadXml("<?xml version='1.0' encoding='utf-8' ?>"
						+ "<Images><Head></Head><Foot></Foot></Images>");
					doc.Save(imgPath);
				}
                // Both boxes fall back to the placeholder even when only one of the two images
                // failed to load.
                pictHead.Image = Image.FromFile("none.ico");
                pictFoot.Image = Image.FromFile("none.ico");
            }
        }

		private void butHLogo_Click(object sender, System.EventArgs e)
		{
            if (!System.IO.Directory.Exists(projDirectory))
            {
                MessageBox.Show("First create project and then retry!","Project does not exist",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                return;
            }
			OpenFileDialog theDialog = new OpenFileDialog();
			theDialog.InitialDirectory=System.IO.Directory.GetCurrentDirectory();
			theDialog.Filter = "Bitmap, GIF, or JPEG Files (*.bmp;*.gif;*.jpg)|*.bmp;*.gif;*.jpg" +
				"|All Image Files|*.tif;*.tiff;*.jfx;*.bmp;*.gif;*.jpg;*.jpe;*.jpeg;*.pcx;*.dcx;" +
				"*.xif;*.wif;*.png;*.ico";
			theDialog.FilterIndex = 1 ;
			theDialog.RestoreDirectory = true ;

			if (theDialog.ShowDialog() == DialogResult.OK)
			{
				fileImgHead=theDialog.FileName;
				FileInfo fileSmall = new FileInfo(fileImgHead);
				// Files of 40000 bytes or more are rejected: a 39,999-byte file is accepted, while
				// a 50,000-byte file resets fileImgHead to "" and leaves doc unchanged.
				if (fileSmall.Length < 40000)
				{
					imgPath = projDirectory + "\\images.xml";
					// This changes only the in-memory document; nothing reaches the disk until OK
					// is pressed.
					doc.DocumentElement.FirstChild.InnerText=fileImgHead;
					// The old image is kept until the new one is assigned and is then disposed,
					// which frees what it holds.
					Image old = pictHead.Image;
					pictHead.Image = Image.FromFile(fileImgHead);
					old.Dispose();
				}
				else
				{
					fileImgHead="";
					MessageBox.Show("The image is too large! Select another.");
				}
			}
			theDialog.Dispose();			
		}

		/// <summary>
		/// Mirrors the header button, but writes the root's last child and updates the footer box.
		/// </summary>
		private void butFLogo_Click(object sender, System.EventArgs e)
		{
            if (!System.IO.Directory.Exists(projDirectory))
            {
                MessageBox.Show("First create project and then retry!","Project does not exist",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                return;
            }
			OpenFileDialog theDialog = new OpenFileDialog();
			theDialog.InitialDirectory=System.IO.Directory.GetCurrentDirectory();
			theDialog.Filter = "Bitmap, GIF, or JPEG Files (*.bmp;*.gif;*.jpg)|*.bmp;*.gif;*.jpg" +
				"|All Image Files|*.tif;*.tiff;*.jfx;*.bmp;*.gif;*.jpg;*.jpe;*.jpeg;*.pcx;*.dcx;" +
				"*.xif;*.wif;*.png;*.ico";
			theDialog.FilterIndex = 1 ;

			theDialog.RestoreDirectory = true ;

			if (theDialog.ShowDialog() == DialogResult.OK)
			{
				fileImgFoot=theDialog.FileName;
				FileInfo fileSmall = new FileInfo(fileImgFoot);
				if (fileSmall.Length < 40000)
				{
					imgPath = projDirectory + "\\images.xml";
					doc.DocumentElement.LastChild.InnerText=fileImgFoot;
					Image old = pictFoot.Image;
					pictFoot.Image = Image.FromFile(fileImgFoot);
					old.Dispose();
				}
				else
				{
					fileImgFoot="";
					MessageBox.Show("The image is too large! Select another.");
				}
			}

			theDialog.Dispose();
		}

		private void butOK_Click(object sender, System.EventArgs e)
		{
			// Cancel never calls this, so logo changes made in the dialog are dropped unless OK is
			// pressed.
			if (imgPath != "" && doc != null)
				doc.Save(imgPath);		
		}
	}
}
