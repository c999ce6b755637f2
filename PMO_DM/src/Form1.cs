/*
 * A small always-on-top toolbar, started with one comma-separated argument, opens an artifact in
 * Word or Excel and, on "Save and Quit", rewrites its author, date and version labels before
 * saving it to the template path. Main parses the argument into static fields. Form1_Load works
 * out the previous version, reads up to five stakeholders, loads that version's author record from
 * artdata.xml in the output directory, and calls InsertWord or InsertExcel once. Preferences edits
 * the author record. SavTempl then replaces footers, body labels, revision rows and report cells,
 * saves, and stores the record under the new version key. The buttons and closing the form end by
 * killing the process.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.Excel;
using System.Diagnostics;
using System.Reflection;
using PMO_GUI.ObjectModel;

namespace PMO_DM
{

	/// <summary>
	/// Create documents from word or excell templates
	/// </summary>

	public partial class Form1 : Form
	{
		/// <summary>
		/// Passed for every optional COM argument of Word's Find.Execute, SaveAs2000 and Quit.
		/// </summary>
		static private object missing = System.Reflection.Missing.Value;
		/// <summary>
		/// Find.Execute replaces nothing unless told how many: old labels are replaced wherever they are.
		/// </summary>
		static private object replAll = WdReplace.wdReplaceAll;
		static private string outDir;
		static private string inPath;
		static private string rtfPath;
		static private string outFile;
		/// <summary>
		/// The split command-line argument; Main reads indexes 0 to 14.
		/// </summary>
		static private string [] stInfo;
		static private string shOption = "";
		static private string stkPath = "";
		static private string artPath = "";
		/// <summary>
		/// Decides the host application: ".doc" opens Word, ".xls" opens Excel, and any other value
		/// opens neither.
		/// </summary>
		static private string extn =".rtf";
		static private string wsURL = "";
		static private string artVers = "";
		static private string distrList;
		static private string atendList;
		static private string atendData;
		static private string artDate = "";
		/// <summary>
		/// The save target. It is replaced by rtfPath when that is non-empty, and whether it
		/// contains ".doc" or ".xls" picks how SavTempl saves.
		/// </summary>
		static private string currTemplate = "wDoc.rtf";
		static private string pgWidth;
		/// <summary>
		/// The new version in dotted form, e.g. an argument of "2-1" becomes "2.1".
		/// </summary>
		static private string newVers;
	
		/// <summary>
		/// Set by both buttons before they quit, so DocClose and XlsClose don't click Quit a second
		/// time while Word or Excel shuts down.
		/// </summary>
		bool bQuit;
        /// <summary>
        /// True only after Preferences changed the author data; SavTempl then saves even when Word
        /// has nothing to undo.
        /// </summary>
        bool bPref;
		/// <summary>
		/// Guards the single insert in Form1_Load and tells the Quit button whether a host
		/// application has to be quit.
		/// </summary>
		bool bInsWord = false;
		Microsoft.Office.Interop.Word.Document AuxWord_doc;

		private Microsoft.Office.Interop.Word.Application Word_App;
		private string curVers ="";
		private string commonPath = "";
		private Microsoft.Office.Interop.Excel.Application Excel_app;
		private Microsoft.Office.Interop.Excel.Workbooks workbooks;
		private Microsoft.Office.Interop.Excel._Workbook workbook;
		private Microsoft.Office.Interop.Excel._Worksheet worksheet;
		private System.Windows.Forms.Label label5;
		private NETXP.Controls.XPButton butCancel;
		private NETXP.Controls.XPButton butExit;
		private NETXP.Controls.XPButton butPref;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Number of stakeholder slots replStk treats as live. It is at most 5 and counts empty
		/// Name elements too.
		/// </summary>
		int nstk = 5;
		/// <summary>
		/// Five fixed slots, filled in order with empty names skipped, so unused trailing slots
		/// stay "".
		/// </summary>
		private string[] stkNames = {"","","","",""};
		private string[] stkTitles={"","","","",""};
		/// <summary>
		/// Author record of the previous version; its values form the text that replBody searches
		/// for.
		/// </summary>
		private PMO_GUI.ObjectModel.ArtData artData = new PMO_GUI.ObjectModel.ArtData();
        /// <summary>
        /// Author record written into the document and saved under the new version key.
        /// </summary>
        private PMO_GUI.ObjectModel.ArtData newartData = new PMO_GUI.ObjectModel.ArtData();
		public Form1()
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
	    	System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.label5 = new System.Windows.Forms.Label();
			this.butCancel = new NETXP.Controls.XPButton();
			this.butExit = new NETXP.Controls.XPButton();
			this.butPref = new NETXP.Controls.XPButton();
			this.SuspendLayout();
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(225, 150);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(3, 3);
			this.label5.TabIndex = 10;
			this.label5.Text = "label5";
			// 
			// butCancel
			// 
			this.butCancel.BackColor = System.Drawing.Color.GhostWhite;
			this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butCancel.Image = ((System.Drawing.Image)(resources.GetObject("butCancel.Image")));
			this.butCancel.Location = new System.Drawing.Point(3, 48);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(108, 21);
			this.butCancel.TabIndex = 41;
			this.butCancel.Text = "Quit";
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// butExit
			// 
			this.butExit.BackColor = System.Drawing.Color.GhostWhite;
			this.butExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butExit.Image = ((System.Drawing.Image)(resources.GetObject("butExit.Image")));
			this.butExit.Location = new System.Drawing.Point(3, 24);
			this.butExit.Name = "butExit";
			this.butExit.Size = new System.Drawing.Size(108, 21);
			this.butExit.TabIndex = 41;
			this.butExit.Text = "Save and Quit";
			this.butExit.Click += new System.EventHandler(this.butExit_Click);
			// 
			// butPref
			// 
			this.butPref.BackColor = System.Drawing.Color.GhostWhite;
			this.butPref.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.butPref.Image = ((System.Drawing.Image)(resources.GetObject("butPref.Image")));
			this.butPref.Location = new System.Drawing.Point(3, 0);
			this.butPref.Name = "butPref";
			this.butPref.Size = new System.Drawing.Size(108, 21);
			this.butPref.TabIndex = 41;
			this.butPref.Text = "Preferences";
			this.butPref.Click += new System.EventHandler(this.butPref_Click);
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(114, 71);
			this.ControlBox = false;
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.butExit);
			this.Controls.Add(this.butPref);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form1";
			this.ShowInTaskbar = false;
			this.Text = "Document Maker";
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.VisibleChanged += new System.EventHandler(this.Form1_VisibleChanged);
			this.ResumeLayout(false);
		}
		#endregion
		/// <summary>
		/// The main entry point application.
		/// </summary>
		#region main entry point
		[STAThread]
		static void Main(string[] args) 
		{
      
			// The argument needs at least 15 comma-separated fields, in which "~|~" stands for a
			// space; fewer fields throw, and the catch below ends the program.
			try
			{
				if(args.Length>0)
				{
					string s = args[0];
					stInfo = s.Split(',');

					inPath	= stInfo[0].Replace("~|~"," ");
					rtfPath = stInfo[1].Replace("~|~"," ");
					outDir	= stInfo[2].Replace("~|~"," ");
					outFile	= stInfo[3].Replace("~|~"," ");
					shOption = stInfo[4].Replace("~|~"," ");
					// Field 6 is the web-service URL and field 5 the extension, so the order
					// differs from the field order.
					wsURL = stInfo[6].Replace("~|~"," ");
					extn = stInfo[5];
					artVers = stInfo[7];
					stkPath = stInfo[8].Replace("~|~"," ");
					// The artdata file is expected beside the stakeholder list, with only that
					// name segment changed.
					artPath = stkPath.Replace("stakeholder_list","artdata");
					artDate = stInfo[9].Replace("~|~"," ").Replace('_','.');
					// Pipes separate the recipients, e.g. "A|B" becomes "A, B".
					distrList = stInfo[10].Replace("~|~"," ").Replace("|",", ");
					atendList =  stInfo[11].Replace("~|~"," ");
					// A raw comma would split the argument, so commas inside the attendance data
					// arrive as "~||~".
					atendData =  stInfo[12].Replace("~|~"," ").Replace("~||~",",");
					pgWidth = stInfo[13];
					newVers = stInfo[14].Replace("-",".");	
				}
				else
				{
					// With no argument the paths stay empty; "wDoc" leaves the window title
					// unchanged in Form1_Load.
					inPath	= "";
					rtfPath = "";
					outDir	= "";
					outFile	= "wDoc";
					shOption = "";
				}
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("Wrong input!");
				System.Windows.Forms.Application.Exit();
				return;
			}
			System.Windows.Forms.Application.Run(new Form1());
		}
		#endregion
		private void Form1_Load(object sender, System.EventArgs e)
		{
			// For Word the bar stays hidden until DocOpen sees the artifact document open.
			if(extn==".doc") {Visible = false;}

			// Mono shrinks the window when ControlBox is set after ClientSize, so the bar gets
			// its designed size back here.
			ClientSize = new System.Drawing.Size(114, 71);
			SetDesktopLocation(5,5);
			bQuit = false;
			// curVers is the previous version in dashed form, e.g. "1-3" gives "1-2". A
			// non-numeric minor part makes int.Parse throw; without a dash curVers stays "".
			if(artVers.IndexOf("-")>=0)
			{
				string [] parVers = artVers.Split('-');
				int curvs = int.Parse(parVers[1])-1;
				curVers  = parVers[0] +"-"+ curvs.ToString();
			}
      
			// Close goes through Form1_Closing, which kills the process.
			if(!File.Exists(inPath)) 
			{
				System.Windows.Forms.MessageBox.Show("The artifact was deleted outside PPMO.");			
				Close();
			}
			
			bQuit = false;
			if(rtfPath!="") 
			{
				currTemplate = rtfPath;
				
			}
			// An empty output directory falls back to the working directory, which then also holds
			// artdata.xml.
			if(outDir=="") {outDir = Directory.GetCurrentDirectory();}
			commonPath = outDir+"\\artdata.xml";
			if(outFile!="wDoc") {this.Text="Document: "+outFile+extn; }
			if(stkPath!="")
			{
				if (File.Exists(stkPath))
				{
					XmlDocument xmlstk = new XmlDocument();
					xmlstk.Load(stkPath);
					XmlNodeList NodeName = xmlstk.GetElementsByTagName("Name");
					XmlNodeList NodeTitle = xmlstk.GetElementsByTagName("Project_Role");
					// Only the first five Name elements are read. Project_Role elements are
					// matched by the same index, so there must be at least as many of them.
					nstk = Math.Min(5,NodeName.Count);
					int j=0;
					for(int i=0; i<nstk; i++)
					{
						if(NodeName[i].InnerText!="")
						{
							stkNames[j]=NodeName[i].InnerText;
							stkTitles[j]=NodeTitle[i].InnerText;	
							j++;
						}
					}
				}
				//artifactdata
				try
				{
					// Throws when the file or the key is missing, which sends control to the
					// seeding branch below.
					VersionArtData.Collection artCol = VersionArtData.Collection.LoadFromXml(commonPath);
					// Version keys are "v" plus major-minor. If the collection file or key is
					// missing, it is seeded from the artdata file under the current version; the
					// records it holds stay.
					artData = artCol["v"+curVers];
				}
				catch(Exception)
				{	
					// Without an artdata file, artData keeps its default record and nothing is
					// saved.
					if(artPath!=string.Empty && File.Exists(artPath))
					{
                        VersionArtData.Collection artCol = new VersionArtData.Collection();	
						try{artCol = VersionArtData.Collection.LoadFromXml(commonPath);}
						catch{}
						artData = PMO_GUI.ObjectModel.ArtData.LoadFromXML(artPath);
						artCol.Add(new VersionArtData("v"+curVers,artData));   
						artCol.Save(commonPath);
					}
				}
                // Rebuilt from artData only when a stakeholder path was given.
                newartData = new PMO_GUI.ObjectModel.ArtData(artData);
			}
			// Keeps the host application from being started twice if Load runs again.
			if(!bInsWord)
			{
				bInsWord = true;
				if(extn ==".doc") {InsertWord();}
				if(extn==".xls") {InsertExcel();}
			}

		}

		private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Once the bar runs, killing the process is the only way this program exits. It also
			// ends any COM references held to Word or Excel.
			System.Diagnostics.Process.GetCurrentProcess().Kill();
		}
		private void SavTempl()
		{
			// When the author data wasn't changed, a failed Undo means the user made no edit. Word
			// then quits unsaved and nothing is written, not even artdata.xml. Otherwise the
			// undone step is redone.
			if(extn==".doc"&&!bPref)
			{
				{
					object undo = 1;
					if(!AuxWord_doc.Undo(ref undo))
					{
						object saveChanges = false;
						Word_App.Quit(ref saveChanges, ref missing, ref missing);
						return;
					}
					AuxWord_doc.Redo(ref undo);
				}
			}
			if(currTemplate.Length>0)
			{
				this.Text = "Saved: "+currTemplate;
				// Word collections here are 1-based, hence the loops from 1 to Count.
				if(currTemplate.IndexOf(".doc")>=0)
				{
					//Footer
					int nsec = AuxWord_doc.Sections.Count;
					for(int j=1; j<=nsec; j++)
					{
						IEnumerator ienum = AuxWord_doc.Sections[j].Footers.GetEnumerator();
						replFoot(ienum, newVers);
					}
				
					replBody(AuxWord_doc);
					
					int numtb = AuxWord_doc.Tables.Count;
					for(int i=1; i<=numtb; i++)
					{
						Table tb = AuxWord_doc.Tables[i];
						replTables(tb);
					}
					//Status_Report
					if(outFile.IndexOf("Project_Status_Report")>=0)
					{
						string [] cellText = {artDate, newartData.AuthorName};
						replStatusRep(cellText);
					}
					//Meeting_Minute
					if(outFile.IndexOf("Meeting_Minute")>=0)
					{
						string [] cellText1 = {newartData.AuthorName, newartData.AuthorEmail, newartData.AuthorPhone, newartData.AuthorFax};
						replMeetingMinAuth(cellText1);
					}
					// Cleared before saving, so a later Quit click doesn't try to quit the host
					// again.
					bInsWord = false;
					SaveWordDoc(currTemplate);
				}
				else
					if(currTemplate.IndexOf(".xls")>=0)
				{
					bInsWord = false;
					SaveExcel(currTemplate);
				}	
                // Throws if artdata.xml is absent; butExit_Click reports that as a failed save.
                VersionArtData.Collection artCol = VersionArtData.Collection.LoadFromXml(commonPath);
                // This entry's key is "v" plus newVers with dots turned back into dashes, as every reader looks it up.
                artCol.Add(new VersionArtData("v"+newVers.Replace(".","-"), newartData));
                artCol.Save(commonPath);

				
			}

		}
		/// <summary>
		/// In each header or footer, the text from "Version:" to the end of its range becomes the
		/// find string, and it is replaced by "Version: " plus vers.
		/// </summary>
		private void replFoot(IEnumerator ienum, string vers)
		{
			Microsoft.Office.Interop.Word.HeaderFooter foot = null;
			while ( ienum.MoveNext() )
			{
				foot = (Microsoft.Office.Interop.Word.HeaderFooter)ienum.Current;
				string stfn = foot.Range.Text;
				string stvr = "Version:";
				int indx = stfn.IndexOf(stvr);
				if(indx>=0)
				{
					object findstr = stfn.Substring(indx);
					object repstr = "Version: "+vers;
					Find fnfot = foot.Range.Find;
					fnfot.Execute(ref findstr, ref missing, ref missing,
						ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref repstr,
						ref replAll, ref missing, ref missing, ref missing, ref missing);
				}
			}
	
		}
		private void replBody(Microsoft.Office.Interop.Word.Document Wd)
		{
			// stArray holds the text to find and replArray its replacement at the same index, so both
			// arrays must keep the same length and order. "Fax    :" and the trailing space in
			// "version " must match the template text exactly.
			string[] stArray= {"Version:","version ", "Reporting Period:","Prepared By:","Date:","Email:","Phone:","Fax    :", "Author:"};
			string[] replArray={"Version:","version", "Reporting Period:","Prepared By:","Date:","Email:","Phone:","Fax    :", "Author:"};
			// The artifact's last write time, formatted mm.dd.yyyy with zero padding: day 5, month
			// 3 gives "03.05.yyyy".
			System.DateTime modDate= System.IO.Directory.GetLastWriteTime(inPath);
            string dy = modDate.Day.ToString();
			if(dy.Length<2) {dy="0"+dy;}
            string mn = modDate.Month.ToString();
			if(mn.Length<2) {mn="0"+mn;}
			string yr = modDate.Year.ToString();
		    string fdate = mn +"."+dy+"."+ yr;
			//local date
			System.DateTime sysdate= System.DateTime.Today;
            dy = sysdate.Day.ToString();
			if(dy.Length<2) {dy="0"+dy;}
            mn = sysdate.Month.ToString();
			if(mn.Length<2) {mn="0"+mn;}
			yr = sysdate.Year.ToString();
		    string currdate = mn +"."+dy+"."+ yr;
		   
		    stArray[3] = stArray[3] + " "+ artData.AuthorName;
			stArray[4] = stArray[4] + " "+ fdate;
			stArray[5] = stArray[5] + " "+ artData.AuthorEmail;
			stArray[6] = stArray[6] + " "+ artData.AuthorPhone;
			stArray[7] = stArray[7] + " "+ artData.AuthorFax;
            stArray[8] = stArray[8] + " "+ artData.AuthorName;
			replArray[3] = replArray[3] + " "+ newartData.AuthorName;
			replArray[4] = replArray[4] + " "+ currdate;
			replArray[5] = replArray[5] + " "+ newartData.AuthorEmail;
			replArray[6] = replArray[6]+ " "+ newartData.AuthorPhone;
			replArray[7] = replArray[7]+ " "+ newartData.AuthorFax;
            replArray[8] = replArray[8] + " "+ newartData.AuthorName;
			//Version
			string vers="";
			// The old version in dotted form: "1-3" gives "1.2", which is what the document is
			// expected to show. Without a dash vers is "".
			if(artVers.IndexOf("-")>=0)
			{
				string [] parVers = artVers.Split('-');
				int curvs = int.Parse(parVers[1])-1;
				vers = parVers[0] +"."+ curvs.ToString();
			}
			//Date
			string ntext = Wd.Content.Text;
			
			// The find string is cut from the document at the label, as long as the label plus "
			// mm.dd.yyyy - mm.dd.yyyy" (17 + 25 = 42 characters), so whatever period stands there
			// is replaced.
			int indx=ntext.IndexOf(stArray[2]);
			if(indx>=0)
			{
				string dt = "  "+fdate+" - "+currdate;
				int ilen = stArray[2].Length+dt.Length;
				stArray[2] =ntext.Substring(indx,ilen);	
				replArray[2] = replArray[2]+ "  "+fdate+" - "+currdate;
			}
			stArray[0] = stArray[0]+" "+vers;
			stArray[1] = stArray[1]+" "+vers;
			replArray[0] =replArray[0] + " "+ newVers;
			replArray[1] =replArray[1] + " "+ newVers;
			int nParam = stArray.Length;
			for(int i=0; i<nParam; i++)
			{
				object findstr = stArray[i];
				object repstr = replArray[i];
				Find fnot = Wd.Content.Find;
				// A failed replacement skips only that label.
				try
				{
					fnot.Execute(ref findstr, ref missing, ref missing,
						ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref repstr ,
						ref replAll, ref missing, ref missing, ref missing, ref missing);
				}
				catch{} 
			}
	
		}
		private void replTables(Microsoft.Office.Interop.Word.Table tb)
		{																				
			// A revision table is recognised only if its header cells contain these four labels in
			// this column order. A fifth column makes cellArray go out of range, which the catch
			// treats as no match.
			string[] cellArray = {"Version", "Issue Date", "Modified By", "Revision Summary"};
			//local date
			System.DateTime sysdate= System.DateTime.Today;
            string dy = sysdate.Day.ToString();
			if(dy.Length<2) {dy="0"+dy;}
            string mn = sysdate.Month.ToString();
			if(mn.Length<2) {mn="0"+mn;}
			string yr = sysdate.Year.ToString();
		    string currdate = mn +"."+dy+"."+ yr;
			string[] cellTxt = {newVers,currdate, newartData.AuthorName, "Document Updated"};
			int i = 0;
			int ncol = tb.Columns.Count;
			int nrw = tb.Rows.Count;
			bool tablFl = true;
			for (i=1;i<=ncol;i++)
			{
				try
				{
					string celltxt = tb.Range.Columns[i].Cells[1].Range.Text;
					if(celltxt.IndexOf(cellArray[i-1])<0)
					{
						tablFl=false;
						break;
					}
				}
				catch
				{
					tablFl=false;
					break;
				}
			}
			if(tablFl)
			{
				bool nrwFl = false;
				// From row 3 on, the first row whose first cell has no '.' (no version written
				// yet) receives the new entry.
				for (i=3;i<=nrw;i++)
				{
					if(tb.Rows[i].Cells[1].Range.Text.IndexOf('.')<0)
					{
						for(int j=0; j<cellTxt.Length; j++)
						{
							tb.Rows[i].Cells[j+1].Range.Text = cellTxt[j];
						}
						nrwFl=true;
						break;
					}
				}
				if(!nrwFl)
				{
					
					// When every row is filled, Rows.Add inserts a new row before the last row.
					object beforeRow= tb.Rows[nrw];
					Row nrow =tb.Rows.Add(ref beforeRow);
					for(int j=0; j<cellTxt.Length; j++)
					{
						nrow.Cells[j+1].Range.Text = cellTxt[j];
					}
				}
			}
		}
			
		private void SaveWordDoc(string wfile)
		{
			object fileName= wfile;
		
			try
			{
				// Saves under the template path. Word quits only after a successful save, and
				// without saving again.
				AuxWord_doc.SaveAs2000(ref fileName, ref missing, ref missing, ref missing, 
					ref missing, ref missing, ref missing, ref missing, ref missing, 
					ref missing, ref missing);
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("Word failed to save current document. Try to save workbook manually.");
				// Word stays open with the document, to be saved by hand.
				return;
			}
			object saveChanges =  false;
			Word_App.Quit(ref saveChanges, ref missing, ref missing);
		}
		private void SaveExcel(string xsfile)
		{	
			try
			{
				worksheet.SaveAs(xsfile, missing, missing, missing, missing, missing, missing, missing, missing);
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("Excell failed to save current workbook. Try to save workbook manually.");
				// Excel stays open with the workbook, to be saved by hand.
				return;
			}
			// Only the Excel started here is quit: another one may be the user's.
			Excel_app.Quit();
		}
		private void butExit_Click(object sender, System.EventArgs e)
		{
			// Set first so DocClose, raised while Word quits, doesn't click Quit.
			bQuit = true;
			try 
			{
				SavTempl();
			}
			catch(Exception ex) {System.Windows.Forms.MessageBox.Show("Saving failed: "+ex.Message);}
			// The process ends whether or not saving succeeded.
			System.Diagnostics.Process.GetCurrentProcess().Kill();
			Close();
		}

		private void butCancel_Click(object sender, System.EventArgs e)
		{
			bQuit = true;
			// The host is quit only when it was started and not already quit by a save.
			if(bInsWord)
			{
				if(extn ==".doc")
				{
					object saveChanges = false;
					try
					{
						Word_App.Quit(ref saveChanges, ref missing, ref missing);
					}
					catch
					{
						System.Windows.Forms.MessageBox.Show("Word didn't respond to Quit command. Please try to quit word manually.");
					}
				}
				if(extn==".xls")
				{
					// Only the Excel started here is quit, its workbook unsaved.
					Excel_app.DisplayAlerts = false;
					Excel_app.Quit();
				}
				bInsWord = false;
			}
			System.Diagnostics.Process.GetCurrentProcess().Kill();
			Close();
		}
		private void invokeHelper(Microsoft.Office.Interop.Word.Dialog dlg, string member, string dlgValue)
		{
			Type objectType = typeof(Microsoft.Office.Interop.Word.Dialog);
			// Sets the named property on a Word dialog through late binding, with the value passed
			// as a string.
			objectType.InvokeMember(
				member,
				BindingFlags.Public | BindingFlags.SetProperty | BindingFlags.Instance,
				null,
				dlg,
				new object[] { dlgValue.ToString()});
		}
		private void replStk()
		{
			// The empty fifth label always matches, because IndexOf("") returns 0. A sixth column
			// goes out of range, and the catch rejects the table.
			string[] cellArray = {"Name", "Title", "Signature","Date",""};
			//local date
			System.DateTime sysdate= System.DateTime.Today;
            string dy = sysdate.Day.ToString();
			if(dy.Length<2) {dy="0"+dy;}
            string mn = sysdate.Month.ToString();
			if(mn.Length<2) {mn="0"+mn;}
			// Two-digit year here, e.g. "mm.dd.yy".
			string yr = sysdate.Year.ToString().Substring(2);
		    string currdate = mn +"."+dy+"."+ yr;
			int i = 0;
			int numtb = AuxWord_doc.Tables.Count;
			for(int j=1; j<=numtb; j++)
			{
				Table tb = AuxWord_doc.Tables[j];
				int lastCol = tb.Columns.Count;
				if(lastCol>3)
				{
					bool tablFl = true;
					for (i=1;i<=lastCol;i++)
					{
						try
						{
							string celltxt = tb.Range.Columns[i].Cells[1].Range.Text.Trim();
							if(celltxt.IndexOf(cellArray[i-1])<0)
							{
								tablFl=false;
								break;
							}
						}
						catch
						{
							tablFl=false;
							break;
						}
					}
					if(tablFl)
					{
						int lastrow = tb.Rows.Count;
						// Row i holds stakeholder slot i-2 below the header. An empty slot name
						// also matches by IndexOf, so that cell is left alone. The date cell is
						// rewritten only when a name or title changed, and rows past nstk are
						// cleared.
						for(i=2; i<=lastrow; i++)
						{
							bool tablFl1 = false;
							if(i-2<nstk)
							{
								if(tb.Rows[i].Cells[1].Range.Text.IndexOf(stkNames[i-2])<0)
								{
									tablFl1=true;
									tb.Rows[i].Cells[1].Range.Text = stkNames[i-2];
								}
								if(tb.Rows[i].Cells[2].Range.Text.IndexOf(stkTitles[i-2])<0)
								{
									tablFl1=true;
									tb.Rows[i].Cells[2].Range.Text = stkTitles[i-2];
								}
								if(tablFl1) 
								{
									tb.Rows[i].Cells[4].Range.Text = currdate;
								}
							}
							else
							{
								tb.Rows[i].Cells[1].Range.Text = "";
								tb.Rows[i].Cells[2].Range.Text = "";
								tb.Rows[i].Cells[3].Range.Text = "";
								tb.Rows[i].Cells[4].Range.Text = "";
							}
						
						}
					}
				}
			}
		}
		private void replStatusRep(string[] cellText)
		{
			string[] cellItems = {"Report Date:", "Reported By:"};
			int nCellRepl = cellItems.Length;
			int nTb = AuxWord_doc.Tables.Count;
			// Fills the cell after "Report Date:" with the artifact date and the cell after
			// "Reported By:" with the new author.
			replCells(cellItems, cellText, nCellRepl, nTb);
		}
		private void replStatusRepSTK()
		{
			string[] cellItems = {"Distribution List:"};
			string[] cellText = {distrList};
			int nCellRepl = cellItems.Length;
			int nTb = AuxWord_doc.Tables.Count;
			replCells(cellItems, cellText, nCellRepl, nTb);
		}
		private void replMeetingMin()
		{
			if(atendData!="")
			{
				string[] cellText = {"","","",""};
				char[] delim ={'|'};
				try{cellText = atendData.Split(delim);}
				catch{}
				string[] cellItems = {"Meeting:","Location:","Date:","Time:"};
				// atendData needs at least four '|' parts: meeting, location, time, date. The last
				// two swap here to follow the label order, and fewer parts throw.
				string[] cellText1 = {cellText[0],cellText[1],cellText[3],cellText[2]};
				int nCellRepl = cellItems.Length;
				int nTb = AuxWord_doc.Tables.Count;
				replCells(cellItems, cellText1, nCellRepl, nTb);
			}
		}
		private void replMeetingMinAuth(string[] cellText)
		{
			string[] cellItems = {"Prepared By:", "Email :", "Phone:", "Fax:"};
			int nCellRepl = cellItems.Length;
			int nTb = AuxWord_doc.Tables.Count;
			replCells(cellItems, cellText, nCellRepl, nTb);
		}
		/// <summary>
		/// Every table is scanned, odd-numbered cells are taken as labels, and the matching value
		/// goes into the next cell. Empty values leave the cell as it is, and errors in a row, such
		/// as a missing next cell, are skipped.
		/// </summary>
		private void replCells(string[] cellItems, string[] cellText, int nCellRepl, int nTb)
		{
			for(int tabIndx=1; tabIndx<=nTb; tabIndx++)
			{
				Table tb = AuxWord_doc.Tables[tabIndx];
				int nrows = tb.Rows.Count;
				for(int i=1; i<=nrows; i++)
				{
					int ncol = tb.Rows[i].Cells.Count;
					for(int j=1; j<=ncol; j+=2)
					{
						try
						{
							string celltxt = tb.Rows[i].Cells[j].Range.Text.Trim();
							for(int k=0; k<nCellRepl; k++)
							{
								if(celltxt.IndexOf(cellItems[k])>=0)
								{
									try
									{
										if(cellText[k]!="")
										{
											tb.Rows[i].Cells[j+1].Range.Text = cellText[k];
										}
									}
									catch{}
								}
							}

						}
						catch{}
					}
				}
			}
		}
		private void replAtendTables(int ind)
		{
			int j = 0;
			// Rows are separated by ';' and cells by '|'. Table row 1 is the header, so nrows
			// counts the data rows.
			string[] values = atendList.Split(';');
			int nvals = values.Length;
			Table tb = AuxWord_doc.Tables[ind];
			int nrows = tb.Rows.Count-1;
			if(nrows<nvals)
			{
				object tmprow = tb.Rows[nrows+1];
				for(j=nrows; j<nvals; j++)
				{
					tb.Rows.Add(ref tmprow);
				}
			}
			else
				if(nrows>nvals)
			{
				// Deletion keeps at least two data rows. With three values and four data rows, ini
				// is 3 and Rows[3] is deleted once, which leaves three data rows.
				int ini = Math.Max(nvals, 2);
				// Each delete shifts the later rows up into the same index.
				for(j=ini; j<nrows; j++)
				{
					tb.Rows[ini].Delete();
				}
			}
			int nparams = nvals+1;
			for(j=2; j<=nparams; j++)
			{
				string [] vals = values[j-2].Split('|');
				int nval = vals.Length;
				// A row whose first value is empty keeps its existing cells.
				if(vals[0]!="")
				{
					for(int i=0; i<nval; i++)
					{
						tb.Rows[j].Cells[i+1].Range.Text = vals[i];
					}
				}
			}
			// The table keeps two data rows for a single value, so the extra one is removed here.
			if(nvals==1)
			{
				try
				{
					tb.Rows[3].Delete();
				}
				catch{}
			}
				
		}
		private void butPref_Click(object sender, System.EventArgs e)
		{
			if(currTemplate.Length>0)
			{
				ReplCommonInfo();
			}
		}
        private void ReplCommonInfo()
		{
            // Reset on each open, so only the last dialog result counts.
            bPref = false;
			ArtData oldInfo = new ArtData();
			commonPath = outDir+"\\artdata.xml";
			try 
			{
                VersionArtData.Collection artCol = VersionArtData.Collection.LoadFromXml(commonPath);
                artData = artCol["v"+curVers];
				oldInfo.tboxAuthor.Text = artData.AuthorName;
				oldInfo.tboxEmail.Text = artData.AuthorEmail;
				oldInfo.tboxPhone.Text = artData.AuthorPhone;
				oldInfo.tboxFax.Text = artData.AuthorFax;
			} 
			catch
			{
                // The collection is seeded with empty author data under the current version so
                // later loads find a key; the records it holds stay.
                VersionArtData.Collection artCol = new VersionArtData.Collection();	
                try{artCol = VersionArtData.Collection.LoadFromXml(commonPath);}
                catch{}
                artCol.Add(new VersionArtData("v"+curVers, new PMO_GUI.ObjectModel.ArtData()));   
                artCol.Save(commonPath);
            }
			// The dialog's four text boxes are prefilled with the previous record when it loaded.
			if(oldInfo.ShowDialog()==DialogResult.OK) 
			{
				newartData.AuthorName = oldInfo.tboxAuthor.Text;
                newartData.AuthorEmail = oldInfo.tboxEmail.Text;
                newartData.AuthorPhone = oldInfo.tboxPhone.Text;
                newartData.AuthorFax = oldInfo.tboxFax.Text;
                // For status reports only a changed name counts as a change; for other documents
                // any of the four fields does.
                bool authorsModif = newartData.AuthorName!=artData.AuthorName;
				if(outFile.IndexOf("Project_Status_Report")<0)
				{
                    authorsModif = newartData.AuthorName!=artData.AuthorName || newartData.AuthorEmail!=artData.AuthorEmail ||
					newartData.AuthorPhone!=artData.AuthorPhone || newartData.AuthorFax!=artData.AuthorFax;
				}
				if(authorsModif)
				{
					bPref = true;
				}
			}
		}
		#region Events
		public void DocClose(Microsoft.Office.Interop.Word.Document wdoc, ref bool cancel)
		{
			cancel = false;
			try
			{
				// Closing the artifact document from Word acts like the Quit button, unless a
				// button is already quitting.
				if(wdoc.Name==AuxWord_doc.Name&&!bQuit)
				{this.butCancel.PerformClick();}
			}
			catch{}
		}
		public void DocOpen(Microsoft.Office.Interop.Word.Document wdoc)
		{
			if(extn ==".doc")
			{
				// The hidden bar appears once the artifact document, matched by name, opens.
				if(wdoc.Name==AuxWord_doc.Name)
				{
					try
					{
						Visible = true; 
					}
					catch{}
				}
			}
		}
		public void XlsClose(Microsoft.Office.Interop.Excel.Workbook wbk, ref bool cancel)
		{
			cancel = false;
			// Closing the workbook from Excel acts like the Quit button, unless a button is
			// already quitting.
			if(wbk.Name==workbook.Name&&!bQuit)
			{
				this.butCancel.PerformClick();
			}
		}

		private void Form1_VisibleChanged(object sender, System.EventArgs e)
		{
			// Whenever the bar's visibility changes, Word is made visible too; failures are
			// ignored.
			if(extn ==".doc")
			{
				try
				{
					Word_App.Visible = true; 
				}
				catch{}
			}
		}
		#endregion

	}
}
