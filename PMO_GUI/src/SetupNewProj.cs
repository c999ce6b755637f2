/*
 * Gathers project data over the wizard pages and turns it into a folder tree under the root passed
 * to the constructor. The combos are filled from projInfo.xml and authInfo.xml. NextButton_Click
 * checks the page just left and calls BackButton when a check fails; the page-one check also
 * copies names and codes into fields. SetupNewProj_Closing builds country\company\type\name from
 * those copies, has CreateProj copy the chosen method and write its index, then writes
 * CodeFile.xml, images.xml and artdata.xml. projDirectory is shared by Finish, Back and Cancel,
 * and Back to the first two pages or Cancel delete the folder it names.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using PMO_GUI.ObjectModel;

namespace PMO_GUI
{
	/// <summary>
	/// Four-page wizard: project data, methodology, author data and logos, then finish. The project
	/// tree is written only at Finish, while the lookup lists in projInfo.xml and authInfo.xml grow
	/// as the user adds entries.
	/// </summary>
	public class SetupNewProj : NETXP.Forms.Wizard
	{
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox tboxProjName;
		private System.Windows.Forms.TextBox tboxProjCode;
		private System.Windows.Forms.TextBox tboxCompCode;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private NETXP.Controls.XPButton butHLogo;
		private NETXP.Controls.XPButton butFLogo;
		private NETXP.Controls.XPButton butLocal;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.ComboBox comboCountry;
		private System.Windows.Forms.ComboBox comboCompany;
		private System.Windows.Forms.ComboBox comboProjType;
		private System.Windows.Forms.ComboBox comboProjManager;
		private System.Windows.Forms.ComboBox comboProjOwner;
		private System.Windows.Forms.ComboBox comboProjDepartment;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Country has no '&lt;' filter. An empty value selects Items[0], which is "USA" from the
		/// designer list.
		/// </summary>
		public string Country 
		{
			// Returns the raw combo text with no '<' filter, so whatever the user typed is taken
			// as the country and later becomes a folder name.
			get { return this.comboCountry.Text; }
			set { 
				if(value != string.Empty)
					this.comboCountry.Text = value;
				else
					this.comboCountry.Text = (string)comboCountry.Items[0];
			}	
		}
		public string ProjManager
		{
			// Every prompt and add entry contains '<', so any text containing '<' reads as empty,
			// and Validate_Page_1 treats the field as missing. Given an empty value, the setter
			// puts Items[0] into the edit part.
			get { return (this.comboProjManager.Text.IndexOf("<") >= 0?string.Empty:this.comboProjManager.Text); }
			set
			{
				if(value != string.Empty)
					this.comboProjManager.Text = value;
				else
					this.comboProjManager.SelectedText = (string)comboProjManager.Items[0];
			}
		}
		/// <summary>
		/// Same '&lt;' filter and empty fallback as ProjManager. Validate_Page_1 does not require
		/// owner or department, so either may reach artdata.xml as an empty string.
		/// </summary>
		public string ProjOwner
		{
			get { return (this.comboProjOwner.Text.IndexOf("<") >= 0?string.Empty:this.comboProjOwner.Text); }
			set
			{
				if(value != string.Empty)
					this.comboProjOwner.Text = value;
				else
					this.comboProjOwner.SelectedText = (string)comboProjOwner.Items[0];
			}
		}
		public string ProjDepartment
		{
			get { return (this.comboProjDepartment.Text.IndexOf("<") >= 0?string.Empty:this.comboProjDepartment.Text); }
			set
			{
				if(value != string.Empty)
					this.comboProjDepartment.Text = value;
				else
					this.comboProjDepartment.SelectedText = (string)comboProjDepartment.Items[0];
			}
		}
		public string ProjType
		{ 
			get { return (this.comboProjType.Text.IndexOf("<") >= 0?string.Empty:this.comboProjType.Text); }
			set
			{ 
				if(value != string.Empty)
					this.comboProjType.Text = value;
				else
					this.comboProjType.SelectedText = (string)comboProjType.Items[0];
			}
		}
		public string Company
		{ 
			get { return (this.comboCompany.Text.IndexOf("<") >= 0?string.Empty:this.comboCompany.Text);}
			set
			{
				if(value != string.Empty)
					this.comboCompany.Text = value;
				else
					this.comboCompany.SelectedText = (string)comboCompany.Items[0];
			}
		}
		/// <summary>
		/// Plain pass-through to the text box with no prompt filter. Validate_Page_1 rejects an
		/// empty name, and one holding a path character, before it is copied into projName.
		/// </summary>
		public string ProjName
		{
			get { return this.tboxProjName.Text; }
			set { this.tboxProjName.Text = value; }
		}
		public string ProjCode
		{
			get { return this.tboxProjCode.Text; }
			set { this.tboxProjCode.Text = value; }
		}
		public string CompCode
		{
			get { return this.tboxCompCode.Text; }
			set { this.tboxCompCode.Text = value; }
		}
		/// <summary>
		/// The author properties read the visible combos, not the hidden tbox copies, so
		/// SetupNewProj_Closing saves whatever each combo shows at Finish, with any prompt text
		/// mapped to empty.
		/// </summary>
		public string AuthorFax
		{ 
			get { return (this.comboFax.Text.IndexOf("<") >= 0?string.Empty:this.comboFax.Text); }
			set
			{ 
				if(value != string.Empty)
					this.comboFax.Text = value;
				else
					this.comboFax.SelectedText = (string)comboFax.Items[0];
			}
		}
		public string AuthorDepartment
		{ 
			get { return (this.comboDepartment.Text.IndexOf("<") >= 0?string.Empty:this.comboDepartment.Text); }
			set
			{ 
				if(value != string.Empty)
					this.comboDepartment.Text = value;
				else
					this.comboDepartment.SelectedText = (string)comboDepartment.Items[0];
			}
		}
		public string AuthorCompany
		{ 
			get { return (this.comboAuthComp.Text.IndexOf("<") >= 0?string.Empty:this.comboAuthComp.Text); }
			set
			{ 
				if(value != string.Empty)
					this.comboAuthComp.Text = value;
				else
					this.comboAuthComp.SelectedText = (string)comboAuthComp.Items[0];
			}
		}
		public string AuthorName
		{ 
			get { return (this.comboAuthor.Text.IndexOf("<") >= 0?string.Empty:this.comboAuthor.Text); }
			set
			{ 
				if(value != string.Empty)
					this.comboAuthor.Text = value;
				else
					this.comboAuthor.SelectedText = (string)comboAuthor.Items[0];
			}
		}
		public string AuthorPhone
		{ 
			get { return (this.comboAutPhone.Text.IndexOf("<") >= 0?string.Empty:this.comboAutPhone.Text); }
			set
			{ 
				if(value != string.Empty)
					this.comboAutPhone.Text = value;
				else
					this.comboAutPhone.SelectedText = (string)comboAutPhone.Items[0];
			}
		}
		public string AuthorEmail
		{ 
			get { return (this.comboAutEmail.Text.IndexOf("<") >= 0?string.Empty:this.comboAutEmail.Text); }
			set
			{ 
				if(value != string.Empty)
					this.comboAutEmail.Text = value;
				else
					this.comboAutEmail.SelectedText = (string)comboAutEmail.Items[0];
			}
		}

		/// <summary>
		/// Set once by the constructor. Every lookup file path and methDir are built on it, so the
		/// lookup lists and the project folders share one root.
		/// </summary>
		private string projRoot;
		/// <summary>
		/// The country\company\type folder. SetupNewProj_Closing computes it at Finish, and
		/// CreateProj creates it when absent and saves a copy of the method file in it.
		/// </summary>
		private string methDir;
		private string projName;
		/// <summary>
		/// methDir plus the project name. It stays null until Finish and is set back to null when
		/// that project already exists. When it names an existing folder, Back and Cancel delete
		/// that folder recursively.
		/// </summary>
		private string projDirectory;
		private string compCode, projCode;
		private string scountry, scomp, stype, projDept, projOwner, projManagerName;

		private string projInfo 	= "projInfo.xml";
		private string authInfo 	= "authInfo.xml";
		private string defMeth  	= "Basic_PMI_Rev1";		// default method
		private string fileImgHead = "";
		private string fileImgFoot = "";
		/// <summary>
		/// Exclusive byte limit for logo files: a 49999-byte image is accepted, while one of 50000
		/// bytes is refused with a message.
		/// </summary>
		private int imgLen = 50000;
		/// <summary>
		/// Set by the logo buttons only when an accepted file was picked. Entering the author page
		/// clears them, and SetupNewProj_Closing reads them after CreateProj succeeds.
		/// </summary>
		bool bHLogo, bFLogo;
		/// <summary>
		/// Raised by Validate_Page_1 when a name holds a path character. The next BackButton_Click
		/// to page 0 then clears both codes instead of deriving them, and lowers the flag.
		/// </summary>
		bool bWild;
		private ComboBox comboFax;
		private ComboBox comboDepartment;
		private ComboBox comboAuthComp;
		private ComboBox comboAuthor;
		private ComboBox comboAutPhone;
		private ComboBox comboAutEmail;
		/// <summary>
		/// Hidden boxes holding the last real value picked in each author combo. The combo handlers
		/// restore the combo from them when the add dialog is cancelled, and Validate_Page_3 checks
		/// the e-mail copy.
		/// </summary>
		private TextBox tboxFax;
		private TextBox tboxDepartment;
		private TextBox tboxAuthComp;
		private TextBox tboxAuthor;
		private TextBox tboxAutPhone;
		private TextBox tboxAutEmail;

		/// <summary>
		/// proot is the folder holding projInfo.xml, authInfo.xml and the country/company/type
		/// project tree.
		/// </summary>
		public SetupNewProj(string proot)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Stored before Load runs. Load is where the first reads of projInfo.xml and
			// authInfo.xml under this root take place.
			this.projRoot = proot;    
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SetupNewProj));
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.comboCompany = new System.Windows.Forms.ComboBox();
			this.tboxProjName = new System.Windows.Forms.TextBox();
			this.comboProjDepartment = new System.Windows.Forms.ComboBox();
			this.comboProjOwner = new System.Windows.Forms.ComboBox();
			this.comboProjManager = new System.Windows.Forms.ComboBox();
			this.comboProjType = new System.Windows.Forms.ComboBox();
			this.comboCountry = new System.Windows.Forms.ComboBox();
			this.label26 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.tboxCompCode = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.tboxProjCode = new System.Windows.Forms.TextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.butLocal = new NETXP.Controls.XPButton();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.comboAuthor = new System.Windows.Forms.ComboBox();
			this.butHLogo = new NETXP.Controls.XPButton();
			this.label4 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.tboxFax = new System.Windows.Forms.TextBox();
			this.tboxAutPhone = new System.Windows.Forms.TextBox();
			this.label29 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.tboxDepartment = new System.Windows.Forms.TextBox();
			this.tboxAutEmail = new System.Windows.Forms.TextBox();
			this.label31 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.tboxAuthComp = new System.Windows.Forms.TextBox();
			this.tboxAuthor = new System.Windows.Forms.TextBox();
			this.butFLogo = new NETXP.Controls.XPButton();
			this.comboAuthComp = new System.Windows.Forms.ComboBox();
			this.comboAutEmail = new System.Windows.Forms.ComboBox();
			this.comboDepartment = new System.Windows.Forms.ComboBox();
			this.comboAutPhone = new System.Windows.Forms.ComboBox();
			this.comboFax = new System.Windows.Forms.ComboBox();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.label5 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label34 = new System.Windows.Forms.Label();
			this.WizardPages.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.panel1.SuspendLayout();
			// 
			// TitlePanel
			// 
			this.TitlePanel.DockPadding.All = 8;
			this.TitlePanel.Name = "TitlePanel";
			// 
			// ProductLogo
			// 
			this.ProductLogo.Image = ((System.Drawing.Bitmap)(resources.GetObject("ProductLogo.Image")));
			this.ProductLogo.Location = new System.Drawing.Point(520, 8);
			this.ProductLogo.Name = "ProductLogo";
			this.ProductLogo.Size = new System.Drawing.Size(48, 32);
			// 
			// PageTitle
			// 
			this.PageTitle.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PageTitle.Location = new System.Drawing.Point(24, 8);
			this.PageTitle.Name = "PageTitle";
			this.PageTitle.Size = new System.Drawing.Size(544, 32);
			this.PageTitle.Text = " Search for and select a methodology best suited for your project";
			// 
			// Separator
			// 
			this.Separator.Location = new System.Drawing.Point(16, 8);
			this.Separator.Name = "Separator";
			this.Separator.Size = new System.Drawing.Size(8, 32);
			// 
			// WizardLogo
			// 
			this.WizardLogo.Name = "WizardLogo";
			this.WizardLogo.Size = new System.Drawing.Size(8, 32);
			// 
			// LowerPanel
			// 
			this.LowerPanel.Location = new System.Drawing.Point(0, 405);
			this.LowerPanel.Name = "LowerPanel";
			// 
			// CancelBtn
			// 
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
			// 
			// NextButton
			// 
			this.NextButton.Name = "NextButton";
			this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
			// 
			// BackButton
			// 
			this.BackButton.Name = "BackButton";
			this.BackButton.Click += new System.EventHandler(this.BackButton_Click);
			// 
			// WizardPages
			// 
			this.WizardPages.Controls.Add(this.tabPage1);
			this.WizardPages.Controls.Add(this.tabPage2);
			this.WizardPages.Controls.Add(this.tabPage4);
			this.WizardPages.Controls.Add(this.tabPage5);
			this.WizardPages.Name = "WizardPages";
			this.WizardPages.Size = new System.Drawing.Size(576, 347);
			// 
			// EtchedLine
			// 
			this.EtchedLine.Location = new System.Drawing.Point(0, 397);
			this.EtchedLine.Name = "EtchedLine";
			// 
			// OKBtn
			// 
			this.OKBtn.Name = "OKBtn";
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.comboCompany);
			this.tabPage1.Controls.Add(this.tboxProjName);
			this.tabPage1.Controls.Add(this.comboProjDepartment);
			this.tabPage1.Controls.Add(this.comboProjOwner);
			this.tabPage1.Controls.Add(this.comboProjManager);
			this.tabPage1.Controls.Add(this.comboProjType);
			this.tabPage1.Controls.Add(this.comboCountry);
			this.tabPage1.Controls.Add(this.label26);
			this.tabPage1.Controls.Add(this.label20);
			this.tabPage1.Controls.Add(this.label21);
			this.tabPage1.Controls.Add(this.label17);
			this.tabPage1.Controls.Add(this.tboxCompCode);
			this.tabPage1.Controls.Add(this.label16);
			this.tabPage1.Controls.Add(this.label15);
			this.tabPage1.Controls.Add(this.label13);
			this.tabPage1.Controls.Add(this.label12);
			this.tabPage1.Controls.Add(this.label11);
			this.tabPage1.Controls.Add(this.label10);
			this.tabPage1.Controls.Add(this.label9);
			this.tabPage1.Controls.Add(this.label7);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.label8);
			this.tabPage1.Controls.Add(this.label14);
			this.tabPage1.Controls.Add(this.label18);
			this.tabPage1.Controls.Add(this.tboxProjCode);
			this.tabPage1.Controls.Add(this.panel2);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(568, 321);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "tabPage1";
			// 
			// comboCompany
			// 
			this.comboCompany.Items.AddRange(new object[] {
															  "<Add A Company>"});
			this.comboCompany.Location = new System.Drawing.Point(384, 33);
			this.comboCompany.Name = "comboCompany";
			this.comboCompany.Size = new System.Drawing.Size(171, 21);
			this.comboCompany.TabIndex = 52;
			this.comboCompany.TextChanged += new System.EventHandler(this.comboCompany_TextChanged);
			this.comboCompany.SelectedIndexChanged += new System.EventHandler(this.comboCompany_SelectedIndexChanged);
			// 
			// tboxProjName
			// 
			this.tboxProjName.BackColor = System.Drawing.Color.GhostWhite;
			this.tboxProjName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tboxProjName.Location = new System.Drawing.Point(195, 123);
			this.tboxProjName.Name = "tboxProjName";
			this.tboxProjName.Size = new System.Drawing.Size(360, 20);
			this.tboxProjName.TabIndex = 54;
			this.tboxProjName.Text = "";
			this.tboxProjName.TextChanged += new System.EventHandler(this.tboxProjName_TextChanged);
			// 
			// comboProjDepartment
			// 
			this.comboProjDepartment.Items.AddRange(new object[] {
																	 "<Add A Project Department>"});
			this.comboProjDepartment.Location = new System.Drawing.Point(195, 273);
			this.comboProjDepartment.Name = "comboProjDepartment";
			this.comboProjDepartment.Size = new System.Drawing.Size(168, 21);
			this.comboProjDepartment.TabIndex = 58;
			this.comboProjDepartment.SelectedIndexChanged += new System.EventHandler(this.comboProjDepartment_SelectedIndexChanged);
			// 
			// comboProjOwner
			// 
			this.comboProjOwner.Items.AddRange(new object[] {
																"<Add A Project Owner>"});
			this.comboProjOwner.Location = new System.Drawing.Point(387, 273);
			this.comboProjOwner.Name = "comboProjOwner";
			this.comboProjOwner.Size = new System.Drawing.Size(168, 21);
			this.comboProjOwner.TabIndex = 59;
			this.comboProjOwner.SelectedIndexChanged += new System.EventHandler(this.comboProjOwner_SelectedIndexChanged);
			// 
			// comboProjManager
			// 
			this.comboProjManager.Items.AddRange(new object[] {
																  "<Add A Project Manager Name>"});
			this.comboProjManager.Location = new System.Drawing.Point(195, 222);
			this.comboProjManager.Name = "comboProjManager";
			this.comboProjManager.Size = new System.Drawing.Size(360, 21);
			this.comboProjManager.TabIndex = 57;
			this.comboProjManager.SelectedIndexChanged += new System.EventHandler(this.comboProjManager_SelectedIndexChanged);
			// 
			// comboProjType
			// 
			this.comboProjType.Items.AddRange(new object[] {
															   "<Add A Project Type>"});
			this.comboProjType.Location = new System.Drawing.Point(195, 78);
			this.comboProjType.Name = "comboProjType";
			this.comboProjType.Size = new System.Drawing.Size(360, 21);
			this.comboProjType.TabIndex = 53;
			this.comboProjType.SelectedIndexChanged += new System.EventHandler(this.comboProjType_SelectedIndexChanged);
			// 
			// comboCountry
			// 
			this.comboCountry.Items.AddRange(new object[] {
															  "USA",
															  "Afghanistan",
															  "Albania",
															  "Algeria",
															  "American Samoa",
															  "Andorra",
															  "Angola",
															  "Anguilla",
															  "Antarctica",
															  "Antigua and Barbuda",
															  "Argentina",
															  "Armenia",
															  "Aruba",
															  "Australia",
															  "Austria",
															  "Azebaijan",
															  "Bahamas",
															  "Bahrain",
															  "Bangladesh",
															  "Barbados",
															  "Belarus",
															  "Belgium",
															  "Belize",
															  "Benin",
															  "Bermuda",
															  "Bhutan",
															  "Bolivia",
															  "Bosnia & Herzegovina",
															  "Botswana",
															  "Bouvet Island",
															  "Brazil",
															  "British Indian Ocean ",
															  "Brunei Darussalam",
															  "Bulgaria",
															  "Burkina Faso",
															  "Burundi",
															  "Cambodia",
															  "Cameroon",
															  "Canada",
															  "Cape Verde",
															  "Cayman Islands",
															  "Central African Republic",
															  "Chad",
															  "Chile",
															  "China",
															  "Christmas Island",
															  "Cocos (Keeling) Islands",
															  "Colombia",
															  "Comoros",
															  "Congo",
															  "Cook Islands",
															  "Costa Rica",
															  "Cote D'Ivoire",
															  "Croatia",
															  "Cuba",
															  "Cyprus",
															  "Czech Republic",
															  "Denmark",
															  "Djibouti",
															  "Dominica",
															  "Dominican Republic",
															  "East Timor",
															  "Ecuador",
															  "Egypt",
															  "El Salvador",
															  "Equatorial Guinea",
															  "Eritrea",
															  "Estonia",
															  "Ethiopia",
															  "Falkland Islands",
															  "Faroe Islands",
															  "Fiji",
															  "Finland",
															  "France",
															  "France-Metropolitan",
															  "French Guiana",
															  "French Polynesia",
															  "French Southern Territories",
															  "Gabon",
															  "Gambia",
															  "Georgia",
															  "Germany",
															  "Ghana",
															  "Gibraltar",
															  "Greece",
															  "Greenland",
															  "Grenada",
															  "Guadeloupe",
															  "Guam",
															  "Guatemala",
															  "Guinea",
															  "Guinea-Bissau",
															  "Guyana",
															  "Haiti",
															  "Eard Island & McDonald Islands",
															  "Honduras",
															  "Hong Kong",
															  "Hungary",
															  "Iceland",
															  "India",
															  "Indonesia",
															  "Iran",
															  "Iraq",
															  "Ireland",
															  "Israel",
															  "Italy",
															  "Jamaica",
															  "Japan",
															  "Jordan",
															  "Kazakhstan",
															  "Kenya",
															  "Kiribati",
															  "S Korea",
															  "N Korea",
															  "Kuwait",
															  "Kyrgyzstan",
															  "Lao People's Democratic Republic",
															  "Latvia",
															  "Lebanon",
															  "Lesotho",
															  "Liberia",
															  "Libya",
															  "Liechtenstein",
															  "Lithuania",
															  "Luxembourg",
															  "Macau",
															  "Macedonia",
															  "Madagascar",
															  "Malawi",
															  "Malaysia",
															  "Maldives",
															  "Mali",
															  "Malta",
															  "Marshall Islands",
															  "Martinique",
															  "Mauritania",
															  "Mauritius",
															  "Mayotte",
															  "Mexico",
															  "Micronesia",
															  "Moldova",
															  "Monaco",
															  "Mongolia",
															  "Montserrat",
															  "Morocco",
															  "Mozambique",
															  "Myanmar",
															  "Namibia",
															  "Nauru",
															  "Nepal",
															  "Netherlands",
															  "Netherlands Antilles",
															  "New Caledonia",
															  "New Zeeland",
															  "Nicaragua",
															  "Niger",
															  "Nigeria",
															  "Niue",
															  "Norfolk Island",
															  "Northern Marianna Islands",
															  "Norway",
															  "Oman",
															  "Pakistan",
															  "Palau",
															  "Panama",
															  "Papua New Guinea",
															  "Paraguay",
															  "Peru",
															  "Philippines",
															  "Pitcairn",
															  "Poland",
															  "Portugal",
															  "Puerto Rico",
															  "Qatar",
															  "Reunion",
															  "Romania",
															  "Russia",
															  "Rwanda",
															  "Saint Kitts and Nevis",
															  "Saint Lucia",
															  "Saint Vincent and the Grenadines",
															  "Samoa",
															  "San Marino",
															  "Sao Tome and Principe",
															  "Saudi Arabia",
															  "Senegal",
															  "Serbia",
															  "Seychelles",
															  "Sierra Leone",
															  "Singapore",
															  "Slovakia",
															  "Slovenia",
															  "Solomon Islands",
															  "Somalia",
															  "South Africa",
															  "Spain",
															  "Sri Lanka",
															  "Saint Helena",
															  "Saint Pierre and Miquelon",
															  "Sudan",
															  "Suriname",
															  "Svalbard and Jan Mayen Islands",
															  "Swaziland",
															  "Sweden",
															  "Switzerland",
															  "Syria",
															  "Taiwan",
															  "Tajikistan",
															  "Tanzania",
															  "Thailand",
															  "Togo",
															  "Tokelau",
															  "Tonga",
															  "Trinidad and Tobago",
															  "Tunisia",
															  "Turkey",
															  "Turkmenistan",
															  "Turks and Caicos Islands",
															  "Tuvalu",
															  "Uganda",
															  "Ukraine",
															  "United Arab Emirates",
															  "United Kingdom",
															  "United States Minor Outlying Islands",
															  "Uruguay",
															  "Uzbekistan",
															  "Vanuatu",
															  "Vatican City State (Holy See)",
															  "Venezuela",
															  "Viet Nam",
															  "Virgin Islands (British)",
															  "Virgin Islands (US)",
															  "Wallis and Futuna Islands",
															  "Western Sahara",
															  "Yemen",
															  "Yugoslavia",
															  "Zaire",
															  "Zambia",
															  "Zimbabwe"});
			this.comboCountry.Location = new System.Drawing.Point(195, 33);
			this.comboCountry.Name = "comboCountry";
			this.comboCountry.Size = new System.Drawing.Size(183, 21);
			this.comboCountry.TabIndex = 51;
			this.comboCountry.SelectedIndexChanged += new System.EventHandler(this.comboCountry_SelectedIndexChanged);
			// 
			// label26
			// 
			this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label26.ForeColor = System.Drawing.Color.Red;
			this.label26.Location = new System.Drawing.Point(264, 57);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(12, 18);
			this.label26.TabIndex = 50;
			this.label26.Text = "*";
			// 
			// label20
			// 
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label20.ForeColor = System.Drawing.Color.Red;
			this.label20.Location = new System.Drawing.Point(312, 201);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(12, 18);
			this.label20.TabIndex = 49;
			this.label20.Text = "*";
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(198, 204);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(120, 18);
			this.label21.TabIndex = 48;
			this.label21.Text = "Project Manager Name";
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(387, 156);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(84, 18);
			this.label17.TabIndex = 47;
			this.label17.Text = "Company Code";
			// 
			// tboxCompCode
			// 
			this.tboxCompCode.BackColor = System.Drawing.Color.GhostWhite;
			this.tboxCompCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tboxCompCode.Location = new System.Drawing.Point(387, 174);
			this.tboxCompCode.Name = "tboxCompCode";
			this.tboxCompCode.Size = new System.Drawing.Size(168, 20);
			this.tboxCompCode.TabIndex = 56;
			this.tboxCompCode.Text = "";
			// 
			// label16
			// 
			this.label16.ForeColor = System.Drawing.Color.Red;
			this.label16.Location = new System.Drawing.Point(498, 300);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(60, 18);
			this.label16.TabIndex = 46;
			this.label16.Text = "= Required";
			// 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label15.ForeColor = System.Drawing.Color.Red;
			this.label15.Location = new System.Drawing.Point(483, 300);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(12, 18);
			this.label15.TabIndex = 45;
			this.label15.Text = "*";
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label13.ForeColor = System.Drawing.Color.Red;
			this.label13.Location = new System.Drawing.Point(306, 102);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(12, 18);
			this.label13.TabIndex = 44;
			this.label13.Text = "*";
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label12.ForeColor = System.Drawing.Color.Red;
			this.label12.Location = new System.Drawing.Point(435, 9);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(12, 18);
			this.label12.TabIndex = 43;
			this.label12.Text = "*";
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11.ForeColor = System.Drawing.Color.Red;
			this.label11.Location = new System.Drawing.Point(237, 12);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(12, 18);
			this.label11.TabIndex = 42;
			this.label11.Text = "*";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(387, 255);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(120, 18);
			this.label10.TabIndex = 41;
			this.label10.Text = "Project Owner";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(198, 255);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(108, 18);
			this.label9.TabIndex = 40;
			this.label9.Text = "Project Department";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(198, 105);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(111, 18);
			this.label7.TabIndex = 39;
			this.label7.Text = "Official Project Name";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(198, 156);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 18);
			this.label1.TabIndex = 38;
			this.label1.Text = "Project Code";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(198, 60);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(69, 18);
			this.label8.TabIndex = 37;
			this.label8.Text = "Project Type";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(387, 12);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(54, 18);
			this.label14.TabIndex = 36;
			this.label14.Text = "Company";
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(198, 15);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(45, 18);
			this.label18.TabIndex = 34;
			this.label18.Text = "Country";
			// 
			// tboxProjCode
			// 
			this.tboxProjCode.BackColor = System.Drawing.Color.GhostWhite;
			this.tboxProjCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tboxProjCode.Location = new System.Drawing.Point(195, 174);
			this.tboxProjCode.Name = "tboxProjCode";
			this.tboxProjCode.Size = new System.Drawing.Size(168, 20);
			this.tboxProjCode.TabIndex = 55;
			this.tboxProjCode.Text = "";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(64)));
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.label6);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(176, 321);
			this.panel2.TabIndex = 2;
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.label6.Location = new System.Drawing.Point(40, 128);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(88, 40);
			this.label6.TabIndex = 2;
			this.label6.Text = "JalroTo";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.butLocal);
			this.tabPage2.Controls.Add(this.listView1);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(568, 305);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "tabPage2";
			// 
			// butLocal
			// 
			this.butLocal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butLocal.Location = new System.Drawing.Point(240, 296);
			this.butLocal.Name = "butLocal";
			this.butLocal.Size = new System.Drawing.Size(96, 23);
			this.butLocal.TabIndex = 25;
			this.butLocal.Text = "Advanced";
			this.butLocal.Click += new System.EventHandler(this.butLocal_Click);
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.columnHeader1,
																						this.columnHeader2,
																						this.columnHeader3,
																						this.columnHeader4});
			this.listView1.GridLines = true;
			this.listView1.Location = new System.Drawing.Point(16, 24);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(536, 264);
			this.listView1.TabIndex = 23;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Method Name";
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Description";
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "PMO Loc.";
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "url";
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.comboAuthor);
			this.tabPage4.Controls.Add(this.butHLogo);
			this.tabPage4.Controls.Add(this.label4);
			this.tabPage4.Controls.Add(this.label28);
			this.tabPage4.Controls.Add(this.tboxFax);
			this.tabPage4.Controls.Add(this.tboxAutPhone);
			this.tabPage4.Controls.Add(this.label29);
			this.tabPage4.Controls.Add(this.label30);
			this.tabPage4.Controls.Add(this.tboxDepartment);
			this.tabPage4.Controls.Add(this.tboxAutEmail);
			this.tabPage4.Controls.Add(this.label31);
			this.tabPage4.Controls.Add(this.label32);
			this.tabPage4.Controls.Add(this.tboxAuthComp);
			this.tabPage4.Controls.Add(this.tboxAuthor);
			this.tabPage4.Controls.Add(this.butFLogo);
			this.tabPage4.Controls.Add(this.comboAuthComp);
			this.tabPage4.Controls.Add(this.comboAutEmail);
			this.tabPage4.Controls.Add(this.comboDepartment);
			this.tabPage4.Controls.Add(this.comboAutPhone);
			this.tabPage4.Controls.Add(this.comboFax);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(568, 305);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "tabPage3";
			// 
			// comboAuthor
			// 
			this.comboAuthor.Location = new System.Drawing.Point(16, 88);
			this.comboAuthor.Name = "comboAuthor";
			this.comboAuthor.Size = new System.Drawing.Size(256, 21);
			this.comboAuthor.TabIndex = 77;
			this.comboAuthor.SelectedIndexChanged += new System.EventHandler(this.comboAuthor_SelectedIndexChanged);
			// 
			// butHLogo
			// 
			this.butHLogo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butHLogo.Image = ((System.Drawing.Image)(resources.GetObject("butHLogo.Image")));
			this.butHLogo.Location = new System.Drawing.Point(152, 256);
			this.butHLogo.Name = "butHLogo";
			this.butHLogo.Size = new System.Drawing.Size(120, 23);
			this.butHLogo.TabIndex = 76;
			this.butHLogo.Text = "Add Header Logo";
			this.butHLogo.Click += new System.EventHandler(this.butHLogo_Click);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(296, 168);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 16);
			this.label4.TabIndex = 73;
			this.label4.Text = "Author Fax";
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(16, 168);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(102, 16);
			this.label28.TabIndex = 72;
			this.label28.Text = "Author Phone";
			// 
			// tboxFax
			// 
			this.tboxFax.BackColor = System.Drawing.Color.GhostWhite;
			this.tboxFax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tboxFax.Location = new System.Drawing.Point(296, 216);
			this.tboxFax.Name = "tboxFax";
			this.tboxFax.Size = new System.Drawing.Size(256, 20);
			this.tboxFax.TabIndex = 71;
			this.tboxFax.Text = "";
			this.tboxFax.Visible = false;
			// 
			// tboxAutPhone
			// 
			this.tboxAutPhone.BackColor = System.Drawing.Color.GhostWhite;
			this.tboxAutPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tboxAutPhone.Location = new System.Drawing.Point(16, 216);
			this.tboxAutPhone.Name = "tboxAutPhone";
			this.tboxAutPhone.Size = new System.Drawing.Size(256, 20);
			this.tboxAutPhone.TabIndex = 70;
			this.tboxAutPhone.Text = "";
			this.tboxAutPhone.Visible = false;
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(296, 117);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(144, 18);
			this.label29.TabIndex = 69;
			this.label29.Text = "Author Department";
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(16, 117);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(87, 18);
			this.label30.TabIndex = 68;
			this.label30.Text = "Author eMail";
			// 
			// tboxDepartment
			// 
			this.tboxDepartment.BackColor = System.Drawing.Color.GhostWhite;
			this.tboxDepartment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tboxDepartment.Location = new System.Drawing.Point(296, 32);
			this.tboxDepartment.Name = "tboxDepartment";
			this.tboxDepartment.Size = new System.Drawing.Size(256, 20);
			this.tboxDepartment.TabIndex = 67;
			this.tboxDepartment.Text = "";
			this.tboxDepartment.Visible = false;
			// 
			// tboxAutEmail
			// 
			this.tboxAutEmail.BackColor = System.Drawing.Color.GhostWhite;
			this.tboxAutEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tboxAutEmail.Location = new System.Drawing.Point(16, 32);
			this.tboxAutEmail.Name = "tboxAutEmail";
			this.tboxAutEmail.Size = new System.Drawing.Size(256, 20);
			this.tboxAutEmail.TabIndex = 66;
			this.tboxAutEmail.Text = "";
			this.tboxAutEmail.Visible = false;
			// 
			// label31
			// 
			this.label31.Location = new System.Drawing.Point(296, 64);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(90, 18);
			this.label31.TabIndex = 65;
			this.label31.Text = "Author Company";
			// 
			// label32
			// 
			this.label32.Location = new System.Drawing.Point(16, 64);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(102, 18);
			this.label32.TabIndex = 64;
			this.label32.Text = "Document Author";
			// 
			// tboxAuthComp
			// 
			this.tboxAuthComp.BackColor = System.Drawing.Color.GhostWhite;
			this.tboxAuthComp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tboxAuthComp.Location = new System.Drawing.Point(296, 8);
			this.tboxAuthComp.Name = "tboxAuthComp";
			this.tboxAuthComp.Size = new System.Drawing.Size(256, 20);
			this.tboxAuthComp.TabIndex = 63;
			this.tboxAuthComp.Text = "";
			this.tboxAuthComp.Visible = false;
			// 
			// tboxAuthor
			// 
			this.tboxAuthor.BackColor = System.Drawing.Color.GhostWhite;
			this.tboxAuthor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tboxAuthor.Location = new System.Drawing.Point(16, 8);
			this.tboxAuthor.Name = "tboxAuthor";
			this.tboxAuthor.Size = new System.Drawing.Size(256, 20);
			this.tboxAuthor.TabIndex = 62;
			this.tboxAuthor.Text = "";
			this.tboxAuthor.Visible = false;
			// 
			// butFLogo
			// 
			this.butFLogo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butFLogo.Image = ((System.Drawing.Image)(resources.GetObject("butFLogo.Image")));
			this.butFLogo.Location = new System.Drawing.Point(296, 256);
			this.butFLogo.Name = "butFLogo";
			this.butFLogo.Size = new System.Drawing.Size(120, 23);
			this.butFLogo.TabIndex = 76;
			this.butFLogo.Text = "Add Footer Logo";
			this.butFLogo.Click += new System.EventHandler(this.butFLogo_Click);
			// 
			// comboAuthComp
			// 
			this.comboAuthComp.Location = new System.Drawing.Point(296, 88);
			this.comboAuthComp.Name = "comboAuthComp";
			this.comboAuthComp.Size = new System.Drawing.Size(256, 21);
			this.comboAuthComp.TabIndex = 77;
			this.comboAuthComp.SelectedIndexChanged += new System.EventHandler(this.comboAuthComp_SelectedIndexChanged);
			// 
			// comboAutEmail
			// 
			this.comboAutEmail.Location = new System.Drawing.Point(16, 136);
			this.comboAutEmail.Name = "comboAutEmail";
			this.comboAutEmail.Size = new System.Drawing.Size(256, 21);
			this.comboAutEmail.TabIndex = 77;
			this.comboAutEmail.SelectedIndexChanged += new System.EventHandler(this.comboAutEmail_SelectedIndexChanged);
			// 
			// comboDepartment
			// 
			this.comboDepartment.Location = new System.Drawing.Point(296, 136);
			this.comboDepartment.Name = "comboDepartment";
			this.comboDepartment.Size = new System.Drawing.Size(256, 21);
			this.comboDepartment.TabIndex = 77;
			this.comboDepartment.SelectedIndexChanged += new System.EventHandler(this.comboDepartment_SelectedIndexChanged);
			// 
			// comboAutPhone
			// 
			this.comboAutPhone.Location = new System.Drawing.Point(16, 184);
			this.comboAutPhone.Name = "comboAutPhone";
			this.comboAutPhone.Size = new System.Drawing.Size(256, 21);
			this.comboAutPhone.TabIndex = 77;
			this.comboAutPhone.SelectedIndexChanged += new System.EventHandler(this.comboAutPhone_SelectedIndexChanged);
			// 
			// comboFax
			// 
			this.comboFax.Location = new System.Drawing.Point(296, 184);
			this.comboFax.Name = "comboFax";
			this.comboFax.Size = new System.Drawing.Size(256, 21);
			this.comboFax.TabIndex = 77;
			this.comboFax.SelectedIndexChanged += new System.EventHandler(this.comboFax_SelectedIndexChanged);
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.linkLabel1);
			this.tabPage5.Controls.Add(this.label5);
			this.tabPage5.Controls.Add(this.label33);
			this.tabPage5.Controls.Add(this.panel1);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(568, 305);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "tabPage4";
			// 
			// linkLabel1
			// 
			this.linkLabel1.Location = new System.Drawing.Point(360, 150);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(150, 18);
			this.linkLabel1.TabIndex = 5;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "http://www.support.example";
			this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(224, 152);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(136, 18);
			this.label5.TabIndex = 4;
			this.label5.Text = "For additional support visit ";
			// 
			// label33
			// 
			this.label33.Location = new System.Drawing.Point(224, 104);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(282, 42);
			this.label33.TabIndex = 2;
			this.label33.Text = "You have finished setting up your project within JalroTo. Please, press Finis" +
				"h to start managing your project.";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(64)));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.label34);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(176, 305);
			this.panel1.TabIndex = 3;
			// 
			// label34
			// 
			this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label34.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.label34.Location = new System.Drawing.Point(48, 136);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(88, 40);
			this.label34.TabIndex = 2;
			this.label34.Text = "JalroTo";
			this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// SetupNewProj
			// 
			this.AcceptButton = this.NextButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(576, 445);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "SetupNewProj";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.SetupNewProj_Closing);
			this.Load += new System.EventHandler(this.SetupNewProj_Load);
			this.WizardPages.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.panel1.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Adds rows of name, description, "Local" and an empty url to listView1 from
		/// Form1.methodFiles. Callers clear the list first. With bAll true every file gets a row.
		/// With bAll false the loop stops after the first name matching defMeth, so the list ends
		/// with zero or one row.
		/// </summary>
		private void Populate_ListView_LocalMethods(bool bAll)
		{
			//** local methodology from the Methodologies sub-directory **
			Regex re = new Regex(@"_xmlMethod\.xml", RegexOptions.IgnoreCase);
			// defMeth is used as a regex pattern. With bAll false, only the first method whose
			// name matches it is listed.
			Regex re1 = new Regex(defMeth, RegexOptions.IgnoreCase);

			foreach (String methFile in Form1.methodFiles)
			{
				// Splitting on both separators leaves the bare file name as the last element,
				// whichever slash the stored path uses.
				String[] mfl = methFile.Split('\\', '/');
				// The file name without "_xmlMethod.xml" is the method name, so
				// "...\Basic_PMI_Rev1_xmlMethod.xml" lists as "Basic_PMI_Rev1".
				String methName = re.Replace(mfl[mfl.Length - 1], String.Empty);
				if (re1.Match(methName).Success || bAll)
				{
					//Read the method description
					String meth_desc = "";
					// The description comes from the sibling file ending in "_Desc.xml". A missing
					// or unreadable one leaves it empty.
					String file_method_desc = re.Replace(methFile, "_Desc.xml"); 
					XmlDocument doc_meth_desc = new XmlDocument();
					try
					{
						doc_meth_desc.Load(file_method_desc);
						meth_desc = doc_meth_desc.DocumentElement.InnerText;
					}
					catch 
					{		
					}
					
					// Subitems follow the column order of name, description, location and url.
					// CreateProj reads the location from SubItems[2].
					ListViewItem tempItem = listView1.Items.Add(methName);
					tempItem.SubItems.Add(meth_desc);
					// CreateProj looks up any item not marked "Global" in Form1.methodFiles.
					tempItem.SubItems.Add("Local");
					tempItem.SubItems.Add("");
					
					if (!bAll) { break; }
				}
			}
		}

		/// <summary>
		/// Runs once before the first page shows. It sets the titles and column widths, lists only
		/// the default method, and fills both sets of combos from the lookup files.
		/// </summary>
		private void SetupNewProj_Load(object sender, System.EventArgs e)
		{
			// With opt_newproj nonzero the Advanced button is hidden, so only the default method
			// can be chosen.
			if (Form1.opt_newproj != 0) { 
				this.butLocal.Enabled = false; 
				this.butLocal.Visible = false;
			}
			this.PageTitle.Text = "Enter project data";
			this.Text = "Setup a New Project";
			int width = listView1.Width;
			// At the designed width of 536 this gives 238, 240 and 53. The url column is hidden
			// with width 0.
			this.listView1.Columns[0].Width = width/2 - 30;
			this.listView1.Columns[1].Width = width/2 - 28;
			this.listView1.Columns[2].Width = 53;
			this.listView1.Columns[3].Width = 0;
			listView1.Items.Clear();
			Populate_ListView_LocalMethods(false);//false to show the default method only
			// FillCombos1 clears and resets the page-one combos. FillAuth1 then fills the author
			// combos and creates authInfo.xml when it is missing.
			FillCombos1(Country);
			InitializeCompany();
			FillAuth1();
		}

		private void InitializeCompany() {}

		/// <summary>
		/// Runs after the wizard has moved on to index 1. Checks stop at the first problem, show a
		/// message and call BackButton. Country, company, name, type and manager are required;
		/// department and owner are not.
		/// </summary>
		private void Validate_Page_1(object sender, System.EventArgs e)
		{
			// Country, company, type and project name become folder names in SetupNewProj_Closing,
			// so characters from this list are rejected, and so is a name of dots and spaces alone
			// (".." would name the folder above).
			char[] charPath = {'*', ':', '?', '<', '>', '/', '\\', '|', '\"', '&', ','}; 
			//Error checking for invalid characters in the Country Name
			if(Country == "") { 
				MessageBox.Show("You must enter a country name", "Warning! Country Name", 
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.BackButton.PerformClick();
				return; 
			}
			if( Company == "") { 
				MessageBox.Show("You must enter a company name", "Warning! Company Name", 
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.BackButton.PerformClick();
				return; 
			}
			if(ProjName == "") { 
				MessageBox.Show("You must enter an official project name", "Warning! Project name", 
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.BackButton.PerformClick();
				return; 
			}
			if(ProjType == "") { 
				MessageBox.Show("You must enter a project type", "Warning! Project type", 
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.BackButton.PerformClick();
				return; 
			}
			if(ProjManager == "") { 
				MessageBox.Show("You must enter a project manager name", "Warning! Proj. Manager Name", 
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.BackButton.PerformClick();
				return; 
			}
			// A name made only of dots and spaces gives 0, so its first character is reported.
			// Otherwise IndexOfAny gives -1 for a clean name. "A/B" gives 1 and reports '/', and
			// "..." gives 0 and reports '.'.
			int count = this.Country.Trim('.', ' ') == "" ? 0 : this.Country.IndexOfAny(charPath);
			if(count >= 0)
			{
				string s = this.Country.Substring(count, 1);
				MessageBox.Show("Country Name contains the invalid character " + s, "Warning! Project folders", 
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				bWild = true;
				this.BackButton.PerformClick();
				return;
			}				
			count = this.Company.Trim('.', ' ') == "" ? 0 : this.Company.IndexOfAny(charPath);
			if(count >= 0)
			{
				string s = this.Company.Substring(count, 1);
				MessageBox.Show("Company Name contains the invalid character " + s, "Warning! Project folders", 
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				bWild = true;
				this.BackButton.PerformClick();
				return;
			}				
			count = this.ProjType.Trim('.', ' ') == "" ? 0 : this.ProjType.IndexOfAny(charPath);
			if(count >= 0)
			{
				string s = this.ProjType.Substring(count, 1);
				MessageBox.Show("Project Type contains the invalid character " + s, "Warning! Project folders", 
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				bWild = true;
				this.BackButton.PerformClick();
				return;
			}				
			count = this.ProjName.Trim('.', ' ') == "" ? 0 : this.ProjName.IndexOfAny(charPath);
			if(count >= 0)
			{
				string s = this.ProjName.Substring(count, 1);
				MessageBox.Show("Project Name contains the invalid character " + s, "Warning! Project folders", 
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				bWild = true;
				this.BackButton.PerformClick();
				return;
			}

			this.PageTitle.Text = "Select the default methodology, then click \"Next\".";

			// Codes are derived only when empty, so codes the user typed survive.
			if (this.tboxProjCode.Text == "") this.tboxProjCode.Text = Abbrev(this.ProjName);
			if (this.tboxCompCode.Text == "") this.tboxCompCode.Text = Abbrev(this.Company);
			// These snapshots, not the live controls, name the folders and codes in
			// SetupNewProj_Closing.
			this.compCode 		= this.CompCode;
			this.projCode 		= this.ProjCode;
			this.projName 		= this.ProjName;
			this.projDept 		= this.ProjDepartment;
			this.projOwner 		= this.ProjOwner;
			this.projManagerName 	= this.ProjManager;
			this.scountry 		= this.Country;
			this.scomp 		= this.Company;
			this.stype 		= this.ProjType;
		}

		private void Validate_Page_2(object sender, System.EventArgs e)
		{
			this.PageTitle.Text = "Enter data used consistently across project documentation";
			// Logo choices count only when made on the author page after this reset. Coming back
			// to that page from the finish page clears them again.
			this.bHLogo = false;
			this.bFLogo = false;
		}

		private void Validate_Page_3(object sender, System.EventArgs e)
		{
			// Checks the hidden copy filled by comboAutEmail_SelectedIndexChanged, not the combo
			// text. An empty address passes.
			if (tboxAutEmail.Text != "" && !IsValidEmail(tboxAutEmail.Text))
			{
				MessageBox.Show("Invalid Author eMail Address Format!\r\n Please, retry!");
				this.BackButton.PerformClick();
				return;
			}
			this.PageTitle.Text = "Finish.";
		}

		private void NextButton_Click(object sender, System.EventArgs e)
		{
			// The index tested is one past the page being checked. When it reads 1, the user has
			// just left the project-data page (index 0), so a failed check steps back with
			// BackButton.
			if (this.WizardPages.SelectedIndex == 1)
				Validate_Page_1(sender, e);
			else if (this.WizardPages.SelectedIndex == 2)
				Validate_Page_2(sender, e);
			else if (this.WizardPages.SelectedIndex == 3)
				Validate_Page_3(sender, e);

		}

		private void BackButton_Click(object sender, System.EventArgs e)
		{
			// As in NextButton_Click, the index names the page being returned to. Returning to
			// page 0 or 1 deletes projDirectory with everything in it.
			if (this.WizardPages.SelectedIndex == 0)
			{
				this.PageTitle.Text = "Enter project data";
				// After an ordinary return to page 0 the codes are only filled in when empty, so
				// codes the user edited are kept.
				if (!bWild)
				{
					if (this.tboxProjCode.Text == "") this.tboxProjCode.Text = Abbrev(this.ProjName);
					if (this.tboxCompCode.Text == "") this.tboxCompCode.Text = Abbrev(this.Company);
				}
				else
				{
					// Codes derived from rejected names are cleared. Editing the project name or
					// company derives them again.
					this.tboxProjCode.Text = "";
					this.tboxCompCode.Text = "";
					this.bWild = false;
				}
				// projDirectory is set only by a Finish attempt, so this removes the folder that
				// attempt created.
				if (Directory.Exists(projDirectory)) Directory.Delete(projDirectory, true);
			}
			if (this.WizardPages.SelectedIndex == 1)
			{
				this.PageTitle.Text = "Use the default methodology or press \"Advanced\" to get other methodologies.\r\nThen click the method name to select the methodology best suited for your project press";
				if (Directory.Exists(projDirectory)) Directory.Delete(projDirectory, true);
			}
			if (this.WizardPages.SelectedIndex == 2)
			{
				this.PageTitle.Text = "Enter data used consistently across project documentation";
				this.bHLogo = false;
				this.bFLogo = false;				
			}
		}


		private void SetupNewProj_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only a close made while the focused control's text contains "Finish" builds the
			// project. Cancelling or any other close returns here and writes nothing.
			if (this.ActiveControl.Text.IndexOf("Finish") < 0) return;
			
			// Built from the page-1 snapshots. For example, root C:\Root, USA, CompA, Build and
			// Site give methDir C:\Root\USA\CompA\Build and projDirectory
			// C:\Root\USA\CompA\Build\Site.
			this.methDir = projRoot + @"\" + this.scountry + @"\" + this.scomp + @"\" + this.stype;
			this.projDirectory = this.methDir + @"\" + this.projName;
			// An existing project is not the wizard's to overwrite, nor to delete on Back or Cancel.
			if (Directory.Exists(this.projDirectory))
			{
				this.projDirectory = null;
				MessageBox.Show("This project already exists! Enter another project name.");
				this.DialogResult = DialogResult.None;
				return;
			}
			
			// When CreateProj fails, it has already stepped back two pages and shown the error
			// before returning false.
			if ( this.CreateProj() == true )
			{
				String codefil = this.projDirectory + @"\CodeFile.xml";	
				XmlDocument xdocCode = new XmlDocument();
				// The codes are escaped, so a code such as "R&D" is kept as typed.
				xdocCode.LoadXml("<?xml version='1.0' encoding='utf-8' ?>" +
									"<codes>" +
									"<comp>" + System.Security.SecurityElement.Escape(this.compCode) + "</comp>" +
									"<proj>" + System.Security.SecurityElement.Escape(this.projCode) + "</proj>" + 
									"</codes>");
				xdocCode.Save(codefil);
			}
			else
			{
				this.DialogResult = DialogResult.None;
				return;
			}


			// Logos are written only after CreateProj, because images.xml lives in projDirectory.
			if (bHLogo)	CreateHLogo();
			if (bFLogo)	CreateFLogo();

			// The author and project values below are read live from the controls, not from the
			// page-one copies. Only the folder names and the two codes come from those copies.
			String artdatafil = this.projDirectory + @"\artdata.xml";
			ArtData artd = ArtData.LoadFromXML(artdatafil);
			
			artd.AuthorDepartment	=	this.AuthorDepartment;	
			artd.AuthorCompany	=	this.AuthorCompany;	
			artd.AuthorName		=	this.AuthorName;
			artd.AuthorEmail	=	this.AuthorEmail;
			artd.AuthorPhone	= 	this.AuthorPhone;
			artd.AuthorFax		=	this.AuthorFax;
			artd.ProjectType	=	this.ProjType;
			artd.ProjectOwner	=	this.ProjOwner;
			artd.ProjectDepartment	=	this.ProjDepartment;
			artd.ProjectManagerName	=	this.ProjManager;
			artd.ProjectCompany	=	this.Company;
			artd.ProjectCountry	=	this.Country;
			ArtData.Save(artd, artdatafil);
		}

		/// <summary>
		/// Takes the first letter of up to three words, skipping of, at, in, out, and, or, to and
		/// on, so the result is at most three upper-case letters. "Department of Public Works"
		/// gives "DPW". The single word "Project" gives "P" plus its 2nd and 3rd letters, "PRO".
		/// "New Site" gives "NS" plus the 2nd letter of the second word, "NSI". "Road to Rome"
		/// gives "RR" and then takes the 2nd letter of "to", "RRO".
		/// </summary>
		internal static String Abbrev(String name)   // more meaningfull code abbreviation
		{
			String retVal = "";
			// A name of spaces alone trims and splits to nothing and also returns an empty code.
			if (name == "") return retVal;
			name = name.Trim();
			String[] strParse = name.Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries);
			if (strParse.Length > 0)
			{
				foreach(String s in strParse) 
				{
					if (s.ToLower() != "of" && s.ToLower() != "at" && s.ToLower() != "in"
						&& s.ToLower() != "out" && s.ToLower() != "and" && s.ToLower() != "or" 
						&& s.ToLower() != "to" && s.ToLower() != "on")
					{
						retVal += s.Substring(0, 1).ToUpper();
						// Stops after three letters, so later words are ignored: "Big Old Red
						// Barn" gives "BOR".
						if (retVal.Length > 2) break;
					}
				}
				// The padding letters come from strParse[0], even when that first word was a
				// skipped small word. For "of Mice", "M" is padded with the 2nd letter of "of",
				// giving "MF".
				if (retVal.Length == 1)
				{
					if (strParse[0].Length > 2) 
						retVal += (strParse[0].Substring(1,1).ToUpper() + strParse[0].Substring(2,1).ToUpper());
					else if (strParse[0].Length > 1) retVal += strParse[0].Substring(1,1).ToUpper();
				}
				else if (retVal.Length == 2)
				{
					// When the second word has only one letter, the out-of-range error is
					// swallowed and the code stays at two letters.
					try
					{retVal += strParse[1].Substring(1,1).ToUpper();}
					catch {};
				}
			}
			return retVal;
		}


		/// <summary>
		/// An entry's own text, its first text child: the projInfo.xml company
		/// &lt;company&gt;Acme&lt;dept&gt;Sales&lt;/dept&gt;&lt;/company&gt; is "Acme", where its
		/// InnerText is "AcmeSales". Options matches the entries by it too.
		/// </summary>
		internal static String OwnText(XmlNode node)
		{
			// A node whose first child is an element, or that has no children, gives an empty
			// string, so such a node never matches a non-empty value.
			return node.FirstChild is XmlText ? node.FirstChild.Value : "";
		}

		/// <summary>
		/// Returns true after writing the method copies and the index file. On any exception it
		/// steps back, shows the message and returns false, so the caller never receives the
		/// exception.
		/// </summary>
		private bool CreateProj()
		{
			try
			{
				if(listView1.Items.Count <= 0) 
					throw new Exception("You must search for a method!\r\nPress Search For A Method button,\r\nthen click a method name,and press Next.");
				// Throws when nothing is selected. The catch below reports this like any other
				// failure.
				int index = this.listView1.SelectedIndices[0];
				XmlDocument xdocMethod = new XmlDocument();
				String meth_file = "";
				bool bMethodFileFound = false;
				// The selected row's name plus the suffix is both the search key and the file name
				// of the saved copies.
				String meth_file_file = this.listView1.Items[index].Text + "_xmlMethod.xml"; 

				// A row marked "Global" skips the search and leaves bMethodFileFound false, so it
				// ends in the "Wrong method!" error below.
				if (listView1.Items[index].SubItems[2].Text != "Global")
				{
					foreach(String method in Form1.methodFiles) 
					{ 
						// Takes the first path that contains "<name>_xmlMethod.xml", ignoring
						// case.
						if(method.ToLower().IndexOf(meth_file_file.ToLower()) >= 0)// true if contained in the list
						{
							meth_file = method;
							break;
						}
					}			
					// Assigns, then tests: the flag is true only when the found path exists.
					if (bMethodFileFound = File.Exists(meth_file))
						xdocMethod.Load(meth_file);
				}
				if (!bMethodFileFound)
					throw new Exception("Wrong method! Select another.");

				// CreateDirectory builds every missing level, so country and company folders
				// appear the first time they are used.
				if(!Directory.Exists(this.methDir))//create the method dir, if not exist
					Directory.CreateDirectory(this.methDir);

				// The method file is written twice, once in methDir and once in the project
				// folder, re-serialized through XmlDocument.
				String destFile = this.methDir + @"\" + meth_file_file;
				xdocMethod.Save(destFile);	//copy the method file to destination

				// The same path SetupNewProj_Closing stored in projDirectory, so CodeFile.xml,
				// images.xml and artdata.xml are written next to this method copy.
				String projFullDir = this.methDir + @"\" + this.projName;
				if(!Directory.Exists(projFullDir))	//create the proj dir, if not exist
					Directory.CreateDirectory(projFullDir);
				String repdestFile = projFullDir + @"\" + meth_file_file;
				xdocMethod.Save(repdestFile);	//copy the method file to destination

				// "Basic_PMI_Rev1_xmlMethod.xml" gives the index file
				// "Basic_PMI_Rev1_artifXML.xml".
				String meth_name = meth_file_file.Replace("_xmlMethod.xml","");
				String artifDest = projFullDir + @"\" + meth_name + "_artifXML.xml";
				MakeIndexXml(xdocMethod, artifDest);
			}
			catch (Exception e) {
				// Two steps back from the finish page land on index 1, where BackButton_Click
				// deletes projDirectory. methDir and the method copy saved there are left in
				// place.
				this.BackButton.PerformClick();
				this.BackButton.PerformClick();

				MessageBox.Show(e.Message);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Builds the artifact index in memory and saves it to afil, replacing any file already
		/// there.
		/// </summary>
		private void MakeIndexXml(XmlDocument dc, String afil)
		{
			// Every element named "name", anywhere in the method, yields one <props> entry
			// "artifact,sub", for example "Charter,Initiation".
			XmlNodeList nodelist = dc.GetElementsByTagName("name");
			XmlDocument tmpdc = new XmlDocument();
			tmpdc.LoadXml("<?xml version='1.0' encoding='utf-8' ?><artifacts></artifacts>");			
			XmlNode rootNode = tmpdc.DocumentElement;
			
			foreach(XmlNode node in nodelist)
			{
				String artName = node.InnerText;
				// Relies on a fixed shape: the second sibling after <name> holds a first child
				// whose last child carries the sub name. Any other shape throws, and CreateProj
				// fails the Finish.
				XmlNode tmpnode = node.NextSibling.NextSibling;
				XmlNode tmpnnode = tmpnode.FirstChild.LastChild;
				String subName = tmpnnode.InnerText;
				String props = artName + "," + subName;
				XmlNode tmpsubNode	= tmpdc.CreateNode(XmlNodeType.Element, "props", "");
				tmpsubNode.InnerText	= props;
				rootNode.AppendChild(tmpsubNode);
			}	
			tmpdc.Save(afil);
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Specify that the link was visited.
			string gotSite = linkLabel1.Text;
			linkLabel1.LinkArea = new LinkArea(0, gotSite.Length);

			// Navigate to a URL. Process.Start returns null when no new process was started; the
			// wizard does not wait for the browser. With no program to open it, say where to go.
			try
			{
				System.Diagnostics.Process prs = System.Diagnostics.Process.Start(gotSite);
				if (prs != null) prs.Dispose();
			}
			catch
			{
				MessageBox.Show(this, "No program is set to open web pages.\r\nOpen it in a browser:\r\n" + gotSite);
			}
		}

		/// <summary>
		/// Replaces the single default row with every method file. Clearing the list drops the
		/// current selection, so a row must be clicked again before Finish.
		/// </summary>
		private void butLocal_Click(object sender, System.EventArgs e)
		{
			this.listView1.Items.Clear();
			Populate_ListView_LocalMethods(true);//true for all methods
		}



		private void DownloadMeth(string surl)
		{
		}

		private void butHLogo_Click(object sender, System.EventArgs e)
		{
			// Displays an OpenFileDialog so the user can select an image.
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			// RestoreDirectory puts the process working directory back after the dialog, so the
			// next dialog opens from the same current directory.
			openFileDialog1.InitialDirectory = Directory.GetCurrentDirectory();
			openFileDialog1.Filter = "Bitmap, GIF, or JPEG Files (*.bmp;*.gif;*.jpg)|*.bmp;*.gif;*.jpg|All Image Files|*.tif;*.tiff;*.jfx;*.bmp;*.gif;*.jpg;*.jpe;*.jpeg;*.pcx;*.dcx;*.xif;*.wif;*.png;*.ico";
			openFileDialog1.FilterIndex = 1 ;
			openFileDialog1.RestoreDirectory = true ;

			// Show the Dialog.
			// If the user clicked OK in the dialog,
			// accept the image if it is small enough.
			if(openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				fileImgHead = openFileDialog1.FileName;
				FileInfo fl = new FileInfo(this.fileImgHead);
				// Only files smaller than imgLen (50000 bytes) are accepted. Just the path is
				// kept, and it is written at Finish.
				if (fl.Length < this.imgLen)
					this.bHLogo = true;
				else
				{
					this.fileImgHead = "";
					MessageBox.Show("The image is too large! Select another.");
				}
			}
			openFileDialog1.Dispose();
		}

		private void CreateHLogo()
		{
			if (bHLogo)
			{
				// Head is the first child and Foot the last. A missing or unreadable images.xml is
				// replaced by a fresh skeleton. CreateFLogo later loads this same file, keeping
				// Head.
				String imgFile = this.projDirectory + @"\images.xml";
				XmlDocument xdoc = new XmlDocument();
				try {  xdoc.Load(imgFile); }
				catch { 
					xdoc.LoadXml("<?xml version='1.0' encoding='utf-8' ?>" +
								"<Images>" +
								"<Head></Head>" +
								"<Foot></Foot>" +
								"</Images>"); 					
				}
				// Stores the path of the picked image, not its bytes, so the project refers to the
				// image where it lies.
				xdoc.DocumentElement.FirstChild.InnerText = this.fileImgHead;
				xdoc.Save(imgFile);
			}
		}

		private void butFLogo_Click(object sender, System.EventArgs e)
		{
			// Displays an OpenFileDialog so the user can select an image.
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.InitialDirectory = Directory.GetCurrentDirectory();
			openFileDialog1.Filter = "Bitmap, GIF, or JPEG Files (*.bmp;*.gif;*.jpg)|*.bmp;*.gif;*.jpg|All Image Files|*.tif;*.tiff;*.jfx;*.bmp;*.gif;*.jpg;*.jpe;*.jpeg;*.pcx;*.dcx;*.xif;*.wif;*.png;*.ico";
			openFileDialog1.FilterIndex = 1 ;
			openFileDialog1.RestoreDirectory = true ;

			// Show the Dialog.
			// If the user clicked OK in the dialog,
			// accept the image if it is small enough.
			if(openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				fileImgFoot = openFileDialog1.FileName;
				FileInfo fl = new FileInfo(fileImgFoot);
				if (fl.Length < this.imgLen)
					this.bFLogo = true;
				else
				{
					fileImgFoot = "";
					MessageBox.Show("The image is too large! Select another.");
				}
			}
			openFileDialog1.Dispose();
		}

		/// <summary>
		/// Mirrors CreateHLogo but writes the footer path into the last child. Run after
		/// CreateHLogo, it loads the file that call just saved, so both paths are kept.
		/// </summary>
		private void CreateFLogo()
		{
			if (bFLogo)
			{
				String imgFile = this.projDirectory + @"\images.xml";
				XmlDocument xdoc = new XmlDocument();
				try {  xdoc.Load(imgFile); }
				catch { 
					xdoc.LoadXml("<?xml version='1.0' encoding='utf-8' ?>" +
						"<Images>" +
						"<Head></Head>" +
						"<Foot></Foot>" +
						"</Images>"); 					
				}
				xdoc.DocumentElement.LastChild.InnerText = this.fileImgFoot;
				xdoc.Save(imgFile);
			}
		}

		private void CancelBtn_Click(object sender, System.EventArgs e)
		{
			// projDirectory is set only when Finish is pressed. Before that, or when Finish found the
			// project already there, it is null, and Directory.Exists returns false.
			if (Directory.Exists(projDirectory)) Directory.Delete(projDirectory, true);
		}

		private bool IsValidEmail(string strIn)
		{
			// Return true if strIn is in valid e-mail format.
			return Regex.IsMatch(strIn, @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
		}

		private void tboxCompany_TextChanged(object sender, System.EventArgs e)
		{
			this.tboxCompCode.Text = Abbrev(this.Company);
		}
		private void tboxProjName_TextChanged(object sender, System.EventArgs e)
		{
			// Rewrites the project code on every change, replacing any code typed before the name.
			this.tboxProjCode.Text = Abbrev(this.tboxProjName.Text);
		}

		private bool SelectedIndexChangedHandler(ComboBox combo, string title, string text, string tagName)
		{
			// Only the last item, the "<Add ...>" entry that FillCombos1 and FillCombos2 keep at
			// the end, opens the add dialog.
			if (combo.SelectedIndex != combo.Items.Count - 1) return false;
			AddEntryDialog dialog = new AddEntryDialog(title, text);
			DialogResult result = dialog.ShowDialog(this);
			if (result == DialogResult.OK && dialog.Value != String.Empty)
			{
				// AddXML returns false for a duplicate. The combo then stays on the add entry, and
				// the property reads empty.
				if (AddXML(dialog.Value, tagName))
				{
					// The new value goes in front of the add entry and is selected: [A, B, <Add>]
					// becomes [A, B, New, <Add>] with index 2 selected. That selection raises this
					// handler again, which returns at the first check.
					combo.Items.Insert(combo.Items.Count - 1, dialog.Value);
					combo.SelectedIndex = -1; combo.SelectedIndex = combo.Items.Count - 2;
				}
			}
			else combo.SelectedIndex = 0;	
			dialog.Dispose();
			// Reports whether the dialog was confirmed, even when the value was empty or already
			// stored.
			return result == DialogResult.OK;
		}
		private void comboCountry_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The country is stored before the combos are refilled, so companies, types and
			// managers added later have a country node to attach to.
			AddXML(this.Country, "country");
			// FillCombos1 also resets the department and owner prompts but leaves their items.
			// Those are rebuilt only when a company is chosen and FillCombos2 runs.
			FillCombos1(this.Country);

		}
		private void comboCompany_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SelectedIndexChangedHandler(comboCompany, "New Company", "Enter New Company", "company");
			// Department and owner lists depend on the chosen company and are refilled each time.
			FillCombos2(this.Country, this.Company);
		}		

		/// <summary>
		/// Any change to the company text, typed or picked, rewrites the company code. Prompt text
		/// reads as empty through Company and gives an empty code.
		/// </summary>
		private void comboCompany_TextChanged(object sender, System.EventArgs e)
		{
			this.tboxCompCode.Text = Abbrev(this.Company);
		}

		private void comboProjType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SelectedIndexChangedHandler(comboProjType, "New Project Type", "Enter New Project Type", "type");
		}

		private void comboProjManager_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SelectedIndexChangedHandler(comboProjManager, "New Project Manager", "Enter New Project Manager", "manager");
		}

		private void comboProjDepartment_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Dept and owner entries hang under a company node in projInfo.xml, so a company must
			// be chosen first.
			if (Company == String.Empty) 
				MessageBox.Show("Please select a company first!");
			else
			{
			SelectedIndexChangedHandler(comboProjDepartment, "New Project Department", "Enter New Project Department", "dept");
			}
		}
		private void comboProjOwner_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (Company == String.Empty) 
				MessageBox.Show("Please select a company first!");
			else
			{
			SelectedIndexChangedHandler(comboProjOwner, "New Project Owner", "Enter New Project Owner", "owner");
			}
		}

		/// <summary>
		/// Loads projInfo.xml, or starts an empty projinfo root when the file is missing. It
		/// returns false without saving when the value already exists for that tag. Otherwise it
		/// appends the value under the matching parent and rewrites the file.
		/// </summary>
		bool AddXML(String val, String tag)
		{
			String file = projRoot + @"\" + projInfo;
			XmlDocument xdoc = new XmlDocument();
			if (!File.Exists(file))
				xdoc.LoadXml("<?xml version='1.0' encoding='utf-8' ?>" +
					"<projinfo>" +
					"</projinfo>");
			else
				xdoc.Load(file);
			XmlNode root = xdoc.DocumentElement;
			
			// projInfo.xml nests company, type and manager under country, and dept and owner under
			// company.
			if (tag =="country") 
			{
				foreach(XmlNode node in root)
				{
					// A country exists when its own text is val; its InnerText would also hold its
					// children's text.
					if (OwnText(node) == val) // exists
						return false;
				}
				root.AppendChild(xdoc.CreateElement("country")).InnerText = val;
			}
			else if(tag == "company" || tag == "type" || tag == "manager")
               {
				foreach(XmlNode node1 in root)
				{
					foreach(XmlNode node2 in node1)
					{
						if (node2.Name == tag && OwnText(node2) == val) // exists
							return false;
					}
					// The entry goes under the country whose own text is the current Country. A
					// duplicate under any country stops the add with false.
					if (OwnText(node1) == this.Country)
					{
						// Setting InnerText on the new element escapes the text, so a value such
						// as "R&D" is stored and read back unchanged.
						node1.AppendChild(xdoc.CreateElement(tag)).InnerText = val;
						break;
					}
				}
			}
	          else if(tag=="dept" || tag=="owner")
	          {
				// Example: with <country>USA<company>Acme<dept>Sales</dept></company></country>
				// and Company "Acme", adding dept "Ops" appends <dept>Ops</dept> inside Acme.
				// Adding "Sales" returns false.
				foreach(XmlNode node1 in root)
				{
					bool bFound = false;
					foreach(XmlNode node2 in node1)
					{
						foreach(XmlNode node3 in node2)
						{
							if (node3.Name == tag && OwnText(node3) == val) // exists
								return false;
						}
						// Dept and owner go under the first company, in any country, whose own
						// text is the current Company.
						if (OwnText(node2) == this.Company)
						{
							node2.AppendChild(xdoc.CreateElement(tag)).InnerText = val;
							bFound = true;
							break;
						}
					}
					if (bFound) break;
				}

			}
			xdoc.Save(file);
			return true;
		}

		/// <summary>
		/// Rebuilds the company, type and manager lists for one country from projInfo.xml. Each
		/// list ends with its add entry, whether or not the file or the country exists.
		/// </summary>
		void FillCombos1(String country)
		{
			XmlDocument xdoc = new XmlDocument();
			String file = projRoot + @"\" + projInfo;
			comboCompany.Items.Clear();
			comboProjType.Items.Clear();
			comboProjManager.Items.Clear();
			// The prompts are set after Items is cleared, so they show in the edit part. They hold
			// '<', so the properties read empty until a real choice is made.
			comboCompany.Text = "<Select A Company>";
			comboProjType.Text = "<Select A Project Type>";
			comboProjManager.Text = "<Select A Project Manager>";
			comboProjDepartment.Text = "<Select A Project Department>";
			comboProjOwner.Text = "<Select A Project Owner>";

			if (File.Exists(file))
			{
				xdoc.Load(file);
				XmlNode root = xdoc.DocumentElement;

				foreach(XmlNode node1 in root)
				{
					// Takes the country whose own text is the name, as AddXML matches it.
					if (OwnText(node1) == country)
					{
						foreach(XmlNode node2 in node1)
						{	
							if (node2.Name == "company")
							{
								// A company takes its own text: its InnerText would run on into its
								// dept and owner children, its InnerXml has "&amp;" for "&".
								comboCompany.Items.Add(OwnText(node2));
							}
						
							// Type and manager entries have no children, so their InnerText is
							// their own text.
							if (node2.Name == "type")			comboProjType.Items.Add(node2.InnerText);
							if (node2.Name == "manager")	comboProjManager.Items.Add(node2.InnerText);
						}
						break;				
					}
				}
				// The add entries go last because SelectedIndexChangedHandler relies on that
				// position.
				comboCompany.Items.Add("<Add A Company>");
				comboProjType.Items.Add("<Add A Project Type>");
				comboProjManager.Items.Add("<Add A Project Manager Name>");
			}
			else 
			{
				comboCompany.Items.Add("<Add A Company>");
				comboProjType.Items.Add("<Add A Project Type>");
				comboProjManager.Items.Add("<Add A Project Manager Name>");
			}
		}

		/// <summary>
		/// FillCombos1 one level down: the first company of the given country whose own text
		/// matches supplies the dept and owner lists, each again ending with its add entry.
		/// </summary>
		void FillCombos2(String country, String company)
		{		
			XmlDocument xdoc = new XmlDocument();
			String file = projRoot + @"\" + projInfo;
			comboProjDepartment.Items.Clear();
			comboProjOwner.Items.Clear();
			comboProjDepartment.Text = "<Select A Project Department>";
			comboProjOwner.Text = "<Select A Project Owner>";

			if (File.Exists(file))
			{
				xdoc.Load(file);
				XmlNode root = xdoc.DocumentElement;

				foreach(XmlNode node1 in root)
				{
			
					if (OwnText(node1) == country)
					{
						foreach(XmlNode node2 in node1)
						{	
							if (node2.Name == "company" && OwnText(node2) == company)
							{
								foreach(XmlNode node3 in node2)
								{
									if (node3.Name == "dept") comboProjDepartment.Items.Add(node3.InnerText);
									if (node3.Name == "owner") comboProjOwner.Items.Add(node3.InnerText);
								}
								break;
							}
						}
						break;				
					}
				}

				comboProjDepartment.Items.Add("<Add A Project Department>");
				comboProjOwner.Items.Add("<Add A Project Owner>");
			}
			else 
			{
				comboProjDepartment.Items.Add("<Add A Project Department>");
				comboProjOwner.Items.Add("<Add A Project Owner>");
			}
		}

		/// <summary>
		/// Author lists are not scoped by country or company, so every stored entry of each kind is
		/// listed. Each combo ends with its add entry, which the selection handlers recognise by
		/// its '&lt;'.
		/// </summary>
		private void FillAuth1()
		{
			XmlDocument xdoc = new XmlDocument();
			String file = projRoot + @"\" + authInfo;

			comboAuthor.Items.Clear();
			comboAuthComp.Items.Clear();
			comboAutEmail.Items.Clear();
			comboDepartment.Items.Clear();
			comboAutPhone.Items.Clear();
			comboFax.Items.Clear();

			comboAuthor.Text = "<Select An Author>";
			comboAuthComp.Text = "<Select An Author Company>";
			comboAutEmail.Text = "<Select An Author Email>";
			comboDepartment.Text = "<Select An Author Department>";
			comboAutPhone.Text = "<Select An Author Phone>";
			comboFax.Text = "<Select An Author Fax>";

			if (File.Exists(file))
			{
				xdoc.Load(file);
				XmlNode root= xdoc.DocumentElement;
				foreach(XmlNode node  in root)
				{
					// authInfo.xml is flat: each auth, comp, email, dept, phone and fax entry is a
					// direct child of the root.
					if (node.Name == "auth")
					comboAuthor.Items.Add(node.InnerText);
					if (node.Name == "comp")
						comboAuthComp.Items.Add(node.InnerText);
					if (node.Name == "email")
						comboAutEmail.Items.Add(node.InnerText);
					if (node.Name == "dept")
						comboDepartment.Items.Add(node.InnerText);
					if (node.Name == "phone")
						comboAutPhone.Items.Add(node.InnerText);
					if (node.Name == "fax")
						comboFax.Items.Add(node.InnerText);
				}
				comboAuthor.Items.Add("<Add An Author>");
				comboAuthComp.Items.Add("<Add An Author Company>");
				comboAutEmail.Items.Add("<Add An Author Email>");
				comboDepartment.Items.Add("<Add An Author Department>");
				comboAutPhone.Items.Add("<Add An Author Phone>");
				comboFax.Items.Add("<Add An Author Fax>");

			}
			else // if no file
			{
				// A missing file is created empty here so that AddAuthXML later finds and extends
				// it.
				xdoc.LoadXml("<?xml version='1.0' encoding='utf-8' ?>" +
					"<authinfo>" +
					"</authinfo>");
				xdoc.Save(file);
				comboAuthor.Items.Add("<Add An Author>");
				comboAuthComp.Items.Add("<Add An Author Company>");
				comboAutEmail.Items.Add("<Add An Author Email>");
				comboDepartment.Items.Add("<Add An Author Department>");
				comboAutPhone.Items.Add("<Add An Author Phone>");
				comboFax.Items.Add("<Add An Author Fax>");
			}
		}

		/// <summary>
		/// Returns false for a duplicate and otherwise appends the entry and saves. The
		/// missing-file branch builds the document as a string, so the value is escaped there to
		/// keep the XML parseable.
		/// </summary>
		private bool AddAuthXML(String val, String tag)
		{
			XmlDocument xdoc = new XmlDocument();		
			XmlElement element;
			XmlNode attNode;
			String file = projRoot + @"\" + authInfo;

			if (File.Exists(file))
			{
				xdoc.Load(file);
				XmlNode	root = xdoc.DocumentElement;
				foreach(XmlNode node in root)
				{
					// A duplicate is an entry of the same tag with the same text.
					if (node.Name == tag && node.InnerText == val) // exists
						return false;
				}
				element = xdoc.CreateElement(tag);
				attNode = root.AppendChild(element);
				attNode.InnerText	 = val;
			}
			else xdoc.LoadXml("<?xml version='1.0' encoding='utf-8' ?>" +
				"<authinfo>" +
				"<"+tag+">"+System.Security.SecurityElement.Escape(val)+"</"+tag+">" + 
				"</authinfo>");
			xdoc.Save(file);
			return true;
		}

		/// <summary>
		/// This handler only ever enables Next, and nothing in this class disables it.
		/// </summary>
		private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.NextButton.Enabled = true;
		}

		#region combos selected item changed
		private void comboAuthor_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Text without '<' is a real choice. It is copied into the hidden text box that keeps
			// the last accepted value.
			if (comboAuthor.Text.IndexOf("<") < 0)
			{
				tboxAuthor.Text = this.comboAuthor.Text;
				return;
			}
			// On cancel the combo goes back to the value kept in tboxAuthor.
			AddEntryDialog frm = new AddEntryDialog("New Author", "Enter Author Name");
			if(frm.ShowDialog(this) ==DialogResult.OK)
			{
				String str = frm.Value;
				// A duplicate leaves the combo on the add entry, so AuthorName reads empty until
				// another pick.
				if (AddAuthXML(str, "auth"))
				{
					// With [X, Y, <Add>] the count is 3: the new entry is inserted and selected at
					// index 2, and the add entry moves to 3.
					int index = this.comboAuthor.Items.Count;
					this.comboAuthor.Items.Insert(index - 1, str);
					// Setting -1 first forces a change event. The nested call sees text without
					// '<' and copies it into tboxAuthor.
					this.comboAuthor.SelectedIndex = -1; this.comboAuthor.SelectedIndex = index - 1;
				}
			}
			else
				this.comboAuthor.Text = this.tboxAuthor.Text;
			frm.Dispose();
		}

		/// <summary>
		/// Same pattern as comboAuthor_SelectedIndexChanged, storing "comp" entries and keeping the
		/// last real pick in tboxAuthComp.
		/// </summary>
		private void comboAuthComp_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (comboAuthComp.Text.IndexOf("<") < 0)
			{
				tboxAuthComp.Text = this.comboAuthComp.Text;
				return;
			}
			AddEntryDialog frm = new AddEntryDialog("New Author Company", "Enter Author Company");
			if(frm.ShowDialog(this) == DialogResult.OK)
			{
				String str = frm.Value;
				if (AddAuthXML(str, "comp"))
				{
					int index = this.comboAuthComp.Items.Count;
					this.comboAuthComp.Items.Insert(index - 1, str);
					this.comboAuthComp.SelectedIndex = -1; this.comboAuthComp.SelectedIndex = index - 1;
				}
			}
			else
				this.comboAuthComp.Text = tboxAuthComp.Text;
			frm.Dispose();
		}

		/// <summary>
		/// The copy kept in tboxAutEmail is what Validate_Page_3 checks. A value added here is
		/// saved to authInfo.xml before any format check.
		/// </summary>
		private void comboAutEmail_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (comboAutEmail.Text.IndexOf("<") < 0)
			{
				tboxAutEmail.Text = this.comboAutEmail.Text;
				return;
			}
			AddEntryDialog frm = new AddEntryDialog("New Author Email", "Enter Author Email");
			if(frm.ShowDialog(this) == DialogResult.OK)
			{
				String str = frm.Value;
				if (AddAuthXML(str, "email"))
				{
					int index = this.comboAutEmail.Items.Count;
					this.comboAutEmail.Items.Insert(index - 1, str);
					this.comboAutEmail.SelectedIndex = -1; this.comboAutEmail.SelectedIndex = index - 1;
				}
			}
			else
				this.comboAutEmail.Text = this.tboxAutEmail.Text;
			frm.Dispose();
		}

		private void comboDepartment_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (comboDepartment.Text.IndexOf("<") < 0)
			{
				tboxDepartment.Text = this.comboDepartment.Text;
				return;
			}
			AddEntryDialog frm = new AddEntryDialog("New Author Department", "Enter Author Department");
			if(frm.ShowDialog(this) == DialogResult.OK)
			{
				String str = frm.Value;
				if (AddAuthXML(str, "dept"))
				{
					int index = this.comboDepartment.Items.Count;
					this.comboDepartment.Items.Insert(index - 1, str);
					this.comboDepartment.SelectedIndex = -1; this.comboDepartment.SelectedIndex = index - 1;
				}
			}
			else
				this.comboDepartment.Text = this.tboxDepartment.Text;
			frm.Dispose();
		}

		/// <summary>
		/// Same pattern as the author handler for "phone" entries, with tboxAutPhone as the kept
		/// value.
		/// </summary>
		private void comboAutPhone_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (comboAutPhone.Text.IndexOf("<") < 0)
			{
				tboxAutPhone.Text = this.comboAutPhone.Text;
				return;
			}
			AddEntryDialog frm = new AddEntryDialog("New Author AutPhone", "Enter Author AutPhone");
			if(frm.ShowDialog(this) == DialogResult.OK)
			{
				String str = frm.Value;
				if (AddAuthXML(str, "phone"))
				{
					int index = this.comboAutPhone.Items.Count;
					this.comboAutPhone.Items.Insert(index - 1, str);
					this.comboAutPhone.SelectedIndex = -1; this.comboAutPhone.SelectedIndex = index - 1;
				}
			}
			else
				this.comboAutPhone.Text = this.tboxAutPhone.Text;
			frm.Dispose();
		}

		/// <summary>
		/// Same pattern for "fax" entries, with tboxFax as the kept value restored on cancel.
		/// </summary>
		private void comboFax_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (comboFax.Text.IndexOf("<") < 0)
			{
				tboxFax.Text = this.comboFax.Text;
				return;
			}
			AddEntryDialog frm = new AddEntryDialog("New Author Fax", "Enter Author Fax");
			if(frm.ShowDialog(this) == DialogResult.OK)
			{
				String str = frm.Value;
				if (AddAuthXML(str, "fax"))
				{
					int index = this.comboFax.Items.Count;
					this.comboFax.Items.Insert(index - 1, str);
					this.comboFax.SelectedIndex = -1; this.comboFax.SelectedIndex = index - 1;
				}
			}
			else
				this.comboFax.Text = this.tboxFax.Text;
			frm.Dispose();
		}
		#endregion //**combos selected item changed
	}
}
