/*
 * Runs an options dialog that edits three XML files in the project root folder: project info
 * (countries holding companies, types and managers, with departments and owners under companies),
 * options (zoom and polling interval) and author info (flat lists of author fields). Options_Load
 * gathers company and type names from the project tree, reads or creates the options file, fills
 * the project combos through FillCombos1 and then FillCombos2, and fills the author combos through
 * FillAuth1. Project info changes go through EditXML and HandleCmd into the shared in-memory
 * document doc, which only the OK button writes. Author, zoom and polling changes are saved to
 * disk as soon as they are made. Each editable combo ends with a "<...>" placeholder item that
 * opens an add dialog when chosen, and the oldind fields keep the last selected index for the Edit
 * buttons and the Leave handlers.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using NETXP.Controls;
using NETXP.Forms;
using System.Xml;
using System.IO;

namespace PMO_GUI
{
	/// <summary>
	/// Summary description for Options.
	/// </summary>
	public class Options : System.Windows.Forms.Form
	{
		/// <summary>
		/// Folder that holds the three XML files. The constructor sets it, and every file path is
		/// built by joining it to a file name with a backslash.
		/// </summary>
		string projRoot;
		/// <summary>
		/// File names relative to projRoot. They become full paths in Options_Load and FillAuth1.
		/// </summary>
		string projInfo = "projInfo.xml";
		string opts = "options.xml";
		string authInfo = "authInfo.xml";
		/// <summary>
		/// Full path of the project info file. It stays null until Options_Load builds it, so the
		/// handlers that use it only work after the form has loaded.
		/// </summary>
		string prinfFile;
		string optFile;
		/// <summary>
		/// Project info document shared by FillCombos1, FillCombos2, EditXML, HandleCmd and
		/// butOK_Click. Only a FillCombos1 call with bnew true creates it, and that call happens
		/// only in Options_Load.
		/// </summary>
		XmlDocument doc;
		/// <summary>
		/// Options document. The zoom and polling handlers reload it from optFile before each
		/// change and save it straight after.
		/// </summary>
		XmlDocument docopt;
		/// <summary>
		/// One-shot flag that a company rename sets so the next company selection change does not
		/// refill departments and owners.
		/// </summary>
		bool bEdit;
		/// <summary>
		/// Each of these indexes is -1 until its combo has had a selection. At -1 the Leave handler
		/// shows the placeholder text instead of an item.
		/// </summary>
		int oldindComp = -1;
		int oldindType = -1;
		int oldindManager = -1;
		int oldindDept = -1;
		int oldindOwner = -1;
		/// <summary>
		/// Unlike the other indexes it has no -1 start value, and the country combo has no
		/// placeholder item.
		/// </summary>
		int oldindCountry;
		/// <summary>
		/// Project tree nodes. They are read once in Options_Load to build projCompanies and
		/// projTypes.
		/// </summary>
		TreeNodeCollection trNodes;
		/// <summary>
		/// Names found in the project tree. butEditComp_Click and butEditType_Click only test
		/// whether a name is present, so duplicates do no harm.
		/// </summary>
		ArrayList projCompanies;
		ArrayList projTypes;
		public System.Windows.Forms.Button butOK;
		public System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPref;
		private System.Windows.Forms.ComboBox comboCompany;
		private System.Windows.Forms.ComboBox comboProjDepartment;
		private System.Windows.Forms.ComboBox comboProjOwner;
		private System.Windows.Forms.ComboBox comboProjManager;
		private System.Windows.Forms.ComboBox comboProjType;
		private System.Windows.Forms.ComboBox comboCountry;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TabPage tabScreen;
		public System.Windows.Forms.ComboBox comboZoom;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button butEditComp;
		private System.Windows.Forms.Button butEditManager;
		private System.Windows.Forms.Button butEditType;
		private System.Windows.Forms.Button butEditDept;
		private System.Windows.Forms.Button butEditOwner;
		private System.Windows.Forms.TabPage tabAuth;
		private System.Windows.Forms.ComboBox comboAuthor;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.ComboBox comboAuthComp;
		private System.Windows.Forms.ComboBox comboAutEmail;
		private System.Windows.Forms.ComboBox comboDepartment;
		private System.Windows.Forms.ComboBox comboAutPhone;
		private System.Windows.Forms.ComboBox comboFax;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button butDelAuth;
		private System.Windows.Forms.Button butDelComp;
		private System.Windows.Forms.Button butDelDept;
		private System.Windows.Forms.Button butDelEmail;
		private System.Windows.Forms.Button butDelPhone;
		private System.Windows.Forms.Button butDelFax;
        public System.Windows.Forms.TabPage tabPollingTime;
        public System.Windows.Forms.ComboBox cmbPolling;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Hidden text box (Visible is false) that Options_Load fills with the polling value it
        /// reads from the options file.
        /// </summary>
        public System.Windows.Forms.TextBox tbPoll;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// tvn is the project tree whose company and type names are locked against editing; proot
		/// is the folder holding the three XML files.
		/// </summary>
		public Options(TreeNodeCollection tvn, string proot)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The constructor only stores its arguments. Files are read and paths are built later,
			// in Options_Load.
			projRoot = proot;
			trNodes = tvn;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true for an explicit Dispose call and false when the finalizer calls
			// it, when the managed components must not be touched.
			if( disposing )
			{
				if(components != null)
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Options));
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPref = new System.Windows.Forms.TabPage();
			this.butEditComp = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.comboCompany = new System.Windows.Forms.ComboBox();
			this.comboProjDepartment = new System.Windows.Forms.ComboBox();
			this.comboProjOwner = new System.Windows.Forms.ComboBox();
			this.comboProjManager = new System.Windows.Forms.ComboBox();
			this.comboProjType = new System.Windows.Forms.ComboBox();
			this.comboCountry = new System.Windows.Forms.ComboBox();
			this.butEditManager = new System.Windows.Forms.Button();
			this.butEditType = new System.Windows.Forms.Button();
			this.butEditDept = new System.Windows.Forms.Button();
			this.butEditOwner = new System.Windows.Forms.Button();
			this.tabScreen = new System.Windows.Forms.TabPage();
			this.label3 = new System.Windows.Forms.Label();
			this.comboZoom = new System.Windows.Forms.ComboBox();
			this.tabAuth = new System.Windows.Forms.TabPage();
			this.butDelAuth = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.comboAuthor = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.comboAuthComp = new System.Windows.Forms.ComboBox();
			this.comboAutEmail = new System.Windows.Forms.ComboBox();
			this.comboDepartment = new System.Windows.Forms.ComboBox();
			this.comboAutPhone = new System.Windows.Forms.ComboBox();
			this.comboFax = new System.Windows.Forms.ComboBox();
			this.butDelComp = new System.Windows.Forms.Button();
			this.butDelDept = new System.Windows.Forms.Button();
			this.butDelEmail = new System.Windows.Forms.Button();
			this.butDelPhone = new System.Windows.Forms.Button();
			this.butDelFax = new System.Windows.Forms.Button();
            this.tabPollingTime = new System.Windows.Forms.TabPage();
            this.tbPoll = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbPolling = new System.Windows.Forms.ComboBox();
			this.tabControl1.SuspendLayout();
			this.tabPref.SuspendLayout();
			this.tabScreen.SuspendLayout();
			this.tabAuth.SuspendLayout();
            this.tabPollingTime.SuspendLayout();
			this.SuspendLayout();
			// 
			// butOK
			// 
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butOK.Location = new System.Drawing.Point(291, 345);
			this.butOK.Name = "butOK";
			this.butOK.Size = new System.Drawing.Size(64, 24);
			this.butOK.TabIndex = 0;
			this.butOK.Text = "OK";
			this.butOK.Click += new System.EventHandler(this.butOK_Click);
			// 
			// butCancel
			// 
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butCancel.Location = new System.Drawing.Point(381, 345);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(64, 24);
			this.butCancel.TabIndex = 0;
			this.butCancel.Text = "Cancel";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPref);
			this.tabControl1.Controls.Add(this.tabScreen);
			this.tabControl1.Controls.Add(this.tabAuth);
            this.tabControl1.Controls.Add(this.tabPollingTime);
			this.tabControl1.Location = new System.Drawing.Point(9, 9);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(435, 327);
			this.tabControl1.TabIndex = 1;
			// 
			// tabPref
			// 
			this.tabPref.Controls.Add(this.butEditComp);
			this.tabPref.Controls.Add(this.groupBox1);
			this.tabPref.Controls.Add(this.label2);
			this.tabPref.Controls.Add(this.label1);
			this.tabPref.Controls.Add(this.label9);
			this.tabPref.Controls.Add(this.label8);
			this.tabPref.Controls.Add(this.label21);
			this.tabPref.Controls.Add(this.label14);
			this.tabPref.Controls.Add(this.label18);
			this.tabPref.Controls.Add(this.comboCompany);
			this.tabPref.Controls.Add(this.comboProjDepartment);
			this.tabPref.Controls.Add(this.comboProjOwner);
			this.tabPref.Controls.Add(this.comboProjManager);
			this.tabPref.Controls.Add(this.comboProjType);
			this.tabPref.Controls.Add(this.comboCountry);
			this.tabPref.Controls.Add(this.butEditManager);
			this.tabPref.Controls.Add(this.butEditType);
			this.tabPref.Controls.Add(this.butEditDept);
			this.tabPref.Controls.Add(this.butEditOwner);
			this.tabPref.Location = new System.Drawing.Point(4, 22);
			this.tabPref.Name = "tabPref";
			this.tabPref.Size = new System.Drawing.Size(427, 301);
			this.tabPref.TabIndex = 0;
			this.tabPref.Text = "Preferences";
			// 
			// butEditComp
			// 
			this.butEditComp.BackColor = System.Drawing.Color.GhostWhite;
			this.butEditComp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butEditComp.Location = new System.Drawing.Point(384, 88);
			this.butEditComp.Name = "butEditComp";
			this.butEditComp.Size = new System.Drawing.Size(36, 21);
			this.butEditComp.TabIndex = 74;
			this.butEditComp.Text = "Edit";
			this.butEditComp.Click += new System.EventHandler(this.butEditComp_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(0, 32);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(428, 4);
			this.groupBox1.TabIndex = 73;
			this.groupBox1.TabStop = false;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.SystemColors.Window;
			this.label2.Dock = System.Windows.Forms.DockStyle.Top;
			this.label2.Location = new System.Drawing.Point(0, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(427, 32);
			this.label2.TabIndex = 72;
			this.label2.Text = "Edit, Add or Delete the following items containing general project information. ";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 260);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.TabIndex = 71;
			this.label1.Text = "Project Owner:";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(12, 216);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(108, 16);
			this.label9.TabIndex = 70;
			this.label9.Text = "Project Department:";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(12, 172);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(76, 16);
			this.label8.TabIndex = 69;
			this.label8.Text = "Project Type:";
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(12, 128);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(100, 16);
			this.label21.TabIndex = 68;
			this.label21.Text = "Project Manager:";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(12, 88);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(58, 16);
			this.label14.TabIndex = 67;
			this.label14.Text = "Company:";
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(12, 48);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(52, 16);
			this.label18.TabIndex = 66;
			this.label18.Text = "Country:";
			// 
			// comboCompany
			// 
			this.comboCompany.Items.AddRange(new object[] {
																											"<Add A Company>"});
			this.comboCompany.Location = new System.Drawing.Point(120, 88);
			this.comboCompany.Name = "comboCompany";
			this.comboCompany.Size = new System.Drawing.Size(260, 21);
			this.comboCompany.TabIndex = 61;
			this.comboCompany.SelectedIndexChanged += new System.EventHandler(this.comboCompany_SelectedIndexChanged);
			this.comboCompany.Leave += new System.EventHandler(this.comboCompany_Leave);
			// 
			// comboProjDepartment
			// 
			this.comboProjDepartment.Items.AddRange(new object[] {
																														 "<Add A Project Department>"});
			this.comboProjDepartment.Location = new System.Drawing.Point(120, 216);
			this.comboProjDepartment.Name = "comboProjDepartment";
			this.comboProjDepartment.Size = new System.Drawing.Size(260, 21);
			this.comboProjDepartment.TabIndex = 64;
			this.comboProjDepartment.SelectedIndexChanged += new System.EventHandler(this.comboProjDepartment_SelectedIndexChanged);
			this.comboProjDepartment.Leave += new System.EventHandler(this.comboProjDepartment_Leave);
			// 
			// comboProjOwner
			// 
			this.comboProjOwner.Items.AddRange(new object[] {
																													"<Add A Project Owner>"});
			this.comboProjOwner.Location = new System.Drawing.Point(120, 260);
			this.comboProjOwner.Name = "comboProjOwner";
			this.comboProjOwner.Size = new System.Drawing.Size(260, 21);
			this.comboProjOwner.TabIndex = 65;
			this.comboProjOwner.SelectedIndexChanged += new System.EventHandler(this.comboProjOwner_SelectedIndexChanged);
			this.comboProjOwner.Leave += new System.EventHandler(this.comboProjOwner_Leave);
			// 
			// comboProjManager
			// 
			this.comboProjManager.Items.AddRange(new object[] {
																														"<Add A Project Manager Name>"});
			this.comboProjManager.Location = new System.Drawing.Point(120, 128);
			this.comboProjManager.Name = "comboProjManager";
			this.comboProjManager.Size = new System.Drawing.Size(260, 21);
			this.comboProjManager.TabIndex = 63;
			this.comboProjManager.SelectedIndexChanged += new System.EventHandler(this.comboProjManager_SelectedIndexChanged);
			this.comboProjManager.Leave += new System.EventHandler(this.comboProjManager_Leave);
			// 
			// comboProjType
			// 
			this.comboProjType.Items.AddRange(new object[] {
																												 "<Add A Project Type>"});
			this.comboProjType.Location = new System.Drawing.Point(120, 172);
			this.comboProjType.Name = "comboProjType";
			this.comboProjType.Size = new System.Drawing.Size(260, 21);
			this.comboProjType.TabIndex = 62;
			this.comboProjType.SelectedIndexChanged += new System.EventHandler(this.comboProjType_SelectedIndexChanged);
			this.comboProjType.Leave += new System.EventHandler(this.comboProjType_Leave);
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
			this.comboCountry.Location = new System.Drawing.Point(120, 48);
			this.comboCountry.Name = "comboCountry";
			this.comboCountry.Size = new System.Drawing.Size(260, 21);
			this.comboCountry.TabIndex = 60;
			this.comboCountry.SelectedIndexChanged += new System.EventHandler(this.comboCountry_SelectedIndexChanged);
			this.comboCountry.Leave += new System.EventHandler(this.comboCountry_Leave);
			// 
			// butEditManager
			// 
			this.butEditManager.BackColor = System.Drawing.Color.GhostWhite;
			this.butEditManager.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butEditManager.Location = new System.Drawing.Point(384, 128);
			this.butEditManager.Name = "butEditManager";
			this.butEditManager.Size = new System.Drawing.Size(36, 21);
			this.butEditManager.TabIndex = 74;
			this.butEditManager.Text = "Edit";
			this.butEditManager.Click += new System.EventHandler(this.butEditManager_Click);
			// 
			// butEditType
			// 
			this.butEditType.BackColor = System.Drawing.Color.GhostWhite;
			this.butEditType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butEditType.Location = new System.Drawing.Point(384, 172);
			this.butEditType.Name = "butEditType";
			this.butEditType.Size = new System.Drawing.Size(36, 21);
			this.butEditType.TabIndex = 74;
			this.butEditType.Text = "Edit";
			this.butEditType.Click += new System.EventHandler(this.butEditType_Click);
			// 
			// butEditDept
			// 
			this.butEditDept.BackColor = System.Drawing.Color.GhostWhite;
			this.butEditDept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butEditDept.Location = new System.Drawing.Point(384, 216);
			this.butEditDept.Name = "butEditDept";
			this.butEditDept.Size = new System.Drawing.Size(36, 21);
			this.butEditDept.TabIndex = 74;
			this.butEditDept.Text = "Edit";
			this.butEditDept.Click += new System.EventHandler(this.butEditDept_Click);
			// 
			// butEditOwner
			// 
			this.butEditOwner.BackColor = System.Drawing.Color.GhostWhite;
			this.butEditOwner.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butEditOwner.Location = new System.Drawing.Point(384, 260);
			this.butEditOwner.Name = "butEditOwner";
			this.butEditOwner.Size = new System.Drawing.Size(36, 21);
			this.butEditOwner.TabIndex = 74;
			this.butEditOwner.Text = "Edit";
			this.butEditOwner.Click += new System.EventHandler(this.butEditOwner_Click);
			// 
			// tabScreen
			// 
			this.tabScreen.Controls.Add(this.label3);
			this.tabScreen.Controls.Add(this.comboZoom);
			this.tabScreen.Location = new System.Drawing.Point(4, 22);
			this.tabScreen.Name = "tabScreen";
			this.tabScreen.Size = new System.Drawing.Size(427, 301);
			this.tabScreen.TabIndex = 1;
			this.tabScreen.Text = "Screen";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(132, 42);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(120, 18);
			this.label3.TabIndex = 1;
			this.label3.Text = "Zoom Artifact View To:";
			// 
			// comboZoom
			// 
			this.comboZoom.Items.AddRange(new object[] {
																											"100%",
																											"75%",
																											"50%",
																											"150%",
																											"200%",
																											"Page Width"});
			this.comboZoom.Location = new System.Drawing.Point(132, 60);
			this.comboZoom.Name = "comboZoom";
			this.comboZoom.Size = new System.Drawing.Size(141, 21);
			this.comboZoom.TabIndex = 0;
			this.comboZoom.Text = "100%";
			this.comboZoom.SelectedIndexChanged += new System.EventHandler(this.comboZoom_SelectedIndexChanged);
			// 
			// tabAuth
			// 
			this.tabAuth.Controls.Add(this.butDelAuth);
			this.tabAuth.Controls.Add(this.label5);
			this.tabAuth.Controls.Add(this.comboAuthor);
			this.tabAuth.Controls.Add(this.label4);
			this.tabAuth.Controls.Add(this.label28);
			this.tabAuth.Controls.Add(this.label29);
			this.tabAuth.Controls.Add(this.label30);
			this.tabAuth.Controls.Add(this.label31);
			this.tabAuth.Controls.Add(this.label32);
			this.tabAuth.Controls.Add(this.comboAuthComp);
			this.tabAuth.Controls.Add(this.comboAutEmail);
			this.tabAuth.Controls.Add(this.comboDepartment);
			this.tabAuth.Controls.Add(this.comboAutPhone);
			this.tabAuth.Controls.Add(this.comboFax);
			this.tabAuth.Controls.Add(this.butDelComp);
			this.tabAuth.Controls.Add(this.butDelDept);
			this.tabAuth.Controls.Add(this.butDelEmail);
			this.tabAuth.Controls.Add(this.butDelPhone);
			this.tabAuth.Controls.Add(this.butDelFax);
			this.tabAuth.Location = new System.Drawing.Point(4, 22);
			this.tabAuth.Name = "tabAuth";
			this.tabAuth.Size = new System.Drawing.Size(427, 301);
			this.tabAuth.TabIndex = 2;
			this.tabAuth.Text = "Authors";
			// 
			// butDelAuth
			// 
			this.butDelAuth.BackColor = System.Drawing.Color.GhostWhite;
			this.butDelAuth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butDelAuth.Location = new System.Drawing.Point(384, 72);
			this.butDelAuth.Name = "butDelAuth";
			this.butDelAuth.Size = new System.Drawing.Size(36, 21);
			this.butDelAuth.TabIndex = 91;
			this.butDelAuth.Text = "Del";
			this.butDelAuth.Click += new System.EventHandler(this.butDelAuth_Click);
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.SystemColors.Window;
			this.label5.Dock = System.Windows.Forms.DockStyle.Top;
			this.label5.Location = new System.Drawing.Point(0, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(427, 32);
			this.label5.TabIndex = 90;
			this.label5.Text = "Add or Delete the following items containing document author data.";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// comboAuthor
			// 
			this.comboAuthor.Location = new System.Drawing.Point(120, 72);
			this.comboAuthor.Name = "comboAuthor";
			this.comboAuthor.Size = new System.Drawing.Size(256, 21);
			this.comboAuthor.TabIndex = 87;
			this.comboAuthor.SelectedIndexChanged += new System.EventHandler(this.comboAuthor_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 234);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 16);
			this.label4.TabIndex = 83;
			this.label4.Text = "Author Fax";
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(16, 202);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(88, 16);
			this.label28.TabIndex = 82;
			this.label28.Text = "Author Phone";
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(16, 137);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(104, 18);
			this.label29.TabIndex = 81;
			this.label29.Text = "Author Department";
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(16, 169);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(87, 18);
			this.label30.TabIndex = 80;
			this.label30.Text = "Author eMail";
			// 
			// label31
			// 
			this.label31.Location = new System.Drawing.Point(16, 105);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(90, 18);
			this.label31.TabIndex = 79;
			this.label31.Text = "Author Company";
			// 
			// label32
			// 
			this.label32.Location = new System.Drawing.Point(16, 73);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(102, 18);
			this.label32.TabIndex = 78;
			this.label32.Text = "Document Author";
			// 
			// comboAuthComp
			// 
			this.comboAuthComp.Location = new System.Drawing.Point(120, 104);
			this.comboAuthComp.Name = "comboAuthComp";
			this.comboAuthComp.Size = new System.Drawing.Size(256, 21);
			this.comboAuthComp.TabIndex = 88;
			this.comboAuthComp.SelectedIndexChanged += new System.EventHandler(this.comboAuthComp_SelectedIndexChanged);
			// 
			// comboAutEmail
			// 
			this.comboAutEmail.Location = new System.Drawing.Point(120, 168);
			this.comboAutEmail.Name = "comboAutEmail";
			this.comboAutEmail.Size = new System.Drawing.Size(256, 21);
			this.comboAutEmail.TabIndex = 89;
			this.comboAutEmail.SelectedIndexChanged += new System.EventHandler(this.comboAutEmail_SelectedIndexChanged);
			// 
			// comboDepartment
			// 
			this.comboDepartment.Location = new System.Drawing.Point(120, 136);
			this.comboDepartment.Name = "comboDepartment";
			this.comboDepartment.Size = new System.Drawing.Size(256, 21);
			this.comboDepartment.TabIndex = 84;
			this.comboDepartment.SelectedIndexChanged += new System.EventHandler(this.comboDepartment_SelectedIndexChanged);
			// 
			// comboAutPhone
			// 
			this.comboAutPhone.Location = new System.Drawing.Point(120, 200);
			this.comboAutPhone.Name = "comboAutPhone";
			this.comboAutPhone.Size = new System.Drawing.Size(256, 21);
			this.comboAutPhone.TabIndex = 85;
			this.comboAutPhone.SelectedIndexChanged += new System.EventHandler(this.comboAutPhone_SelectedIndexChanged);
			// 
			// comboFax
			// 
			this.comboFax.Location = new System.Drawing.Point(120, 232);
			this.comboFax.Name = "comboFax";
			this.comboFax.Size = new System.Drawing.Size(256, 21);
			this.comboFax.TabIndex = 86;
			this.comboFax.SelectedIndexChanged += new System.EventHandler(this.comboFax_SelectedIndexChanged);
			// 
			// butDelComp
			// 
			this.butDelComp.BackColor = System.Drawing.Color.GhostWhite;
			this.butDelComp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butDelComp.Location = new System.Drawing.Point(384, 104);
			this.butDelComp.Name = "butDelComp";
			this.butDelComp.Size = new System.Drawing.Size(36, 21);
			this.butDelComp.TabIndex = 91;
			this.butDelComp.Text = "Del";
			this.butDelComp.Click += new System.EventHandler(this.butDelComp_Click);
			// 
			// butDelDept
			// 
			this.butDelDept.BackColor = System.Drawing.Color.GhostWhite;
			this.butDelDept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butDelDept.Location = new System.Drawing.Point(384, 136);
			this.butDelDept.Name = "butDelDept";
			this.butDelDept.Size = new System.Drawing.Size(36, 21);
			this.butDelDept.TabIndex = 91;
			this.butDelDept.Text = "Del";
			this.butDelDept.Click += new System.EventHandler(this.butDelDept_Click);
			// 
			// butDelEmail
			// 
			this.butDelEmail.BackColor = System.Drawing.Color.GhostWhite;
			this.butDelEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butDelEmail.Location = new System.Drawing.Point(384, 168);
			this.butDelEmail.Name = "butDelEmail";
			this.butDelEmail.Size = new System.Drawing.Size(36, 21);
			this.butDelEmail.TabIndex = 91;
			this.butDelEmail.Text = "Del";
			this.butDelEmail.Click += new System.EventHandler(this.butDelEmail_Click);
			// 
			// butDelPhone
			// 
			this.butDelPhone.BackColor = System.Drawing.Color.GhostWhite;
			this.butDelPhone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butDelPhone.Location = new System.Drawing.Point(384, 200);
			this.butDelPhone.Name = "butDelPhone";
			this.butDelPhone.Size = new System.Drawing.Size(36, 21);
			this.butDelPhone.TabIndex = 91;
			this.butDelPhone.Text = "Del";
			this.butDelPhone.Click += new System.EventHandler(this.butDelPhone_Click);
			// 
			// butDelFax
			// 
			this.butDelFax.BackColor = System.Drawing.Color.GhostWhite;
			this.butDelFax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butDelFax.Location = new System.Drawing.Point(384, 232);
			this.butDelFax.Name = "butDelFax";
			this.butDelFax.Size = new System.Drawing.Size(36, 21);
			this.butDelFax.TabIndex = 91;
			this.butDelFax.Text = "Del";
			this.butDelFax.Click += new System.EventHandler(this.butDelFax_Click);
			// 
			// tabPollingTime
			// 
			this.tabPollingTime.Controls.Add(this.tbPoll);
			this.tabPollingTime.Controls.Add(this.label6);
			this.tabPollingTime.Controls.Add(this.cmbPolling);
			this.tabPollingTime.Location = new System.Drawing.Point(4, 22);
			this.tabPollingTime.Name = "tabPollingTime";
			this.tabPollingTime.Size = new System.Drawing.Size(427, 301);
			this.tabPollingTime.TabIndex = 3;
			this.tabPollingTime.Text = "Msg Polling";
			// 
			// tbPoll
			// 
			this.tbPoll.Location = new System.Drawing.Point(150, 114);
			this.tbPoll.Name = "tbPoll";
			this.tbPoll.Size = new System.Drawing.Size(120, 20);
			this.tbPoll.TabIndex = 2;
			this.tbPoll.Text = "1";
			this.tbPoll.Visible = false;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(84, 84);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(333, 18);
			this.label6.TabIndex = 1;
			this.label6.Text = "Select The Time Interval (minutes) for Polling GPMO Messages";
			// 
			// cmbPolling
			// 
			this.cmbPolling.Items.AddRange(new object[] {
                                                            "1",
                                                            "5",
                                                            "10",
                                                            "15",
                                                            "30",
                                                            "60",
                                                            "120"});
			this.cmbPolling.Location = new System.Drawing.Point(138, 111);
			this.cmbPolling.Name = "cmbPolling";
			this.cmbPolling.Size = new System.Drawing.Size(150, 21);
			this.cmbPolling.TabIndex = 0;
			this.cmbPolling.Text = "1";
			this.cmbPolling.SelectedIndexChanged += new System.EventHandler(this.cmbPolling_SelectedIndexChanged);
			// 
			// Options
			// 
			this.AcceptButton = this.butOK;
			this.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(451, 375);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.butCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Options";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.Load += new System.EventHandler(this.Options_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPref.ResumeLayout(false);
			this.tabScreen.ResumeLayout(false);
			this.tabAuth.ResumeLayout(false);
            this.tabPollingTime.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Load runs in a fixed order. It builds the locked-name lists, then the file paths, then
		/// the options file, then the project combos (FillCombos1 before FillCombos2, since
		/// FillCombos2 reads doc), and last the author combos.
		/// </summary>
		private void Options_Load(object sender, System.EventArgs e)
		{
			// Put companies and project types into an arraylist for comparing later
			projCompanies = new ArrayList();
			projTypes = new ArrayList();
			// The project tree is read as top level, then a second level, then companies at the
			// third level, then project types at the fourth level under each company.
			foreach (TreeNode tn in trNodes)
			{
				foreach (TreeNode k in tn.Nodes)
				{
					foreach (TreeNode j in k.Nodes)
					{
						// Every third-level node counts as a company, even when it has no
						// fourth-level children.
						projCompanies.Add(j.Text);
						foreach (TreeNode g in j.Nodes)
						{
							// Types from all companies go into one list. A type name used under
							// any company is locked everywhere.
							projTypes.Add(g.Text);
						}
					}
				}
			}

			// The paths are built here and not in the constructor, so EditXML, the Fill methods
			// and the zoom and polling handlers depend on Load having run first.
			prinfFile = projRoot + "\\" + projInfo;
			optFile = projRoot + "\\" + opts;

			// Read project preferences
			docopt = new XmlDocument();
			if (File.Exists(optFile))
			{
				// Loading an existing file replaces whatever docopt held before.
				docopt.Load(optFile);
				// Assumes an existing options file always has a pagewidth element; l[0] is used
				// without a count check.
				XmlNodeList l = docopt.GetElementsByTagName("pagewidth");
				comboZoom.Text = l[0].InnerText;
                XmlNodeList m = docopt.GetElementsByTagName("polling");
                // Only the first polling element is used. Any later ones are ignored.
                if (m.Count > 0)
                {
                    cmbPolling.Text = m[0].InnerText;
                    // tbPoll is given the same value so the hidden box mirrors the saved interval.
                    tbPoll.Text = m[0].InnerText;
                }
                else 
                {
                    // An options file without a polling element gets one with "1", written back so
                    // that cmbPolling has its element to keep a choice in.
                    cmbPolling.Text = "1";
                    XmlElement ele = docopt.CreateElement("polling");
                    XmlNode node = docopt.DocumentElement.AppendChild(ele);
                    node.InnerText = "1";
                    docopt.Save(optFile);
                }
			}
			else
			{
				// A missing options file is created from the combo texts the designer set, "100%"
				// and "1".
				docopt.LoadXml("<?xml version='1.0' encoding='utf-8' ?><options><pagewidth>" + comboZoom.Text + "</pagewidth><polling>" + cmbPolling.Text + "</polling></options>");
				// The file is saved now because the zoom and polling handlers reload optFile and
				// expect both elements to be in it.
				docopt.Save(optFile);
			}

			// Read the project info file, if it exists
			comboCountry.SelectedText = comboCountry.Items[0].ToString();
			// This is the only call with bnew true, so the project info file is read from disk
			// once per Load. Every later fill reuses doc with its unsaved edits.
			FillCombos1(comboCountry.Text,true);
			// FillCombos1 has just put "<Select ...>" placeholders in these texts, so these
			// branches only run when a real value is present.
			if (comboCompany.Text.IndexOf("<") < 0)
			{
				comboCompany.SelectedText = comboCompany.Items[0].ToString();
				// Runs only when a real company is in the text. It fills departments and owners
				// from the doc that FillCombos1 has just loaded.
				FillCombos2(comboCountry.Text,comboCompany.Text);
			}
			if (comboProjType.Text.IndexOf("<") < 0)
			{
				comboProjType.SelectedText = comboProjType.Items[0].ToString();
			}
			if (comboProjManager.Text.IndexOf("<") < 0)
			{
				comboProjManager.SelectedText = comboProjManager.Items[0].ToString();
			}
			if (comboProjOwner.Text.IndexOf("<") < 0)
			{
				comboProjOwner.SelectedText = comboProjOwner.Items[0].ToString();
			}
			if (comboProjDepartment.Text.IndexOf("<") < 0)
			{
				comboProjDepartment.SelectedText = comboProjDepartment.Items[0].ToString();
			}

			// The author combos come from their own file and do not depend on doc.
			FillAuth1();
		}

		private void comboCountry_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Recorded before anything else so comboCountry_Leave can restore this country.
			oldindCountry = comboCountry.SelectedIndex;
			// Adds the country to doc if no top-level node has it as its own text. The return
			// value is not used. When the file does not exist yet, this writes a new file that
			// holds only this country.
			EditXML("",comboCountry.Text,"country","add");
			// bnew is false, so the combos are filled from doc as it is now, including the country
			// just added and any edits that have not been saved.
			FillCombos1(comboCountry.Text, false);
		}

		private void comboCompany_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Every "<...>" entry is a placeholder, so a "<" in the text means the placeholder is
			// selected, not a real company. That opens the add dialog.
			oldindComp = comboCompany.SelectedIndex;
			if (comboCompany.Text.IndexOf("<") < 0)
			{
				// bEdit is true only straight after a rename. The rename keeps the same company
				// node, so its departments and owners stay as shown.
				if (!bEdit)
				{
					FillCombos2(comboCountry.Text, comboCompany.Text);
				}
				bEdit = false;
			}
			else 
			{
				// Reached when the text holds "<", which is only the case for the add or select
				// placeholders.
				AddEntryDialog cmp = new AddEntryDialog("New Company", "Enter New Company");
				if(cmp.ShowDialog (this) == DialogResult.OK)
				{
					string ncomp = cmp.Value;
					// The add is refused (false) when a company with this own text already sits
					// under the selected country or under any country node before it. When the
					// file is missing, this call creates it with the country and the company.
					if(EditXML("",ncomp,"company","add"))
					{
						// The add placeholder is always the last item, so the new name goes just
						// before it. For example, with ["A", "<Add A Company>"], Count is 2, "B"
						// is inserted at 1 and selected. The selection re-enters this handler, but
						// "B" has no "<", so no dialog opens.
						int nx = comboCompany.Items.Count;
						comboCompany.Items.Insert(nx - 1,ncomp);
						comboCompany.SelectedIndex = -1; comboCompany.SelectedIndex = nx - 1;
					}
				}
			}
		}

		private void comboProjManager_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The index is recorded before any dialog opens so that the Edit button and the Leave
			// handler can find the last real selection.
			oldindManager = comboProjManager.SelectedIndex;
			// The placeholder is the only item with "<". Choosing a real manager does nothing more
			// than record its index.
			if (comboProjManager.Text.IndexOf("<") >= 0)
			{
				AddEntryDialog pm = new AddEntryDialog("New Project Manager", "Enter New Project Manager");
				if(pm.ShowDialog (this) == DialogResult.OK)
				{
					string npm = pm.Value;
					// HandleCmd appends the manager under the first country node whose own text
					// equals the country combo's text.
					if(EditXML("",npm,"manager","add"))
					{
						int nx = comboProjManager.Items.Count;
						comboProjManager.Items.Insert(nx - 1,npm);
						// Setting -1 first forces a real index change, so SelectedIndexChanged
						// runs again and oldindManager ends up at the new item's index, nx - 1.
						comboProjManager.SelectedIndex = -1; comboProjManager.SelectedIndex = nx - 1;
					}
				}
			}
		}

		private void comboProjType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			oldindType = comboProjType.SelectedIndex;
			if (comboProjType.Text.IndexOf("<") >= 0)
			{
				AddEntryDialog pt = new AddEntryDialog("New Project Type", "Enter New Project Type");
				if(pt.ShowDialog (this) == DialogResult.OK)
				{
					string npt = pt.Value;
					// A type already present under the selected country or an earlier one makes
					// EditXML return false, and the combo is left unchanged.
					if(EditXML("",npt,"type","add"))
					{
						int nx = comboProjType.Items.Count;
						comboProjType.Items.Insert(nx - 1,npt);
						comboProjType.SelectedIndex = -1; comboProjType.SelectedIndex = nx - 1;
					}
				}
			}
		}

		private void comboProjDepartment_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The index is stored even when the company check below returns early.
			oldindDept = comboProjDepartment.SelectedIndex;
			// IndexOf returning 0 means the company text is still a placeholder, so departments
			// and owners have no parent company to go under.
			if (comboCompany.Text.IndexOf("<") == 0)
			{
				MessageBox.Show("First you must select a company!");
				return;
			}
			if (comboProjDepartment.Text.IndexOf("<") >= 0)
			{
				AddEntryDialog pd = new AddEntryDialog("New Project Department", "Enter New Project Department");
				if(pd.ShowDialog (this) == DialogResult.OK)
				{
					string npd = pd.Value;
					// A duplicate name is checked only among the departments of companies that
					// HandleCmd scans before it places the new entry.
					if(EditXML("",npd,"dept","add"))
					{
						int nx = comboProjDepartment.Items.Count;
						comboProjDepartment.Items.Insert(nx - 1,npd);
						// Same -1 step as the other combos, so the handler runs again, sees no "<"
						// and just records the new index.
						comboProjDepartment.SelectedIndex = -1; comboProjDepartment.SelectedIndex = nx - 1;
					}
				}
			}
		}

		private void comboProjOwner_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			oldindOwner = comboProjOwner.SelectedIndex;
			// Owners need a real company for the same reason as departments.
			if (comboCompany.Text.IndexOf("<") == 0)
			{
				MessageBox.Show("First you must select a company!");
				return;
			}
			if (comboProjOwner.Text.IndexOf("<") >= 0)
			{
				AddEntryDialog po = new AddEntryDialog("New Project Owner", "Enter New Project Owner");
				if(po.ShowDialog (this) == DialogResult.OK)
				{
					string npo = po.Value;
					if(EditXML("",npo,"owner","add"))
					{
						int nx = comboProjOwner.Items.Count;
						comboProjOwner.Items.Insert(nx - 1,npo);
						// After this, oldindOwner points at the new owner, which is what
						// butEditOwner_Click and comboProjOwner_Leave read.
						comboProjOwner.SelectedIndex = -1; comboProjOwner.SelectedIndex = nx - 1;
					}
				}
			}
		}

		/// <summary>
		/// Fills the company, type and manager combos from the country node that matches. bnew
		/// reloads the project info file into doc; false reuses the in-memory document so unsaved
		/// edits stay visible. The add placeholders are appended last in every case.
		/// </summary>
		private void FillCombos1(string country, bool bnew)
		{
			if (bnew) 
			{
				// With bnew false, doc keeps its current contents, including edits that have not
				// been written.
				doc = new XmlDocument();
			}
			// The placeholders are cleared along with the data items and added back at the end, so
			// the placeholder is always the last item.
			comboCompany.Items.Clear();
			comboProjType.Items.Clear();
			comboProjManager.Items.Clear();
			// The "<Select ...>" texts make the "<" checks in Options_Load and in the Edit buttons
			// treat the combos as empty until an item is picked.
			comboCompany.Text = "<Select A Company>";
			comboProjType.Text = "<Select A Project Type>";
			comboProjManager.Text = "<Select A Project Manager>";
			// The department and owner texts are reset here, but their items are only replaced
			// when FillCombos2 runs.
			comboProjDepartment.Text = "<Select A Project Department>";
			comboProjOwner.Text = "<Select A Project Owner>";

			// The test is on the file and not on doc. Once EditXML has created the file, doc
			// already holds that content.
			if (File.Exists(prinfFile))
			{
				if (bnew) 
				{
					doc.Load(prinfFile);
				}
				XmlNode rt = doc.DocumentElement;
				foreach (XmlNode nd in rt)
				{
					// The country is matched by its own text; its InnerText spans all its
					// descendants.
					if (SetupNewProj.OwnText(nd) == country)
					{
						foreach (XmlNode ln in nd)
						{
							if (ln.Name == "company")
							{
								// A company's InnerText would run on into its nested dept and owner
								// elements, so it takes its own text. For example,
								// "Acme<dept>Sales</dept>" gives "Acme".
								comboCompany.Items.Add(SetupNewProj.OwnText(ln));
							}
							if (ln.Name == "type")
							{
								// Types and managers hold only text, so InnerText is the same as
								// their own text.
								comboProjType.Items.Add(ln.InnerText);
							}
							if (ln.Name == "manager")
							{
								comboProjManager.Items.Add(ln.InnerText);
							}
						}
						// Only the first country node with a matching own text is read.
						break;
					}
				}
				// Both branches end by appending the add placeholders. The add handlers depend on
				// this when they insert a new name at Count - 1.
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
		/// Fills departments and owners from the company whose own text is company, within the
		/// matching country. It reads doc, so FillCombos1 must have loaded it already.
		/// Nothing is appended when the project info file is absent.
		/// </summary>
		private void FillCombos2(string country, string company)
		{
			// The lists are cleared even when the file is missing. In that case they stay empty,
			// with no add placeholder.
			comboProjDepartment.Items.Clear();
			comboProjOwner.Items.Clear();
			comboProjDepartment.Text = "<Select A Project Department>";
			comboProjOwner.Text = "<Select A Project Owner>";
			if (File.Exists(prinfFile))
			{
				XmlNode rt = doc.DocumentElement;
				foreach (XmlNode nd in rt)
				{
					if (SetupNewProj.OwnText(nd) == country)
					{
						foreach (XmlNode lnd in nd)
						{
							// The company must be a direct child of the matched country, so a
							// company with the same name in another country is not read.
							if (lnd.Name == "company" && SetupNewProj.OwnText(lnd) == company)
							{
								foreach (XmlNode ln in lnd)
								{
									if (ln.Name == "dept")
									{
										comboProjDepartment.Items.Add(ln.InnerText);
									}
									if (ln.Name == "owner")
									{
										comboProjOwner.Items.Add(ln.InnerText);
									}
								}					
								// Stops at the first matching company. The break below stops at
								// the first matching country.
								break;
							}
						}
						break;
					}
				}
				comboProjDepartment.Items.Add("<Add A Project Department>");
				comboProjOwner.Items.Add("<Add A Project Owner>");
			}
		}


		private void butEditComp_Click(object sender, System.EventArgs e)
		{
			// A placeholder text means nothing real is selected, so there is nothing to edit.
			if (comboCompany.Text.IndexOf("<") >= 0)
			{
				return;
			}

			// projCompanies holds the company-level node texts from the project tree. A company
			// that already appears there is locked against editing or deletion.
			if (projCompanies.IndexOf(comboCompany.Text) >= 0) 
			{
				MessageBox.Show("You cannot edit an company related to an existing project!");
				return;
			}

			EditPref ep = new EditPref();
			ep.labPref.Text = "Company";
			ep.tboxPref.Text = comboCompany.Text;
			// The button's Location is relative to its tab page, so this places the dialog using
			// tab-page coordinates.
			ep.Location = new System.Drawing.Point(butEditComp.Location.X , butEditComp.Location.Y);
			if (ep.ShowDialog(this) == DialogResult.OK)
			{
				if (ep.checkDel.Checked)
				{
					// oldindComp is the index recorded by the last selection change. It must still
					// point at this company when the dialog closes.
					string oldstr = comboCompany.Items[oldindComp].ToString();
					// The combo item is removed first, and then the matching element is removed
					// from doc.
					comboCompany.Items.RemoveAt(oldindComp);
					comboCompany.Text = "<Select A Company>";
					// HandleCmd removes the first company, across the countries in document order,
					// whose own text is oldstr, together with its dept and owner children.
					EditXML(oldstr,"","company","del");
					return;
				}
				string newstr = ep.tboxPref.Text;
				// An empty name is ignored, and the dialog closes without any change.
				if (newstr != "") 
				{
					string oldstr = comboCompany.Items[oldindComp].ToString();
					// Inserting before the old item and then removing the old one keeps the
					// renamed entry in the same position.
					comboCompany.Items.Insert(oldindComp,newstr);
					comboCompany.Items.RemoveAt(oldindComp + 1);
					comboCompany.Text = newstr;
					// The rename changes only the company's leading text node, for example
					// "Acme<dept>Sales</dept>" becomes "NewCo<dept>Sales</dept>".
					EditXML(oldstr,newstr,"company","repl");
					// Makes the next company selection change skip reloading departments and
					// owners; the handler clears it again after that one use.
					bEdit = true;
				}
			}
		}

		private void butEditManager_Click(object sender, System.EventArgs e)
		{
			// Managers have no lock check against the project tree, unlike companies and types.
			if (comboProjManager.Text.IndexOf("<") >= 0)
			{
				return;
			}

			EditPref ep = new EditPref();
			ep.labPref.Text = "Project Manager";
			ep.tboxPref.Text = comboProjManager.Text;
			ep.Location = new System.Drawing.Point(butEditManager.Location.X , butEditManager.Location.Y);
			if (ep.ShowDialog(this) == DialogResult.OK)
			{
				if (ep.checkDel.Checked)
				{
					string oldstr = comboProjManager.Items[oldindManager].ToString();
					// oldindManager is the index from the last selection change. It is used here
					// as the position of the item that was shown in the dialog.
					comboProjManager.Items.RemoveAt(oldindManager);
					comboProjManager.Text = "<Select A Project Manager>";
					EditXML(oldstr,"","manager","del");
					return;
				}
				string newstr = ep.tboxPref.Text;
				if (newstr != "") 
				{
					string oldstr = comboProjManager.Items[oldindManager].ToString();
					comboProjManager.Items.Insert(oldindManager,newstr);
					comboProjManager.Items.RemoveAt(oldindManager + 1);
					comboProjManager.Text = newstr;
					// A rename in doc touches only the first manager with that own text. Others
					// with the same name stay as they are.
					EditXML(oldstr,newstr,"manager","repl");
				}
			}		
		}

		private void butEditType_Click(object sender, System.EventArgs e)
		{
			if (comboProjType.Text.IndexOf("<") >= 0)
			{
				return;
			}

			// A type that appears anywhere in the project tree cannot be renamed or deleted.
			if (projTypes.IndexOf(comboProjType.Text) >= 0) 
			{
				MessageBox.Show("You cannot edit a project type related to an existing project!");
				return;
			}

			EditPref ep = new EditPref();
			ep.labPref.Text = "Project Type";
			ep.tboxPref.Text = comboProjType.Text;
			ep.Location = new System.Drawing.Point(butEditType.Location.X , butEditType.Location.Y);
			if (ep.ShowDialog(this) == DialogResult.OK)
			{
				if (ep.checkDel.Checked)
				{
					string oldstr = comboProjType.Items[oldindType].ToString();
					comboProjType.Items.RemoveAt(oldindType);
					comboProjType.Text = "<Select A Project Type>";
					// Deleting a type removes only the first type element with this own text in
					// document order.
					EditXML(oldstr,"","type","del");
					return;
				}
				string newstr = ep.tboxPref.Text;
				if (newstr != "") 
				{
					string oldstr = comboProjType.Items[oldindType].ToString();
					comboProjType.Items.Insert(oldindType,newstr);
					comboProjType.Items.RemoveAt(oldindType + 1);
					comboProjType.Text = newstr;
					EditXML(oldstr,newstr,"type","repl");
				}
			}
		}

		private void butEditDept_Click(object sender, System.EventArgs e)
		{
			if (comboProjDepartment.Text.IndexOf("<") >= 0)
			{
				return;
			}

			EditPref ep = new EditPref();
			// This dialog is labelled "Project Type" even though it edits the department.
			ep.labPref.Text = "Project Type";
			ep.tboxPref.Text = comboProjDepartment.Text;
			ep.Location = new System.Drawing.Point(butEditDept.Location.X , butEditDept.Location.Y);
			if (ep.ShowDialog(this) == DialogResult.OK)
			{
				if (ep.checkDel.Checked)
				{
					// Departments use the same index-based removal as the other project combos.
					string oldstr = comboProjDepartment.Items[oldindDept].ToString();
					comboProjDepartment.Items.RemoveAt(oldindDept);
					comboProjDepartment.Text = "<Select A Project Department>";
					EditXML(oldstr,"","dept","del");
					return;
				}
				string newstr = ep.tboxPref.Text;
				if (newstr != "") 
				{
					string oldstr = comboProjDepartment.Items[oldindDept].ToString();
					comboProjDepartment.Items.Insert(oldindDept,newstr);
					comboProjDepartment.Items.RemoveAt(oldindDept + 1);
					comboProjDepartment.Text = newstr;
					// For "dept", EditXML passes each country node to HandleCmd in turn, so the
					// first department with this own text, under any company, is renamed.
					EditXML(oldstr,newstr,"dept","repl");
				}
			}
		}

		private void butEditOwner_Click(object sender, System.EventArgs e)
		{
			if (comboProjOwner.Text.IndexOf("<") >= 0)
			{
				return;
			}

			EditPref ep = new EditPref();
			ep.labPref.Text = "Project Owner";
			ep.tboxPref.Text = comboProjOwner.Text;
			ep.Location = new System.Drawing.Point(butEditOwner.Location.X , butEditOwner.Location.Y);
			if (ep.ShowDialog(this) == DialogResult.OK)
			{
				if (ep.checkDel.Checked)
				{
					string oldstr = comboProjOwner.Items[oldindOwner].ToString();
					comboProjOwner.Items.RemoveAt(oldindOwner);
					comboProjOwner.Text = "<Select A Project Owner>";
					EditXML(oldstr,"","owner","del");
					return;
				}
				string newstr = ep.tboxPref.Text;
				if (newstr != "") 
				{
					string oldstr = comboProjOwner.Items[oldindOwner].ToString();
					comboProjOwner.Items.Insert(oldindOwner,newstr);
					comboProjOwner.Items.RemoveAt(oldindOwner + 1);
					comboProjOwner.Text = newstr;
					// Same search as for departments, through each country's companies in document
					// order.
					EditXML(oldstr,newstr,"owner","repl");
				}
			}		
		}

		/// <summary>
		/// Applies an add, replace or delete for one tag to the in-memory project info document.
		/// Those changes reach disk only through the OK button.
		/// </summary>
		private bool EditXML(string oldval, string val, string tag, string action)
		{
			// The existence check is against the file, not the document. Until the file exists,
			// only "add" does anything, and it writes a fresh single-entry file straight away.
			if (File.Exists(prinfFile))
			{
				// doc is assumed to have been loaded whenever the file exists, either by
				// FillCombos1 or by an earlier EditXML call that created the file.
				XmlNode rt = doc.DocumentElement;
				if (tag == "country")
				{
					// Only top-level nodes are compared, and only by their own text, so a company
					// with the same name as the country is not a match.
					foreach (XmlNode nd in rt)
					{
						// A country counts as present when a top-level node's own text is val.
						// The new country node holds only text.
						if (SetupNewProj.OwnText(nd) == val)
						{
							// The caller ignores this result. The country is just not added a
							// second time.
							return false;
						}
					}
					XmlElement ele = doc.CreateElement("country");
					XmlNode node = rt.AppendChild(ele);
					node.InnerText = val;
				}
				else if (tag == "company")
				{
					// For company, type and manager, rt is the root. HandleCmd's outer loop then
					// walks the country nodes, and prev is the selected country.
					if (HandleCmd(rt,action,oldval,val,tag,comboCountry.Text) == 0)
						return false;
				}
				else if (tag == "type")
				{
					if (HandleCmd(rt,action,oldval,val,tag,comboCountry.Text) == 0)
						return false;
				}
				else if (tag == "manager")
				{
					if (HandleCmd(rt,action,oldval,val,tag,comboCountry.Text) == 0)
						return false;
				}
				else if (tag == "dept")
				{
					// Departments and owners sit under companies, so each country node is passed
					// in with the company name as prev. 2 means the new entry was placed, so the
					// search stops.
					foreach (XmlNode nd in rt)
					{
						// 1 means this country had no matching company, so the loop moves on to
						// the next country. The country is not compared, so a department goes
						// under the first company with that name in document order.
						int kk = HandleCmd(nd,action,oldval,val,tag,comboCompany.Text);
						if (kk == 0) return false;
						if (kk == 2) break;
					}
				}
				else if (tag == "owner")
				{
					foreach (XmlNode nd in rt)
					{
						int kk = HandleCmd(nd,action,oldval,val,tag,comboCompany.Text);
						if (kk == 0) return false;
						if (kk == 2) break;
					}
				}
			}
			else
			{
				// When there is no file, "repl" and "del" change nothing and still return true.
				if (action == "add") 
				{
					if (tag == "country")
					{
						// This replaces the whole document, so only the first add on a missing
						// file lands in this form. Later adds go through the existing-file branch.
						doc.LoadXml("<?xml version='1.0' encoding='utf-8' ?>" +
							"<projinfo><country>" + System.Security.SecurityElement.Escape(val) + "</country></projinfo>");
					}
					else if (tag == "company")
					{
						// This builds mixed content, for example
						// "<projinfo><country>USA<company>Acme</company></country></projinfo>".
						// OwnText reads "USA" from that country node.
						doc.LoadXml("<?xml version='1.0' encoding='utf-8' ?>" +
							"<projinfo><country>" + System.Security.SecurityElement.Escape(comboCountry.Text) + 
							"<company>" + System.Security.SecurityElement.Escape(val) + "</company></country></projinfo>");
					}
					else if (tag == "type")
					{
						doc.LoadXml("<?xml version='1.0' encoding='utf-8' ?>" +
							"<projinfo><country>" + System.Security.SecurityElement.Escape(comboCountry.Text) + 
							"<type>" + System.Security.SecurityElement.Escape(val) + "</type></country></projinfo>");
					}
					else if (tag == "manager")
					{
						doc.LoadXml("<?xml version='1.0' encoding='utf-8' ?>" +
							"<projinfo><country>" + System.Security.SecurityElement.Escape(comboCountry.Text) + 
							"<manager>" + System.Security.SecurityElement.Escape(val) + "</manager></country></projinfo>");
					}
					// This first add is written to disk at once. Later adds stay in memory until
					// OK.
					doc.Save(prinfFile);
				}
			}
			// true covers adds that were placed, adds that found no matching parent (HandleCmd
			// returned 1), and every call made while the file is missing.
			return true;
		}

		/// <summary>
		/// Return codes: 0 means stop. For "add" that is a tag whose own text is val; for "repl"
		/// and "del" it is returned after the first tag whose own text is oldval is changed or
		/// removed, so EditXML reports false for those too. 2 means val was appended under the
		/// first node whose own text is prev. 1 means nothing matched.
		/// </summary>
		private int HandleCmd(XmlNode rt, string action, string oldval, string val, string tag, string prev)
		{
			// Stays 1 unless a new element is appended. A match for add, repl or del returns 0
			// straight away.
			int kk = 1;
			foreach (XmlNode nd in rt)
			{
				// Only the children of each node in rt are compared. With the root passed in,
				// these are the country children; with a country passed in, these are the company
				// children.
				foreach (XmlNode lnd in nd)
				{
					if (lnd.Name == tag)
					{
						// Each action matches the tag's own text, so with oldval "Acme" a company
						// "Big Acme" is neither replaced nor removed, and a rename leaves the
						// company's dept and owner children as they are.
						if (action == "add" && SetupNewProj.OwnText(lnd) == val)
						{
							return 0;
						}
						else if (action == "repl" && SetupNewProj.OwnText(lnd) == oldval)
						{
							// FirstChild is the node's leading text node, so only the name changes
							// and any nested elements stay in place.
							lnd.FirstChild.Value = val;
							return 0;
						}
						else if (action == "del" && SetupNewProj.OwnText(lnd) == oldval)
						{
							// Removing the element also removes everything nested inside it.
							nd.RemoveChild(lnd);
							return 0;
						}
					}
				}
				// InnerText of a country node includes the text of everything under it, so the
				// node whose own text is prev gets the new element.
				if (SetupNewProj.OwnText(nd) == prev && action == "add")
				{
					// The new element is appended after the parent's existing children.
					XmlElement ele = doc.CreateElement(tag);
					XmlNode node = nd.AppendChild(ele);
					node.InnerText = val;
					kk = 2;
					// The break stops the scan, so nodes after the parent are never checked for
					// duplicates.
					break;
				}
			}
			return kk;
		}
		private void butOK_Click(object sender, System.EventArgs e)
		{
			// Writes all pending project info edits. Until the file exists the document is empty
			// (the first add writes the file), so there is nothing to write. The button's
			// DialogResult.OK closes the dialog after this runs.
			if (File.Exists(prinfFile))
				doc.Save(prinfFile);
			// The application configuration is saved whether or not the project info file exists.
			CApplication.ThisApp.Config.Save();
		}

		/// <summary>
		/// Leaving the combo discards typed free text and shows the last selected item again, or
		/// the placeholder when nothing has been selected yet.
		/// </summary>
		private void comboCompany_Leave(object sender, System.EventArgs e)
		{
			if (oldindComp < 0) 
			{
				comboCompany.Text = "<Select A Company>";
				return;
			}
			// Shows the item again at the index the last selection change recorded. If that was
			// the placeholder, the placeholder text comes back.
			comboCompany.Text = comboCompany.Items[oldindComp].ToString();
		}

		private void comboCountry_Leave(object sender, System.EventArgs e)
		{
			// oldindCountry starts at 0, the first country, until a selection is made.
			comboCountry.Text = comboCountry.Items[oldindCountry].ToString();
		}

		private void comboProjManager_Leave(object sender, System.EventArgs e)
		{
			if (oldindManager < 0) 
			{
				comboProjManager.Text = "<Select A Project Manager>";
				return;
			}
			// Same rule as the company combo, using the manager's recorded index.
			comboProjManager.Text = comboProjManager.Items[oldindManager].ToString();
		}

		private void comboProjType_Leave(object sender, System.EventArgs e)
		{
			if (oldindType < 0) 
			{
				comboProjType.Text = "<Select A Project Type>";
				return;
			}
			// Same restore, using the type's recorded index.
			comboProjType.Text = comboProjType.Items[oldindType].ToString();
		}

		private void comboProjDepartment_Leave(object sender, System.EventArgs e)
		{
			if (oldindDept < 0) 
			{
				comboProjDepartment.Text = "<Select A Project Department>";
				return;
			}
			// Same restore, using the department's recorded index.
			comboProjDepartment.Text = comboProjDepartment.Items[oldindDept].ToString();
		}

		private void comboProjOwner_Leave(object sender, System.EventArgs e)
		{
			if (oldindOwner < 0) 
			{
				comboProjOwner.Text = "<Select A Project Owner>";
				return;
			}
			// The index can outlive the items after a company change refills the owner list, so it
			// is checked against Count before use.
			if (comboProjOwner.Items.Count > oldindOwner)
			{
				// When the index is past the end, the typed text is left as it is.
				comboProjOwner.Text = comboProjOwner.Items[oldindOwner].ToString();
			}
		}

		private void comboZoom_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Reloads the options file before writing, so only pagewidth differs from what is on
			// disk.
			docopt.Load(optFile);
			// Options_Load makes sure this element exists before any zoom change can happen.
			XmlNodeList l = docopt.GetElementsByTagName("pagewidth");
			l[0].InnerText = comboZoom.Text;
			// Saved at once, so pressing Cancel does not undo a zoom change.
			docopt.Save(optFile);
		}

		/// <summary>
		/// Each author list comes from direct children of the root, grouped by element name. A
		/// missing author file is created empty, and every combo ends with its add placeholder.
		/// </summary>
		private void FillAuth1()
		{
			// A local document, loaded fresh on every call. Author data is never kept between
			// calls.
			XmlDocument docauth = new XmlDocument();
			string authinfFile = projRoot + "\\" + authInfo;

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
			if (File.Exists(authinfFile))
			{
				docauth.Load(authinfFile);
				XmlNode rt = docauth.DocumentElement;
				// Only direct children of the root are read. A child whose name is not one of the
				// six is skipped.
				foreach (XmlNode ln in rt)
				{
					if (ln.Name == "auth")
					{
						comboAuthor.Items.Add(ln.InnerText);
					}
					if (ln.Name == "comp")
					{
						comboAuthComp.Items.Add(ln.InnerText);
					}
					if (ln.Name == "email")
					{
						comboAutEmail.Items.Add(ln.InnerText);
					}
					if (ln.Name == "dept")
					{
						comboDepartment.Items.Add(ln.InnerText);
					}
					if (ln.Name == "phone")
					{
						comboAutPhone.Items.Add(ln.InnerText);
					}
					if (ln.Name == "fax")
					{
						comboFax.Items.Add(ln.InnerText);
					}
				}

				comboAuthor.Items.Add("<Add An Author>");
				comboAuthComp.Items.Add("<Add An Author Company>");
				comboAutEmail.Items.Add("<Add An Author Email>");
				comboDepartment.Items.Add("<Add An Author Department>");
				comboAutPhone.Items.Add("<Add An Author Phone>");
				comboFax.Items.Add("<Add An Author Fax>");
			}
			else 
			{
				// The empty file is saved so that later AddAuthXML calls take the existing-file
				// branch.
				docauth.LoadXml("<?xml version='1.0' encoding='utf-8' ?><authinfo></authinfo>");
				docauth.Save(authinfFile);
				comboAuthor.Items.Add("<Add An Author>");
				comboAuthComp.Items.Add("<Add An Author Company>");
				comboAutEmail.Items.Add("<Add An Author Email>");
				comboDepartment.Items.Add("<Add An Author Department>");
				comboAutPhone.Items.Add("<Add An Author Phone>");
				comboFax.Items.Add("<Add An Author Fax>");
			}
		}

		/// <summary>
		/// Adds or removes one entry in the author file and writes it at once, unlike the project
		/// info document, which is only saved on OK. bad is true for an add, false for a Del
		/// button's removal.
		/// </summary>
		private bool AddAuthXML(string val, string tag, bool bad)
		{
			// The file is reloaded on every call, so each add or delete works on what is on disk
			// now.
			XmlDocument docauth = new XmlDocument();
			string authinfFile = projRoot + "\\" + authInfo;
			if (File.Exists(authinfFile))
			{
				docauth.Load(authinfFile);
				XmlNode rt = docauth.DocumentElement;
				foreach (XmlNode nd in rt)
				{
					// The entry of this tag whose text is val: an add of it adds nothing, a Del
					// removes it and saves, both returning false.
					if (nd.Name == tag && nd.InnerText == val)
					{
                        if (bad) return false;
                        nd.ParentNode.RemoveChild(nd); 
                        docauth.Save(authinfFile);
                        return false;
                    }
				}

				// A Del of text that no entry has removes nothing and adds nothing.
				if (!bad) return false;
				// A new entry is appended after the existing children of the root.
				XmlElement ele = docauth.CreateElement(tag);
				XmlNode node = rt.AppendChild(ele);
				node.InnerText = val;
			}
			else 
			{
				// A missing file is created holding only this entry, with val escaped for XML. The
				// tag name is used as it is given.
				docauth.LoadXml("<?xml version='1.0' encoding='utf-8' ?><authinfo><" + tag + ">" + 
					System.Security.SecurityElement.Escape(val) + "</" + tag + "></authinfo>");
			}
			docauth.Save(authinfFile);
			// true only when a new element was appended, or when the file was created.
			return true;
		}

		private void comboAuthor_SelectedIndexChanged(object sender, EventArgs e)
		{			
			// Any text with "<" counts as the placeholder. A real author selection does nothing
			// here.
			if (comboAuthor.Text.IndexOf("<") >= 0)
			{
				AddEntryDialog na = new AddEntryDialog("New Author", "Enter Author Name");
				if(na.ShowDialog (this) == DialogResult.OK)
				{
					string nauth = na.Value; 
					// false means the author is already in the file, and the combo is left
					// unchanged.
					if(AddAuthXML(nauth,"auth",true))
					{
						int nx = comboAuthor.Items.Count;
						comboAuthor.Items.Insert(nx - 1,nauth);
						// The -1 step makes the new index an actual change, so the handler runs
						// again and stops at the "<" check.
						comboAuthor.SelectedIndex = -1; comboAuthor.SelectedIndex = nx - 1;
					}
				}
			}
		}

		private void comboAuthComp_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboAuthComp.Text.IndexOf("<") >= 0)
			{
				AddEntryDialog na = new AddEntryDialog("New Author Company", "Enter Author Company");
				if(na.ShowDialog (this) == DialogResult.OK)
				{
					string ncomp = na.Value; 
					if(AddAuthXML(ncomp,"comp",true))
					{
						int nx = comboAuthComp.Items.Count;
						comboAuthComp.Items.Insert(nx - 1,ncomp);
						// The new company sits just before the placeholder, which stays last.
						comboAuthComp.SelectedIndex = -1; comboAuthComp.SelectedIndex = nx - 1;
					}
				}
			}
		}

		private void comboDepartment_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboDepartment.Text.IndexOf("<") >= 0)
			{
				AddEntryDialog na = new AddEntryDialog("New Author Department", "Enter Author Department");
				if(na.ShowDialog (this) == DialogResult.OK)
				{
					string ndept = na.Value; 
					// The author "dept" tag lives in the author file and is separate from the
					// project info "dept" elements.
					if(AddAuthXML(ndept,"dept",true))
					{
						int nx = comboDepartment.Items.Count;
						comboDepartment.Items.Insert(nx - 1,ndept);
						comboDepartment.SelectedIndex = -1; comboDepartment.SelectedIndex = nx - 1;
					}
				}
			}
		}

		private void comboAutEmail_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboAutEmail.Text.IndexOf("<") >= 0)
			{
				AddEntryDialog na = new AddEntryDialog("New Author Email", "Enter Author Email");
				if(na.ShowDialog (this) == DialogResult.OK)
				{
					string nemail = na.Value; 
					// AddAuthXML compares the full InnerText, so entries that differ only in case
					// are kept as separate entries.
					if(AddAuthXML(nemail,"email",true))
					{
						int nx = comboAutEmail.Items.Count;
						comboAutEmail.Items.Insert(nx - 1,nemail);
						comboAutEmail.SelectedIndex = -1; comboAutEmail.SelectedIndex = nx - 1;
					}
				}
			}
		}

		private void comboAutPhone_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboAutPhone.Text.IndexOf("<") >= 0)
			{
				AddEntryDialog na = new AddEntryDialog("New Author AutPhone", "Enter Author AutPhone");
				if(na.ShowDialog (this) == DialogResult.OK)
				{
					string nphone = na.Value; 
					// Same add path as the other author fields, with the "phone" tag.
					if(AddAuthXML(nphone,"phone",true))
					{
						int nx = comboAutPhone.Items.Count;
						comboAutPhone.Items.Insert(nx - 1,nphone);
						comboAutPhone.SelectedIndex = -1; comboAutPhone.SelectedIndex = nx - 1;
					}
				}
			}
		}

		private void comboFax_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboFax.Text.IndexOf("<") >= 0)
			{
				AddEntryDialog na = new AddEntryDialog("New Author Fax", "Enter Author Fax");
				if(na.ShowDialog (this) == DialogResult.OK)
				{
					string nfax = na.Value; 
					// Same add path, with the "fax" tag.
					if(AddAuthXML(nfax,"fax",true))
					{
						int nx = comboFax.Items.Count;
						comboFax.Items.Insert(nx - 1,nfax);
						comboFax.SelectedIndex = -1; comboFax.SelectedIndex = nx - 1;
					}
				}
			}
		}

		private void butDelAuth_Click(object sender, EventArgs e)
		{
			// Empty text and placeholder text are both ignored, so only a real entry can be
			// deleted.
			if (comboAuthor.Text != "" && comboAuthor.Text.IndexOf("<") < 0)
			{
				string msg="Are you sure you want to permanently delete this item?";
				if(MessageBox.Show(msg, "Confirm Author Data Delete", 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes)
				{
					// The result is not used. The combo item is removed whether or not the file
					// had a matching entry.
					AddAuthXML(comboAuthor.Text,"auth",false);
					// Removes the first item equal to the text. If no item matches, nothing
					// changes.
					comboAuthor.Items.Remove(comboAuthor.Text);
				}
			}
		}

		private void butDelComp_Click(object sender, EventArgs e)
		{
			if (comboAuthComp.Text != "" && comboAuthComp.Text.IndexOf("<") < 0)
			{
				string msg="Are you sure you want to permanently delete this item?";
				if(MessageBox.Show(msg, "Confirm Author Data Delete", 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes)
				{
					// Removes the "comp" entry whose text equals the combo text, then the matching
					// combo item.
					AddAuthXML(comboAuthComp.Text,"comp",false);
					comboAuthComp.Items.Remove(comboAuthComp.Text);
				}
			}
		}

		private void butDelDept_Click(object sender, EventArgs e)
		{
			if (comboDepartment.Text != "" && comboDepartment.Text.IndexOf("<") < 0)
			{
				string msg="Are you sure you want to permanently delete this item?";
				if(MessageBox.Show(msg, "Confirm Author Data Delete", 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes)
				{
					// Removes the matching "dept" entry in the author file only. Project info
					// departments are not touched.
					AddAuthXML(comboDepartment.Text,"dept",false);
					comboDepartment.Items.Remove(comboDepartment.Text);
				}
			}
		}

		private void butDelEmail_Click(object sender, EventArgs e)
		{
			if (comboAutEmail.Text != "" && comboAutEmail.Text.IndexOf("<") < 0)
			{
				string msg="Are you sure you want to permanently delete this item?";
				if(MessageBox.Show(msg, "Confirm Author Data Delete", 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes)
				{
					// Same delete path, with the "email" tag.
					AddAuthXML(comboAutEmail.Text,"email",false);
					comboAutEmail.Items.Remove(comboAutEmail.Text);
				}
			}
		}

		private void butDelPhone_Click(object sender, EventArgs e)
		{
			if (comboAutPhone.Text != "" && comboAutPhone.Text.IndexOf("<") < 0)
			{
				string msg="Are you sure you want to permanently delete this item?";
				if(MessageBox.Show(msg, "Confirm Author Data Delete", 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes)
				{
					// Same delete path, with the "phone" tag.
					AddAuthXML(comboAutPhone.Text,"phone",false);
					comboAutPhone.Items.Remove(comboAutPhone.Text);
				}
			}
		}

		private void butDelFax_Click(object sender, EventArgs e)
		{
			if (comboFax.Text != "" && comboFax.Text.IndexOf("<") < 0)
			{
				string msg="Are you sure you want to permanently delete this item?";
				if(MessageBox.Show(msg, "Confirm Author Data Delete", 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes)
				{
					// Same delete path, with the "fax" tag.
					AddAuthXML(comboFax.Text,"fax",false);
					comboFax.Items.Remove(comboFax.Text);
				}
			}
		}

        private void cmbPolling_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Kept in the options file's polling element, as comboZoom keeps pagewidth.
            docopt.Load(optFile);
            XmlNodeList m = docopt.GetElementsByTagName("polling");
            // Options_Load makes sure a polling element exists before this handler can run.
            m[0].InnerText = cmbPolling.Text;
            // Saved at once, like the zoom. tbPoll is not updated here.
            docopt.Save(optFile);
        }
    }
}
