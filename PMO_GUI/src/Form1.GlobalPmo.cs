/*
 * Part of the main form: process-wide settings and callback state, a color table copied from a
 * named NETXP scheme, a search that finds the treeView1 node matching the node selected in
 * treeProjItems, and two static merges that fold a newly built XML document into a file's
 * document. The merge helpers load the file, apply the changes in memory and return the loaded
 * document without saving it; when the file does not exist they return the new document unchanged.
 * Remaining handlers format a time stamp, start a sync, run the login command, enforce trial
 * expiry and refresh the window title through CApplication.ThisApp.TrialLock.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Xml;
using PMO_GUI.ObjectModel.Commands;
using NETXP.Controls;
using NETXP.Controls.Bars;
using NETXP.Controls.Docking;
using NETXP.Controls.TaskPane;
using System.Security.Cryptography;
using System.Windows.Forms.PropertyGridInternal;
using System.Collections.Generic;

namespace PMO_GUI
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		public delegate string AsyncDelegate ( string arg0 , string arg1 , string arg2 , string arg3 , string arg4 , string arg5 , string arg6 , string arg7 , string arg8 , string arg9 , string arg10 , string arg11 , string arg12 , string arg13 ) ;
		public static string ArtifCreateMsg = "" ;
		public static bool bAdmin = true ;
		public static int opt_run = 0 ;
		public static int opt_newproj = 0 ;
		public static int opt_update = 0 ;
		public static bool bUseGlobPMO = true ;

		private static object missing = System.Reflection.Missing.Value ;

		#region Declarations
		//================================================================================
		//
		// Declarations

		public static string servURL = "http://localhost";
		public static string wsURL = "http://localhost/PMODOMService/Service1.asmx";
		public static string regString = "";
		public static string pmoID = "PMO1";
		public static string messID = "";
		public static ArrayList methodFiles = new ArrayList();

		public static bool stkFlag = false;
		public static string oldText = "PersonalPMO" ;

		/// <summary>
		/// The callb_ fields are static, so there is one set per process shared by every Form1
		/// instance and any code that reads or writes them between calls.
		/// </summary>
		public static string callb_message = "";
		public static string callb_projdir = "";
		public static string callb_typedir = "";
		public static int callb_ndown = 0;
		public static XmlDocument callb_docar = null;
		public static XmlNode callb_artnod = null;
		public static XmlNode callb_metnod = null;
		public static XmlNode callb_adnod = null;
		public static XmlNode callb_atendnod = null;
		public static XmlNode callb_stknod = null;
		public static XmlNode callb_codnod = null;
		public static XmlNode callb_propnod = null;
		public static string callb_artold = "";
		public static string callb_smetDate = "";
		public static string callb_newArt = "";
		public static string callb_metFil = "";
		public static XmlDocument callb_sdoc = null;
		public static string callb_downlProj = "";
		public static string callb_strPrj = "";
		public static XmlNodeList callb_wdList = null;
		public static XmlDocument callb_dc = null;
		public static int callb_nCall = 0;
		public static int callb_nDownloaded = 0;
		public static int callb_uriList_Count = 0;
		public static int callb_uriList_Index = 0;
		public static XmlNodeList callb_uriList = null;
		public static XmlDocument callb_dcg = null;
		public static string callb_upldProj = "";
		public static int callb_nupld = 0;

        /// <summary>
        /// Custom color table for CP.
        /// </summary>
        internal class CustomColors : NETXP.Library.IColorTable
        {
            private NETXP.Library.ColorCollection colors;

            /// <summary>
            /// Constructor
            /// </summary>
            public CustomColors(string opt)
            {
                colors = new NETXP.Library.ColorCollection();

                // The option checks are independent ifs, so an unrecognised or null opt matches
                // none and leaves the collection empty. Each color is rebuilt from R, G and B
                // only, which makes every copy fully opaque whatever alpha the source table held.
                if (opt == "Dynamic")
                {
                    foreach (Color pCol in NETXP.Library.ColorTables.Dynamic.Colors)
                    {
                        colors.Add(Color.FromArgb(pCol.R, pCol.G, pCol.B));
                    }
                }
                if (opt == "Classic")
                {
                    foreach (Color pCol in NETXP.Library.ColorTables.Classic.Colors)
                    {
                        colors.Add(Color.FromArgb(pCol.R, pCol.G, pCol.B));
                    }
                }
                if (opt == "XPBlue")
                {
                    foreach (Color pCol in NETXP.Library.ColorTables.XPBlue.Colors)
                    {
                        colors.Add(Color.FromArgb(pCol.R, pCol.G, pCol.B));
                    }
                }
                if (opt == "XPOlive")
                {
                    foreach (Color pCol in NETXP.Library.ColorTables.XPOlive.Colors)
                    {
                        colors.Add(Color.FromArgb(pCol.R, pCol.G, pCol.B));
                    }
                }
                if (opt == "XPSilver")
                {
                    foreach (Color pCol in NETXP.Library.ColorTables.XPSilver.Colors)
                    {
                        colors.Add(Color.FromArgb(pCol.R, pCol.G, pCol.B));
                    }
                }
            }

            /// <summary>
            /// Returns the same collection instance built in the constructor, so changes made
            /// through it by a caller are seen by everyone holding this table.
            /// </summary>
            public NETXP.Library.ColorCollection Colors
            {
                get
                {
                    return colors;
                }
            }
        }
		#endregion

		/// <summary>
		/// Takes the selected node's text and up to two ancestor texts, all lowercased, finds the
		/// matching node under treeView1's first root, selects it and calls prItemProps. Any
		/// exception, such as when nothing is selected, is caught and the click does nothing
		/// further.
		/// </summary>
		private void menuItem6_Click(object sender, System.EventArgs e)
		{
			try
			{
				string pat = treeProjItems.SelectedNode.Text.ToLower();
				string par = "";
				try
				{
					// A root node has a null Parent, so the exception is caught and par stays
					// empty; the search then uses the shorter rule that needs fewer ancestors.
					par = treeProjItems.SelectedNode.Parent.Text.ToLower();
				}
				catch
				{}
				string parpar = "";
				try
				{
					parpar = treeProjItems.SelectedNode.Parent.Parent.Text.ToLower();
				}
				catch
				{}

				treeView1.SelectedNode = FindTreeNode1 ( treeView1.Nodes[0] , pat , par , parpar ) ;
				prItemProps () ;	
			}
			catch
			{}
		}

		/// <summary>
		/// Checks rootNode's direct children in order and descends into each non-matching child
		/// through GetRecursive1 before trying its next sibling, so the first match in depth-first
		/// order wins. Returns null when no node in the tree matches.
		/// </summary>
		TreeNode FindTreeNode1 ( TreeNode rootNode , string pat , string par , string parpar ) 
		{ 
			TreeNode returnNode = null ; 
			string path ;
			int k1 , k2 , k3 ;
			int k4 , k5 ;
			int k6 ;

			foreach ( TreeNode tn in rootNode.Nodes )
			{ 
				path = tn.FullPath.ToLower();

				// With a grandparent, the three texts must sit back to back with one separator
				// character between them: for the path "a\b\c", "a" is at 0, "b" must be at
				// 0+1+1=2 and "c" at 2+1+1=4. IndexOf finds only first occurrences, and only the
				// start position of pat is checked, so a node whose text merely begins with pat
				// also matches.
				if(parpar != "")
				{
					k1 = path.IndexOf(parpar);
					k2 = path.IndexOf(par, k1 + 1);
					k3 = path.IndexOf(pat, k2 + 1);
					if(k1 >= 0 && k2 == k1 + parpar.Length + 1 && k3 == k2 + par.Length + 1)
					{
						returnNode = tn;
						break;
					}
					else
					{
						if((returnNode = GetRecursive1 ( tn , pat , par , parpar ) ) != null )
						{
							break;
						}
					}
				}
				else if(par != "")
				{
					// With only a parent, pat must start one separator character after the first
					// occurrence of par in the path.
					k4 = path.IndexOf(par);
					k5 = path.IndexOf(pat, k4 + 1);
					if(k4 >= 0 && k5 == k4 + par.Length + 1)
					{
						returnNode = tn;
						break;
					}
					else
					{
						if((returnNode = GetRecursive1 ( tn , pat , par , parpar ) ) != null )
						{
							break;
						}
					}
				}
				else
				{
					// With no ancestors, any node whose lowercased path contains pat anywhere is
					// accepted.
					k6 = path.IndexOf(pat);
					if(k6 >= 0)
					{
						returnNode = tn;
						break;
					}
					else
					{
						if((returnNode = GetRecursive1 ( tn , pat , par , parpar ) ) != null )
						{
							break;
						}
					}
				}
			} 

			return returnNode ; 
		} 

		/// <summary>
		/// Applies the same matching rules as FindTreeNode1 to tn's children, recursing
		/// depth-first. It returns null for a leaf or when no descendant matches.
		/// </summary>
		TreeNode GetRecursive1 ( TreeNode tn , string pat , string par , string parpar ) 
		{ 
			TreeNode returnNode = null ; 
			string path ;
			int k1 , k2 , k3 ;
			int k4 , k5 ;
			int k6 ;

			if ( tn.Nodes.Count > 0 ) 
			{ 
				foreach ( TreeNode tn1 in tn.Nodes ) 
				{ 
					path = tn1.FullPath.ToLower();

					if(parpar != "")
					{
						k1 = path.IndexOf(parpar);
						k2 = path.IndexOf(par, k1 + 1);
						k3 = path.IndexOf(pat, k2 + 1);
						if(k1 >= 0 && k2 == k1 + parpar.Length + 1 && k3 == k2 + par.Length + 1)
						{
							returnNode = tn1;
							break;
						}
						else
						{
							// A subtree that contains a match is searched twice, once to test and
							// once to fetch. Both calls return the same node because nothing
							// changes the tree in between.
							if ( GetRecursive1 ( tn1 , pat , par , parpar ) != null ) 
							{ 
								returnNode = GetRecursive1 ( tn1 , pat , par , parpar ); 
								break;
							} 
						}
					}
					else if(par != "")
					{
						k4 = path.IndexOf(par);
						k5 = path.IndexOf(pat, k4 + 1);
						if(k4 >= 0 && k5 == k4 + par.Length + 1)
						{
							returnNode = tn1;
							break;
						}
						else
						{
							if ( GetRecursive1 ( tn1 , pat , par , parpar ) != null ) 
							{ 
								returnNode = GetRecursive1 ( tn1 , pat , par , parpar ); 
								break;
							} 
						}
					}
					else
					{
						k6 = path.IndexOf(pat);
						if(k6 >= 0)
						{
							returnNode = tn1;
							break;
						}
						else
						{
							if ( GetRecursive1 ( tn1 , pat , par , parpar ) != null ) 
							{ 
								returnNode = GetRecursive1 ( tn1 , pat , par , parpar ); 
								break;
							} 
						}
					}
				} 
			} 

			return returnNode ; 
		} 
		/// <summary>
		/// Sizes the docking panels from the primary screen rather than the form: on a
		/// 1920-pixel-wide screen realPanel3 gets 768 pixels (40%) and realPanel1 gets 480 (a
		/// quarter, using integer division).
		/// </summary>
		private void dockingManagerExtender1_Loading(object sender, System.EventArgs e)
		{
			this.realPanel3.Width = (int)(0.4 * Screen.PrimaryScreen.Bounds.Width); 
			this.realPanel1.Width = Screen.PrimaryScreen.Bounds.Width/4 ; 
		}
		/// <summary>
		/// With no backslash, LastIndexOf returns -1 and the whole string comes back. For example
		/// "C:\proj\docs" gives "docs", and a trailing backslash gives an empty string.
		/// </summary>
		public static string GetRelDir(string dir)
		{
			
			return dir.Substring(dir.LastIndexOf('\\')+1); // Return the relative directory for that dir
		
		}
		/// <summary>
		/// Each exit in newdoc is paired with the exit in methF whose node two siblings back has
		/// the same text and whose third and fourth ancestors have the same names. For a pair, the
		/// '|' list in the sibling after the file's exit gains the new entries, and children of the
		/// new exit that are not already present are inserted in version order. An exit with no
		/// pair brings its enclosing branch across through InsertPhase.
		/// </summary>
		public static XmlDocument CompareMethods(string methF, XmlDocument newdoc)
		{
			if(!File.Exists(methF))
				return newdoc;

			XmlDocument tdoc = new XmlDocument();
			tdoc.Load(methF);
			XmlElement root = tdoc.DocumentElement;
			XmlElement nRoot = newdoc.DocumentElement;
			XmlNodeList tlist = root.GetElementsByTagName("exit");
			XmlNodeList nList = nRoot.GetElementsByTagName("exit");
			
			foreach(XmlNode n in nList)
			{
				// The layout is read by position: the phase node is two siblings before exit, and
				// the step text is the second child of the exit's first child.
				XmlNode phaseN = n.PreviousSibling.PreviousSibling;
				XmlNode stepN = n.FirstChild.FirstChild.NextSibling;
				bool bTemp = false;
				foreach(XmlNode t in tlist)
				{
					XmlNode tphaseN = t.PreviousSibling.PreviousSibling;
					if(tphaseN.InnerText == phaseN.InnerText && tphaseN.ParentNode.ParentNode.ParentNode.Name == phaseN.ParentNode.ParentNode.ParentNode.Name && tphaseN.ParentNode.ParentNode.ParentNode.ParentNode.Name == phaseN.ParentNode.ParentNode.ParentNode.ParentNode.Name)
					{
						bTemp = true;
						// A new step marked _XXX_v0 leaves the file's exit untouched. If instead
						// the file's step carries that marker, the new exit and its following
						// sibling overwrite the file's copies.
						if(stepN.InnerText.IndexOf("_XXX_v0") >= 0)
							break;
						XmlNode tstepN = t.FirstChild.FirstChild.NextSibling;
						if(tstepN.InnerText.IndexOf("_XXX_v0") >= 0)
						{
							t.NextSibling.InnerText = n.NextSibling.InnerText;
							t.InnerXml = n.InnerXml;
							break;
						}
						string tAdmin = t.NextSibling.InnerText ;
						string nAdmin = n.NextSibling.InnerText;
						// An entry is appended only if it is not already a substring of the file's
						// list, so "a|b" merged with "b|c" gives "a|b|c".
						string[] as1 =  nAdmin.Split('|');
						foreach(string s1 in as1)
						{
							if(tAdmin.IndexOf(s1) < 0) 
							{
								tAdmin = tAdmin + "|" + s1;
							}
						}
						t.NextSibling.InnerText = tAdmin;
						// Candidates are compared against a clone taken before any insertion.
						// Children added to t during this loop are therefore never treated as
						// already present.
						XmlNode tnew = t.Clone();
						XmlNodeList tlist1 = tnew.ChildNodes;
						foreach(XmlNode n1 in n.ChildNodes)
						{
							bool nup = false;
							foreach(XmlNode t1 in tlist1)
							{
								// A new child counts as present only when its inner XML is exactly
								// equal to that of an existing child.
								if(t1.InnerXml == n1.InnerXml)
								{
									nup = true;
									break;
								}
							}
							if(!nup)
							{
								stepN = n1.FirstChild.NextSibling;
								XmlNode authN = stepN.NextSibling.NextSibling;
								// The artifact file name built from the step and author texts
								// joins the '|' list by the same substring test used above.
								string fn = SetArtFileName(stepN.InnerText,authN.InnerText);
								string tAdmin1 = t.NextSibling.InnerText ;
								if(tAdmin1.IndexOf(fn) < 0)
								{
									tAdmin1 = tAdmin1 + "|" + fn;
								}
								t.NextSibling.InnerText = tAdmin1;
								string t11 = stepN.InnerText;
								// The text after the last "_v" is split on '-', so "x_v2-3" gives
								// major 2 and minor 3. A minor of 0 goes after the last existing
								// "-0" entry whose major is not greater; any other minor goes
								// after the last entry with the same major and a minor not
								// greater. For existing v1-0, v2-0 and v2-1, a new v2-3 lands
								// after v2-1. With no candidate the child is appended at the end.
								int d1 = t11.LastIndexOf("_v");
								string d11 = t11.Substring(d1 + 2);
								char[]  del1 = {'-'};
								string[] dv = d11.Split(del1);
								int j = 0;
								int kik = 0;
								bool bFound = false;
								if(dv[1] == "0")
								{
									foreach(XmlNode t2 in t.ChildNodes)
									{
										string t12 = t2.FirstChild.NextSibling.InnerText;
										int d2 = t12.LastIndexOf("_v");
										string d21 = t12.Substring(d2 + 2);
										char[]  del2 = {'-'};
										string[] dv2 = d21.Split(del2);
										if(dv2[1] == "0")
										{
											if(int.Parse(dv[0]) >= int.Parse(dv2[0]))
											{
												kik = j;
												bFound = true;
											}
										}
										j++;
									}
								}
								else
								{
									foreach(XmlNode t2 in t.ChildNodes)
									{
										string t12 = t2.FirstChild.NextSibling.InnerText;
										int d2 = t12.LastIndexOf("_v");
										string d21 = t12.Substring(d2 + 2);
										char[]  del2 = {'-'};
										string[] dv2 = d21.Split(del2) ;
										
										if(dv2[0] == dv[0])
										{
											if(int.Parse(dv[1]) >= int.Parse(dv2[1]))
											{
												kik = j;
												bFound = true;
											}
										}
										j++;
									}
								}
								XmlElement tt = tdoc.CreateElement("out");
								if(bFound)
								{
									XmlNode nn = t.ChildNodes[kik];
									XmlNode yy = t.InsertAfter(tt,nn);
									yy.InnerXml = n1.InnerXml;
								}
								else
								{
									XmlNode xe = t.AppendChild(tt);
									xe.InnerXml = n1.InnerXml;
								}
							}
						}
					}
				}
				if(!bTemp) //need to add new phase & step
				{
					XmlNode phN = phaseN.ParentNode;
					XmlNode actN = phN.ParentNode;
					XmlNode tskN = actN.ParentNode;
					XmlNode proN = tskN.ParentNode;
					// When the fourth ancestor is named meth, task elements sit directly under the
					// file root. An existing task with the same name receives the activity node;
					// otherwise the whole task is inserted. In any other case the extra level
					// named by proN is matched first.
					if(proN.Name == "meth")
					{
						bool bPhase = false;
						foreach(XmlNode t in root.ChildNodes)
						{
							if(t.Name == tskN.Name)
							{
								XmlElement step1 = tdoc.CreateElement("step");
								XmlNode nn = InsertPhase(t,actN,step1,"step");
								nn.InnerXml = actN.InnerXml;
								bPhase = true;
								break;
							}
						}
						if(!bPhase)
						{
							XmlElement act1 = tdoc.CreateElement(tskN.Name);
							XmlNode nn = InsertPhase(root,tskN,act1,"");
							nn.InnerXml = tskN.InnerXml;
							// Only the depth attribute is carried over; any other attributes on
							// the source element are not copied.
							if(tskN.Attributes.Count > 0)
							{
								XmlAttribute attr = tdoc.CreateAttribute("depth");
								XmlAttribute xNew = nn.Attributes.Append(attr);
								xNew.InnerText = tskN.Attributes["depth"].InnerText;
							}
						}
					}
					else
					{
						bool bTask = false;
						foreach(XmlNode t in root.ChildNodes)
						{
							if(t.Name == proN.Name)
							{
								bTask = true;
								bool bPhase = false;
								foreach(XmlNode t1 in t.ChildNodes)
								{
									if(t1.Name == tskN.Name)
									{
										XmlElement step1 = tdoc.CreateElement("step");
										XmlNode nn = InsertPhase(t1,actN,step1,"step");
										nn.InnerXml = actN.InnerXml;
										bPhase = true;
										break;
									}
								}
								if(!bPhase)
								{
									XmlElement act1 = tdoc.CreateElement(tskN.Name);
									XmlNode nn = InsertPhase(t,tskN,act1,"");
									if(tskN.Attributes.Count > 0)
									{
										XmlAttribute attr = tdoc.CreateAttribute("depth");
										XmlAttribute xNew = nn.Attributes.Append(attr);
										xNew.InnerText = tskN.Attributes["depth"].InnerText;
									}
									nn.InnerXml = tskN.InnerXml;
								}
							}
						}
						if(!bTask)
						{
							XmlElement tsk1 = tdoc.CreateElement(proN.Name);
							XmlNode nn = InsertPhase(root,proN,tsk1,"");
							if(proN.Attributes.Count > 0)
							{
								XmlAttribute attr = tdoc.CreateAttribute("depth");
								XmlAttribute xNew = nn.Attributes.Append(attr);
								xNew.InnerText = proN.Attributes["depth"].InnerText;
							}
							nn.InnerXml = proN.InnerXml;
						}
					}
				}
			}
			return tdoc;
		}
		/// <summary>
		/// Places cfe under root just after the child whose key equals the key of fN's previous
		/// sibling. Keys are element names when nam is empty, or the text of the first grandchild
		/// under the second child when nam is "step". If fN has no previous sibling, cfe goes
		/// first; if no key matches, it goes after the last child. For example, if fN follows a
		/// design sibling and root holds plan, design and test, cfe lands between design and test.
		/// Returns the inserted node.
		/// </summary>
		public static XmlNode InsertPhase(XmlNode root, XmlNode fN, XmlElement cfe, string nam)
		{
			string tPN = "";
			string fPN = "";
			XmlNode tN = root.FirstChild;
			XmlNode rN = null;
			bool b = true;
			XmlNode prevf = fN.PreviousSibling;
			while(b)
			{
				if(tN == null)
				{
					rN = root.InsertAfter(cfe,root.LastChild);
					break;
				}
				if(prevf == null)
				{
					rN = root.InsertBefore(cfe,tN);
					break;
				}
				if(nam == "")
				{
					tPN = tN.Name;
					fPN = prevf.Name;
				}
				else if(nam == "step")
				{
					tPN = tN.FirstChild.NextSibling.FirstChild.InnerText; // for step name
					fPN = prevf.FirstChild.NextSibling.FirstChild.InnerText;
				}
				if(fPN == tPN)
				{
					rN = root.InsertAfter(cfe,tN);
					break;
				}
				tN = tN.NextSibling;
			}
			return rN;
		}
		/// <summary>
		/// With opt 1, an existing top-level element with the same name has its text replaced by
		/// the new text. With any other opt, an element with identical text counts as already
		/// present. Unmatched new elements are appended with the same name and text. The cloned
		/// list fixes the count and the indexes, so arr1[i] and alist[i] refer to the same element;
		/// two new same-named elements that are absent from the file are therefore both appended.
		/// </summary>
		public static XmlDocument CompareArtData(string artF, XmlDocument newdoc, int opt)
		{
			if(!File.Exists(artF))
				return newdoc;
			XmlDocument tdoc = new XmlDocument();
			tdoc.Load(artF);
			XmlElement root = tdoc.DocumentElement;
			XmlElement nRoot = newdoc.DocumentElement;
			XmlNodeList alist = root.ChildNodes;
			XmlNode tnew = root.Clone();
			XmlNodeList arr1 = tnew.ChildNodes;

			XmlNodeList nList = nRoot.ChildNodes ;
			foreach(XmlNode newS in nList)
			{
				bool bUpd = false;
				int slen = arr1.Count;
				int i = 0 ;
				for(i=0;i<slen;i++)
				{
					if(opt == 1)
					{
						if(arr1[i].Name == newS.Name)
						{
							alist[i].InnerText = newS.InnerText;
							bUpd = true;
							break;
						}
					}
					else
					{
						if(arr1[i].InnerText == newS.InnerText)
						{
							bUpd = true;
							break;
						}
					}
				}
				//if artifact is not found then create it
				if(!bUpd)
				{
					XmlElement aNew = tdoc.CreateElement(newS.Name);
					XmlNode aNew1 = root.AppendChild(aNew);
					aNew1.InnerText = newS.InnerText;
				}
			}
			return tdoc;
		}
		private void gpmoPMB(int opt)
		{
		}
		private void notifyIconEx1_RightClick(object sender, EventArgs e)
		{
		}
		private void notifyIconEx1_DoubleClick(object sender, EventArgs e)
		{
		}
		private void menuShowGPMOMsg_Click(object sender, EventArgs e)
		{
		}
		private void menuCloseGPMOMsg_Click(object sender, EventArgs e)
		{
			notifyIconEx1.Remove();
		}
		private string GetCurTime()
		{
			// one reading of the clock gives the hour, minute and second
			System.DateTime dtNow = System.DateTime.Now;
			string m_now = dtNow.ToString(); 
			string m_hr = dtNow.Hour.ToString(); 
			if ( m_now.LastIndexOf( "PM") >= 0 || m_now.LastIndexOf( "AM") >= 0) 
			{			
				int m_iHr = int.Parse( m_hr);
 
				if(m_iHr < 12)
				{
					if( m_now.LastIndexOf( "PM" ) >= 0) 
					{ 
						m_iHr += 12;
					}
				}
				m_hr = m_iHr.ToString();
 
			}			
			 
			
			// Hour, minute and second are zero-padded to two digits each, so 9:05:07 in the
			// evening gives "T210507" and in the morning gives "T090507".
			if( m_hr.Length < 2 ) 
			{
				m_hr = "0" + m_hr; 
			}
 
			string m_min = dtNow.Minute.ToString(); 
			if( m_min.Length < 2 )
			{
				m_min = "0" + m_min; 
			}

			string m_sec = dtNow.Second.ToString(); 
			if( m_sec.Length < 2 ) 
			{
				m_sec = "0" + m_sec; 
			}

			return "T" + m_hr  + m_min + m_sec;
		}

		private void commandBarButtonSync_Click(object sender, System.EventArgs e)
		{
			this.GPMOSync();
		}

		/// <summary>
		/// Any exception from the login command is reported through ShowError instead of escaping
		/// the click handler.
		/// </summary>
		private void commandBarButtonLogin_Click(object sender, System.EventArgs e)
		{
			try
			{
				CmdSetLoginDetails theCmd = new CmdSetLoginDetails();
				theCmd.Execute();
			}
			catch (System.Exception ex)
			{
				CApplication.ThisApp.ShowError(ex);
			}
		}

		/// <summary>
		/// The timer is disabled first, so this check runs once. For an expired trial it calls
		/// menuRegister_Click, then closes the form only if the lock still reports expiry after
		/// that call.
		/// </summary>
		private void timeTrialExpiration_Tick(object sender, System.EventArgs e)
		{
			this.timeTrialExpiration.Enabled = false;
			if (! CApplication.ThisApp.TrialLock.IsTrialVersion)
				return;
			if (! CApplication.ThisApp.TrialLock.Expired)
				return;

			menuRegister_Click(this, e);

			if (CApplication.ThisApp.TrialLock.Expired)
				this.Close();
		}

		/// <summary>
		/// Both the title's version text and the register menu's visibility come from the trial
		/// lock. Call this again after the lock's state changes so both are refreshed.
		/// </summary>
		internal void ChangeTitle()
		{
			this.Text = "PersonalPMO - " + CApplication.ThisApp.TrialLock.VersionAsString ;
			this.menuRegister1.Visible = CApplication.ThisApp.TrialLock.IsTrialVersion;
		}
		
	}
}
