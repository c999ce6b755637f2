/*
 * Builds and reacts to the project tree whose leaves are artifacts, and fills the artifact list
 * and grouped artifact bar from the project's method XML. Selecting a node runs
 * treeProjItems_AfterSelect, which sets the mode flags and panels and calls SetRightPane.
 * SetRightPane loads the first "*Method.xml" of the project folder through SetArtProps, which
 * walks levels and phases to the matching step and hands each step to InsertTemplates; that adds
 * one list row and bar entry per logic node and may copy or save files. State passes between these
 * calls through form fields such as bEditing, bLocalFold, bCreating, strMajorVers and the strLast*
 * values. ShowEditArtif reads the selected row's subitems by position and launches an external
 * editor, setting bEditing so that AfterSelect pins the selection until editing ends.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using NETXP.Components;
using NETXP.Controls.Bars;
using System.Xml.XPath;
using System.Xml;
using Word = Microsoft.Office.Interop.Word;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace PMO_GUI
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Adds one leaf under phaseNode, named from the text of the first child of the step's
		/// second element. Image 2 marks an ordinary artifact, which AfterSelect checks before
		/// enabling creation; the two prompt entries get images 6 and 7 instead.
		/// </summary>
		private void AddPhNode(XmlNode stepn, TreeNode phaseNode)
		{
			// The step is read by position, so its second element needs at least four children,
			// the fourth with a last child that has a last child, or a NullReferenceException is
			// thrown.
			XmlNode description, artefName, sep2, createdBy, node7, artKeyingSys;
			description = stepn.FirstChild;
			artefName = description.NextSibling.FirstChild;
			sep2 = artefName.NextSibling;
			createdBy = sep2.NextSibling;
			node7 = createdBy.LastChild;
			artKeyingSys = node7.LastChild;
			string strName = artefName.InnerText;
			TreeNode srcTreeNode = new TreeNode(strName);
			srcTreeNode.ImageIndex = 2;
			srcTreeNode.SelectedImageIndex = 2;
			// IndexOf matches the prompt text anywhere in the name, so any name that contains it
			// gets the prompt icon.
			if (srcTreeNode.Text.IndexOf("Click to browse for Artifacts")>=0)
			{
				srcTreeNode.ImageIndex = 6;
				srcTreeNode.SelectedImageIndex = 6;
			}
			if (srcTreeNode.Text.IndexOf("Click to Create a new Category")>=0)
			{
				srcTreeNode.ImageIndex = 7;
				srcTreeNode.SelectedImageIndex = 7;
			}
			phaseNode.Nodes.Add( srcTreeNode );
			srcTreeNode.NodeFont = new Font("Microsoft Sans Serif", (float) 8.25, FontStyle.Regular);
			// EnsureVisible expands the ancestors so the new leaf shows at once.
			srcTreeNode.EnsureVisible();
		}
		
		private void treeProjItems_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// While an external edit runs, any other selection is put back to selArtNode; setting
			// SelectedNode raises AfterSelect again, and that nested call returns here because its
			// node equals selArtNode.
			if(bEditing)
			{
				if(e.Node!=selArtNode)
				{
					treeProjItems.SelectedNode = selArtNode;
				}
				return;
			}
			// Resets the major version before SetRightPane, whose InsertTemplates may recompute it
			// for this node.
			strMajorVers = "0";
			projectAuthorInfo1.Visible = false;
			projectAuthorInfo1.Enabled = false;

			try
			{	
				// A node whose parent's last child is one of the two prompt entries lies in a
				// local folder; bLocalFold then makes InsertTemplates treat every artifact file as
				// present. For a top-level node Parent is null, the empty catch swallows the
				// exception, and bLocalFold keeps its previous value.
				if( e.Node.Parent.LastNode.Text.IndexOf("Click to browse for Artifacts")>=0 ||
					e.Node.Parent.LastNode.Text.IndexOf("Click to Create a new Category")>=0)
				{
					bLocalFold = true;
					NewFolder1.panel1.BackColor = treeProjItems.BackColor;
					NewFolder1.labWarn.BackColor = treeProjItems.BackColor;
					NewFolder1.radYes.BackColor = treeProjItems.BackColor;
					NewFolder1.radNo.BackColor = treeProjItems.BackColor;
					NewFolder1.label2.BackColor = treeView1.BackColor;
					NewFolder1.label3.BackColor = treeView1.BackColor; 
					NewFolder1.label9.BackColor = treeView1.BackColor;
				}
				else
				{
					bLocalFold = false;
				}
			}
			catch{}

			// Stored before SetRightPane so the editing guard above has a node to restore.
			selArtNode = e.Node;
			SetRightPane(e.Node);
			menuEditArtifact1.Enabled = false;
			// Creation is enabled only for a node with a grandparent and image 2, the artifact
			// leaves built by AddPhNode; roots, phases and prompt entries disable it.
			if( (treeProjItems.SelectedNode != null) && (treeProjItems.SelectedNode.Parent != null) )
			{
				if(treeProjItems.SelectedNode.Parent.Parent != null)
				{
					if( treeProjItems.SelectedNode.ImageIndex == 2 )
					{
						menuCreateArtifact1.Enabled = true;
						xpBut.Enabled = true;
					}
					else
					{
						menuCreateArtifact1.Enabled = false;
						xpBut.Enabled = false;
					}
				}
				else
				{
					menuCreateArtifact1.Enabled = false;
					xpBut.Enabled = false;
				}
			}
			else
			{
				menuCreateArtifact1.Enabled = false;
				xpBut.Enabled = false;
			}

			try
			{
				string[] subd1 = strListProj.Split(new char[]{'\\'});
				int lend1 = subd1.Length;
				// A null SelectedNode throws here and the catch skips the panel switch.
				if(treeProjItems.SelectedNode.Text == "Click To Add A New Folder")
				{
					listArtifBar.SendToBack();
					NewFolder1.labPath.Text = CApplication.ThisApp.Config.ProjectRoot + "\\" + strListProj;
					NewFolder1.BackColor = treeProjItems.BackColor;
					NewFolder.action = "";
					NewFolder1.Enabled = true;
					NewFolder1.tboxFolderName.Visible = true;
					NewFolder1.Visible = true;
					NewFolder1.label1.Text = "Create New Folder";
					NewFolder1.tboxFolderName.Text = "";
					NewFolder1.butNew.Enabled = false;
					NewFolder1.butNew.Visible = true;
				
					NewFolder1.radYes.Checked = false;
					NewFolder1.radNo.Checked = false;
					NewFolder1.panel1.Visible = false;
					STK_RightPane1.Visible = false;
					projectAuthorInfo1.Visible = false;
					NewFolder1.BringToFront();
				}
				else
				{
					NewFolder1.Enabled = false;
					NewFolder1.SendToBack();
				}
			}
			catch{}

			if(e.Node.Text.IndexOf("Click to browse for Artifacts")>=0)
			{
				// Runs after SetRightPane, so the artifact pane for this node is already filled.
				CreateNewArtifact();
			}

			if(e.Node.Text.IndexOf("Click to Create a new Category")>=0)
			{
				NewFolder1.label1.Text = "Create a New Category";
				NewFolder1.Enabled = true;
				NewFolder1.BackColor = treeProjItems.BackColor;
				NewFolder1.tboxFolderName.Visible = true;
				NewFolder1.Visible = true;
				NewFolder1.tboxFolderName.Text = "";
				NewFolder1.butNew.Enabled = false;
				NewFolder1.butNew.Visible = true;
				NewFolder1.panel1.Visible = false;
				NewFolder1.BringToFront();
				// The new category goes in the project folder named after the parent, e.g. root R,
				// actProj "Alpha", parent "Design" gives "R\Alpha\Design".
				selectedFolder = CApplication.ThisApp.Config.ProjectRoot + "\\" + actProj + "\\" + e.Node.Parent.Text;
			}

			// The top node "Stakeholders" puts the project's stakeholder list over the tree and its
			// data pane over the versions (SetRightPane has set stkPath); a project's first list is
			// the empty one. Any other node gives the versions their pane back.
			if(e.Node.Text == "Stakeholders" && e.Node.Parent == null)
			{
				if(!File.Exists(stkPath))
				{
					stkControl1.listSTK.Items.Clear();
					SaveChanges();
				}
				FillTable();
				stkControl1.Enabled = true;
				stkControl1.BringToFront();
				STK_RightPane1.Enabled = true;
				STK_RightPane1.Visible = true;
				STK_RightPane1.BringToFront();
				RefreshTB();
				STK_RightPane1.butImport.Enabled = false;
				ChangeAspect(false);
			}
			else if(STK_RightPane1.Enabled)
			{
				STK_RightPane1.Enabled = false;
				STK_RightPane1.SendToBack();
			}

			// The top-level node at index 3 holds the phases; the node at index 1 is this toggle,
			// whose text and icon swap (9 for Expand All, 5 for Collapse All). Selection moves to
			// node 0 because selecting the toggle again would not raise AfterSelect, so the next
			// click could not work without it.
			if(e.Node.Text == "Collapse All")
			{
				foreach(TreeNode nd in treeProjItems.Nodes)
				{
					if(nd.Index == 3)
					{
						foreach(TreeNode phs in nd.Nodes)
						{
							phs.Collapse();
						}
					}
				}
				treeProjItems.Nodes[1].Text = "Expand All";
				treeProjItems.Nodes[1].ImageIndex = 9;
				treeProjItems.Nodes[1].SelectedImageIndex = 9;
				treeProjItems.SelectedNode = treeProjItems.Nodes[0];
			}
			else if(e.Node.Text == "Expand All")
			{
				foreach(TreeNode nd in treeProjItems.Nodes)
				{
					if(nd.Index == 3)
					{
						foreach(TreeNode phs in nd.Nodes)
						{
							phs.ExpandAll();
						}
					}
				}
				treeProjItems.Nodes[1].Text = "Collapse All";
				treeProjItems.Nodes[1].ImageIndex = 5;
				treeProjItems.Nodes[1].SelectedImageIndex = 5;
				treeProjItems.SelectedNode = treeProjItems.Nodes[0];
			}
		}

		/// <summary>
		/// Skipped entirely while bCreating is set.
		/// </summary>
		private void SetRightPane(TreeNode nd)
		{
			if(bCreating)
				return;
			
			// Resets the group counters; InsertTemplates raises nartGrp and hides any group past
			// ngrpMax.
			nartGrpMin = ngrpMax;
			nartGrp = 0;
			string pathProj = CApplication.ThisApp.Config.ProjectRoot + "\\" + strListProj;
			// stkPath and atendPath are refreshed on every selection, so the Stakeholders branch
			// of AfterSelect and ShowEditArtif use the active project's files.
			stkPath = CApplication.ThisApp.Config.ProjectRoot + "\\" + actProj + "\\stakeholder_list.xml";
			atendPath = CApplication.ThisApp.Config.ProjectRoot + "\\" + actProj + "\\atend_list.xml";
			try
			{
				// Only the first file matching "*Method.xml" is read. If there is none,
				// aMethList[0] throws; a root or phase node has no grandparent and throws too, and
				// the catch clears both artifact views.
				string [] aMethList = Directory.GetFiles(pathProj, "*Method.xml");
				// Grandparent text is the level, parent text the phase and node text the artifact
				// name; bopt false and sav 0 ask for display only.
				int WRes = SetArtProps(nd, aMethList[0], nd.Parent.Parent.Text, nd.Parent.Text, nd.Text, false, 0);
				// -2 comes from a logic entry with an empty template name and -4 from a step whose
				// creator element is empty; -1 (unloadable file) and -3 (copy failure) get no
				// message here.
				if(WRes==-2)
				{
					DialogResult resp = MessageBox.Show("No template associated yet.\r\nWould you like to attach/create a template?","Missing template",
						MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if(resp == DialogResult.Yes)
						NewArt("new");
				}
				else if(WRes==-4)
				{
					MessageBox.Show("There is no template for this artifact.\r\nWait for the project progress.");
				}
			}
			catch
			{
				listArtif.Items.Clear ();
				listArtifBar.Groups.Clear();
			}
		}

		/// <summary>
		/// Returns -1 if xfile cannot be loaded, a negative code from InsertTemplates to abort, and
		/// otherwise 0, since ndisk is never changed.
		/// </summary>
		private int SetArtProps(TreeNode tn, string xfile, string strFLev, string strPhase, string sName, bool bopt, int sav)
		{
			int n = 0;
			string vers = "0";
			string audit = "Yes";
	
			toolTip1.SetToolTip(listArtifBar,"");
			// sanit is the last segment of selectedProj, e.g. "Projects\Alpha" gives "Alpha"; it
			// lets phases stored directly under the root match when the tree's level node is the
			// project itself.
			string[] subd = selectedProj.Split(new char[]{'\\'});
			int lend = subd.Length;
			string sanit = subd[lend-1];
			XmlDocument xdoc05 = new XmlDocument ();
			try
			{
				xdoc05.Load (xfile);
			}
			catch
			{
				return -1;
			}

			XmlNodeList ordeNl = xdoc05.GetElementsByTagName ("order");
			int imax = ordeNl.Count;
			int ndisk = 0;
			int maxorder = 0;
			int torder;
			for(n=0;n<imax;n++)
			{
				// int.Parse throws FormatException on non-numeric order text; the exception
				// reaches SetRightPane's catch, which clears the views.
				torder = int.Parse(ordeNl[n].InnerText);
				if(torder>maxorder)
				{
					maxorder = torder;
				}
			}

			listArtif.Items.Clear ();
			listArtifBar.Groups.Clear();
			
			ListViewItem lait = null;
			foreach (XmlNode flev in xdoc05.DocumentElement)
			{
				// Element names are decoded because tree text can hold characters that XML names
				// cannot, such as a space stored as "_x0020_".
				if(XmlConvert.DecodeName(flev.Name) == strFLev)
				{
					int ibreak = 0;
					foreach (XmlNode phs in flev)
					{
						{
							if(XmlConvert.DecodeName(phs.Name) == strPhase)
							{
								listArtifBar.Groups.Clear();
								if(sav == 0)
								{
									listArtifBar.Groups.Clear();
								}
								foreach(XmlNode stepn in phs)
								{
									if(stepn.Name == "step")
									{
										// InsertTemplates returns 1 when this step is the selected
										// artifact, which ends the scan; a negative result aborts
										// with that code; 0 moves on to the next step.
										ibreak = InsertTemplates(tn, lait, sName, stepn, bopt, sav, strPhase, vers, audit);
										if(ibreak>0)
											break;

										if(ibreak<0)
											return ibreak;
									}
								}
							}
						}
					}
				}
				else
				{
					if(XmlConvert.DecodeName(flev.Name) == strPhase && strFLev == sanit)
					{
						listArtifBar.Groups.Clear();
						if(sav == 0)
						{
							listArtifBar.Groups.Clear();
						}
						
						int ibreak = 0;
						foreach(XmlNode stepn in flev)
						{
							if(stepn.Name == "step")
							{
								ibreak = InsertTemplates(tn, lait, sName, stepn, bopt, sav, strPhase, vers, audit);
								if(ibreak>0)
									break;
								if(ibreak<0)
									return ibreak;
							}
						}
					
						// If no direct step matched and the element's name is also the level name,
						// its nested phase children are searched as well.
						if(ibreak==0 && XmlConvert.DecodeName(flev.Name) == strFLev)
						{
							foreach (XmlNode phs in flev)
							{
								{
									if(XmlConvert.DecodeName(phs.Name) == strPhase)
									{
										listArtifBar.Groups.Clear();
										if(sav == 0)
										{
											listArtifBar.Groups.Clear();
										}
										foreach(XmlNode stepn in phs)
										{
											if(stepn.Name == "step")
											{
												ibreak = InsertTemplates(tn, lait, sName, stepn, bopt, sav, strPhase, vers, audit);
												if(ibreak>0)
													break;

												if(ibreak<0)
													return ibreak;
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return ndisk;
		}

		/// <summary>
		/// Handles one step: returns 0 if its name differs from sName, 1 after processing a match,
		/// and -4, -2 or -3 on an empty creator element, an empty template name or a failed copy.
		/// </summary>
		private int InsertTemplates(TreeNode tn, ListViewItem lait,  string sName, XmlNode stepn, bool bopt, int sav, string strPhase, string artVers, string artAudit)
		{
			int iser = 0;
			string ext = "";
			string[] vers = new string[2];
			vers[0] = "";
			vers[1] = "";
			XmlNode description, secondnode, sep1, createdBy, node7;
			XmlNode llogicName , logmask, RuleName;
			description = stepn.FirstChild;
			secondnode = description.NextSibling.FirstChild;
			sep1 = secondnode.NextSibling;
			node7 = sep1.NextSibling;
			createdBy = node7.NextSibling;

			// This test runs before the name comparison, so the first step reached with an empty
			// creator element ends the search with -4 even if it is not the selected artifact.
			if(createdBy.InnerText == "")
			{
				return -4;
			}

			if(secondnode.InnerText == sName)
			{
				int maxver = 0;
				// Only when displaying: the version is the text after the last '_' in the first
				// logic's mask name when it starts with v or V, e.g. "Plan_v3" gives "3".
				if(bopt == false && sav<1)
				{
					string gver = "0";
					string gr = "";
					string vnum = "";
					try
					{
						gr = node7.FirstChild.FirstChild.NextSibling.InnerText;
						int nro = gr.LastIndexOf("_") + 1;
						if(nro>0)
						{
							vnum = gr.Substring(nro);
							if(vnum.IndexOf("v")==0 || vnum.IndexOf("V")==0)
							{
								gver = vnum.Remove(0,1);
							}
						}
					}
					catch{}
					if(gver!="0")
					{
				
						// Masks ending in '0' are major versions with minor 0: for "..._v2-0" the
						// text after "_v" is "2-0" and maxver becomes 2. Each such mask overwrites
						// maxver, so the last one in document order sets strMajorVers; names
						// without '-' just add one.
						foreach(XmlNode mask in node7)
						{
							string grfile =  mask.FirstChild.NextSibling.InnerText;
							if(grfile[grfile.Length-1] == '0')
							{
								int npos = grfile.LastIndexOf("_v");
								string restFile = grfile.Substring(npos+2);
								if(restFile.IndexOf('-')>=0)
								{
									string[] tok = restFile.Split(new char[]{'-'});
									maxver = int.Parse(tok[0]);
									
								}
								else
								{
									maxver++;
								}
							}
						}
						strMajorVers = maxver.ToString();
					}
				}

				// this level will got through all logic modules (masks)
				int maxi = node7.ChildNodes.Count;
				// nArtSaves counts logic entries seen while saving, so that SaveArtif runs once,
				// on the last one, for majors above 1.
				nArtSaves = 0;
				
				foreach(XmlNode logic in node7)
				{
					// A logic entry is read by position: first child audit, second mask name,
					// third rule, last template; the strLast* fields keep the values of the last
					// entry processed.
					llogicName = logic.FirstChild;
					logmask = logic.FirstChild.NextSibling;
					RuleName = logic.FirstChild.NextSibling.NextSibling;
					XmlNode templateName = logic.LastChild;
					string stemplName = templateName.InnerText;
					string logmaskName = logmask.InnerText;
					strLastTempl = stemplName;
					strLastMask = logmaskName;
					strLastRule = RuleName.InnerText;
					strLastAudit = llogicName.InnerText;

					if(stemplName.Length == 0)
					{
						return -2;
					}

					// For mask "..._v2-3" artVers becomes "2-3" and vers ["2","3"]; without a v
					// suffix artVers keeps the previous entry's value, starting from "0".
					int nro = logmaskName.LastIndexOf("_") + 1;
					if(nro>0)
					{
						string vnum = logmaskName.Substring(nro);
						if(vnum.IndexOf("v")==0 || vnum.IndexOf("V")==0)
						{
							artVers = vnum.Remove(0,1);
						}
					}

					vers = artVers.Split(new char[]{'-'});

					// When saving, the mask keeps every token but the last and gets a new major
					// with minor 0, e.g. "A_B_v2-3" with strMajorVers "3" gives "A_B_v3-0".
					if(bopt == true && sav > 0)
					{
						string[] tok = logmaskName.Split(new char[] {'_'});
						string artName = "";
						for(int nt=0; nt<tok.Length-1; nt++)
						{
							artName = artName + tok[nt] + "_";
						}
						logmaskName = artName + "v" + strMajorVers + "-0";
					}

					string srcName = SetArtFileName(logmaskName, stemplName);

					// Drops the top-level node from the path, e.g. "Alpha\Design\Plan" becomes
					// "\Design\Plan"; a path with no separator makes Substring(-1) throw.
					string partRt = tn.FullPath;
					int nmin = partRt.IndexOf("\\");
					partRt = partRt.Substring(nmin);
					XmlNode lmName = node7.NextSibling;
					// The extension comes from the "Extn" attribute of the element after node7, so
					// the file is ProjectRoot\actProj\partRt\srcName plus that extension.
					ext = lmName.Attributes["Extn"].InnerText;
					string pathSource = CApplication.ThisApp.Config.ProjectRoot + "\\" + actProj + partRt + "\\" + srcName + ext;
					bool bCopied = File.Exists(pathSource);

					if(bLocalFold)
                    {
						bCopied = true;
                    }

					// A row is shown when the file exists, when in a local folder, or when bopt
					// asks for it.
					bool bOpt = (bCopied)?true: bopt;

					if(bOpt == true)
					{
						// Subitems go in a fixed order (name, version, rule, audit, phase, step
						// name, mask, template, extension); ShowEditArtif reads them by these
						// indices.
						lait = listArtif.Items.Add (srcName);
						if(llogicName.InnerText.Length>0)
						{
							artAudit = llogicName.InnerText;
						}
						lait.SubItems.Add(artVers);
						lait.SubItems.Add(RuleName.InnerText);
						lait.SubItems.Add(artAudit);
						lait.SubItems.Add(strPhase);
						lait.SubItems.Add(sName);
						lait.SubItems.Add(logmaskName);
						lait.SubItems.Add(stemplName);
						lait.SubItems.Add(ext);
						// Group caption from the mask's first three tokens, e.g. "x_y_zT9_..."
						// with version "2-0" gives "Plan Created: x.y.z v2". With fewer than three
						// tokens the catch leaves the caption empty.
						string sartif = "";
						try
						{
							string[] toks = logmaskName.Split(new char[]{'_'});
							string hdate = toks[2];
							int hs = toks[2].IndexOf("T");
							if(hs>0)
							{
								hdate = toks[2].Substring(0,hs);
							}
							sartif = tn.Text + " Created: " +  toks[0] + "."+ toks[1] + "."
								+ hdate + " v"; 
							if(artVers.IndexOf('-')<0)
							{
								sartif += artVers;
							}
							else
							{
								sartif += vers[0];
							}
						}
						catch{}
						string snum = "0";
						if(vers.Length>1)
						{
							snum = vers[1];
						}
						// Minor 0 opens a new group inserted at the top, so the newest major shows
						// first. A nonzero minor joins the existing group whose caption ends in
						// that major; if none exists yet, no bar item is added.
						if(snum == "0")
						{
							ListBarGroup lbGrMeth = new ListBarGroup(sartif);
							if(listArtifBar.Groups.Count>0)
							{
								listArtifBar.Groups.InsertBefore(listArtifBar.Groups[0],lbGrMeth);
								listArtifBar.Groups[0].Selected=true;
							}
							else
							{
								listArtifBar.Groups.Add(lbGrMeth);
							}
							nartGrp = listArtifBar.Groups.Count;
							lbGrMeth.View =  NETXP.Controls.Bars.ListBarGroupView.SmallIcons;
							ListBarItem lbItem;
							lbItem = new ListBarItem ("File: " + srcName);
							if(lbGrMeth.Items.Count > 0)
							{
								lbGrMeth.Items.InsertBefore(lbGrMeth.Items[0],lbItem);
							}
							else
							{
								lbGrMeth.Items.Add (lbItem);
							}

							lbItem.Image = commandBarButtonItem3.Image;
						}
						else
						{
							foreach (ListBarGroup lbGr_2 in listArtifBar.Groups)
							{
								int n3 = lbGr_2.Caption.LastIndexOf("v") + 1;
								string vnr = lbGr_2.Caption.Substring(n3);
								if(vnr == vers[0])
								{
									ListBarItem lbNextItem;
									lbNextItem = new ListBarItem("File: " + srcName);
									if(lbGr_2.Items.Count > 0)
									{
										lbGr_2.Items.InsertBefore(lbGr_2.Items[0],lbNextItem);
									}
									else
									{
										lbGr_2.Items.Add(lbNextItem);
									}
									lbNextItem.Image = commandBarButtonItem3.Image;
									break;
								}
							}
						}
						string stip = "Artifact Pane contains groups\r\nshowing artifact name and version.\r\nA group contains artifact file names\r\nClick a collapsed group to expand it.\r\nDouble click an artifact file name\r\nto edit it.";
						toolTip1.SetToolTip(listArtifBar,stip);
					}

					if(bCopied==false)
						toolTip1.SetToolTip(listArtifBar,"");

					// bLF copies into a local folder on sav 1; bDB saves only when bopt is set,
					// the file is missing and sav is 0 or 1.
					bool bLF = bLocalFold && sav==1;
					bool bDB = bopt && !bCopied && sav<2;

					if(bLF)
					{
                        string fd = CApplication.ThisApp.Config.ProjectRoot + "\\" + actProj + partRt + "\\" + srcName + ext;
						// Copies from the first file in the folder whose name without extension
						// ends in '0', or from the last file listed if none does, and only when
						// oldLocMask is this mask.
						if(File.Exists(fd)==false)
						{
							string locFd = CApplication.ThisApp.Config.ProjectRoot + "\\" + actProj + partRt;
							string [] aFiles = Directory.GetFiles(locFd);
							string fdloc = "";
							foreach(string sloc in aFiles)
							{
								string[] sd = sloc.Split(new char[] {'.'});
								string stExt = "." + sd[sd.Length-1];
								fdloc = sloc.Replace(stExt,"");
								if(fdloc[fdloc.Length-1] == '0')
								{
									break;
								}
							}
							fdloc += ext;

							if(oldLocMask == logmaskName)
							{
								try
								{
									File.Copy(fdloc, fd, true);
								}
								catch (Exception se)
								{
									MessageBox.Show(se.Message, "Copy File", MessageBoxButtons.OK, MessageBoxIcon.Warning);
									return -3;
								}
							}
							bLocalChanged = false;
						}
					}
					else if(bDB)
					{
						string fd = CApplication.ThisApp.Config.ProjectRoot + "\\" + actProj + partRt;
						string wfd = fd + "\\" + srcName;
						// For majors above 1 while saving, SaveArtif runs once, on the last logic
						// entry (nArtSaves == maxi-1); otherwise each entry saves.
						if ( Int32.Parse(strMajorVers) > 1 && sav > 0)
						{
							listArtifBar.Groups[0].Visible = false;
							if(nArtSaves == maxi-1)
							{
								SaveArtif(lmName, pathSource,wfd,sName, sav);
							}
							nArtSaves++;
						}
						else
						{
							listArtifBar.Groups[0].Visible = false;
							SaveArtif(lmName, pathSource,wfd,sName, sav);
						}
					}
				}
				// Groups past ngrpMax are hidden and a trailing group offers the older versions,
				// e.g. ngrpMax 3 and 5 groups hides indices 3 and 4.
				if(nartGrp > ngrpMax)
				{
					if(nartGrp > ngrpMax)
					{
						for(int np = ngrpMax; np<nartGrp; np++)
						{
							listArtifBar.Groups[np].Visible = false;
						}
					}
					ListBarGroup lbrgmore = new ListBarGroup("Left click to see older versions or right click to refresh.");
					lbrgmore.View =  NETXP.Controls.Bars.ListBarGroupView.SmallIcons;
					listArtifBar.Groups.Add(lbrgmore);
				}
				iser = 1;
			}
			return iser;
		}

		private void listArtif_DoubleClick(object sender, System.EventArgs e)
		{
			EditArtCmd();
		}
		
		/// <summary>
		/// Starts editing the selected row. bLocalChanged is cleared even when bCreating makes it
		/// return at once.
		/// </summary>
		private void ShowEditArtif(string newvers, string artfile)
		{
			bLocalChanged = false;
			if(bCreating) return;

			ListViewItem artxel = null;
			try
			{
				// With no row selected, indexing throws and the method returns quietly.
				artxel = listArtif.SelectedItems[0];
			}
			catch
			{
				return;
			}
			
			int nl = methFile.LastIndexOf('\\');
			string logmode = artxel.SubItems[5].Text;
			string logmask = artxel.SubItems[6].Text;
			string rootPath = "";
			try
			{
				// The path uses level and phase when the selected tree node's parent is the row's
				// phase; a failure here, or a folder that does not exist, falls back to the method
				// file's folder plus the phase.
				if(treeProjItems.SelectedNode.Parent.Text == artxel.SubItems[4].Text)
				{
					rootPath = methFile.Substring(0, nl) + "\\" + treeProjItems.SelectedNode.Parent.Parent.Text + "\\" + artxel.SubItems[4].Text;
				}
			}
			catch
			{}
			if(Directory.Exists(rootPath) == false)
			{
				rootPath = methFile.Substring(0, nl) + "\\" + artxel.SubItems[4].Text;
			}

			string iName2 = artxel.SubItems[0].Text;
			string methname2 = artxel.SubItems[0].Text;
			string templname = artxel.SubItems[8].Text;
			string curvers = artxel.SubItems[1].Text;
			// Increments the minor version, e.g. "2-3" becomes "2-4"; a version with no minor part
			// counts as minor 0, so "2" becomes "2-1". Issue_Report items keep their version.
			if(methname2.IndexOf("Issue_Report")<0)
			{
				string[] sver = (curvers + "-0").Split(new char[]{'-'});
				int nver = int.Parse(sver[1]) + 1;
				curvers = sver[0] + "-" + nver.ToString();
			}

			// A local folder copies the file to a new dated name: tokens from index 3 up to the
			// last are kept, e.g. "a_b_c_Plan_v1-0" gives year_month_day plus GetCurTime then
			// "_Plan_v" + newvers + the extension.
			if(bLocalFold)
			{
				string fdEx = rootPath + "\\" + logmode;
				string filSource = fdEx + "\\" + iName2 + templname;
				string[] toks = iName2.Split(new char[]{'_'});
				string y4 = DateTime.Now.Year.ToString();
				string d2 = DateTime.Now.Month.ToString();
				if(d2.Length<2)
				{
					d2 = "0" + d2;
				}
				string MM2 = DateTime.Now.Day.ToString();
				if(MM2.Length<2)
				{
					MM2 = "0" + MM2;
				}
				string folderName = y4 + "_" + d2 + "_" + MM2 + GetCurTime() + "_";
				for(int i=3; i<toks.Length-1; i++)
				{
					folderName = folderName + toks[i] + "_";
				}
				string fileName = folderName + "v" + newvers + templname;
				string filDest = fdEx + "\\" + fileName;
				// The three Office extensions go to PMO_LD.exe with four comma-joined fields:
				// procMessFile, source, destination and extension; spaces are sent as "~|~".
				if(templname == ".doc" || templname == ".xls" || templname == ".rtf")
				{
					string locMessFile = procMessFile + "," + filSource + "," 
						+ filDest + "," + templname;
					// Mono takes '\' in the arguments as an escape: the paths go with '/'
					locMessFile = locMessFile.Replace(" ", "~|~").Replace("\\", "/");

					procEdit.StartInfo.Arguments = locMessFile;

					procEdit.StartInfo.FileName = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "PMO_LD.exe");

					procEdit.StartInfo.Verb = "Open";
					procEdit.EnableRaisingEvents = true;
					menuCreateArtifact1.Enabled = false;
					menuEditArtifact1.Enabled = false;
					xpBut.Enabled = false;
					bEditing = true;
					// nEditFlag records the launch path: 1 for the PMO_DM editor, 2 for PMO_LD, 3
					// for a shell open of a copied file.
					nEditFlag = 2;
				
					procEdit.Start();

					InsWdProc(methname2);
					return;
				}
				else
				{
					try
					{
						File.Copy(filSource, filDest, true);
					}
					catch (Exception se)
					{
						MessageBox.Show(se.Message, "Copy File", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}

					DateTime cDate = System.IO.File.GetCreationTime(filDest);
					procEdit.StartInfo.FileName = filDest;
					procEdit.StartInfo.Arguments = "";

					// Verbs lists the shell verbs registered for the file type: an exact "open"
					// keeps "Open"; otherwise the first verb containing "Open" is used, or "Open"
					// if none does.
					string[] perms = procEdit.StartInfo.Verbs;
					string curVerb = "Open";

					procEdit.EnableRaisingEvents = true;
					bool bVerbDone = false;
					foreach(string verbit in perms)
					{
						if(verbit.ToLower()=="open")
						{
							bVerbDone = true;
							break;
						}
					}
					if(bVerbDone == false)
					{
						foreach(string verbit in perms)
						{
							if(verbit.IndexOf("Open")>=0)
							{
								bVerbDone = true;
								curVerb = verbit;
								break;
							}
						}
					}
					procEdit.StartInfo.Verb = curVerb;
					try
					{
						nEditFlag = 3;
						// destLocal and localCreat keep the copied file and its creation time for
						// after the process starts.
						destLocal = filDest;
						localCreat = cDate;
						procEdit.Start();
					}
					catch( Exception proc_e)
					{
						// Only a "no application" failure shows a message; any other start error
						// is ignored.
						if(proc_e.Message.ToLower().IndexOf("no application")>=0)
						{
							MessageBox.Show("No application associated with this type of file!\r\nYou may associate an application that opens this type of file\r\nusing Open With ... Windows facility.");
							return;
						}
					}

				}
				return;
			}

			// A non-empty artfile replaces the row name as the output file name.
			if(artfile!="")
			{
				methname2 = artfile;
			}
			string artMeth2 = rootPath + "\\" + methname2 + ".xml";
			rootPath += "\\" + logmode;
			string srcPath = rootPath + "\\" + iName2 + templname;
			string destPath = rootPath + "\\" + methname2 + templname;
			editArtifPath = destPath;

			stkPath = CApplication.ThisApp.Config.ProjectRoot+ "\\" + actProj + "\\stakeholder_list.xml";
			atendPath = CApplication.ThisApp.Config.ProjectRoot+ "\\" + actProj + "\\atend_list.xml";
			string smodelPath = "";
			// smodelPath is wsURL only with bUseGlobPMO; otherwise the empty field keeps the later
			// fields in place.
			if(bUseGlobPMO == true)
			{
				smodelPath = wsURL;
			}
			
			// Fifteen comma-separated fields in fixed order: source, destination, folder, name,
			// "edit", extension, model path, next version, stakeholder file, date, distribution,
			// attendees, meeting data, zoom level and newvers.
			string editMessFile = srcPath + "," + destPath + "," + rootPath
				+ "," + methname2 + ",edit," + templname + "," + smodelPath + "," + curvers + "," + stkPath + "," 
				+ artifDate + "," + distrList + "," 
				+ atendList + "," + meetingData + "," + CApplication.ThisApp.Config.PageZoomLevel + "," + newvers;
			editMessFile = editMessFile.Replace(" ", "~|~");

			// one quoted argument: Mono's command line parser takes a bare '\' as an escape
			procEdit.StartInfo.Arguments = "\"" + editMessFile + "\"";

			procEdit.StartInfo.FileName = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "PMO_DM.exe");

			procEdit.StartInfo.Verb = "Open";
			procEdit.EnableRaisingEvents = true;
			menuCreateArtifact1.Enabled = false;
			menuEditArtifact1.Enabled = false;
			xpBut.Enabled = false;
			bEditing = true;
			nEditFlag = 1;
			// With nReplVers above 0, the row's mask, template and XML path are saved before
			// launch.
			if(nReplVers>0)
			{
				oldMask = logmask;
				oldTempl = artxel.SubItems[7].Text;
				oldPathXML = rootPath + "\\" + iName2 + ".xml";
			}
			
			procEdit.Start();
			
			// Called only after procEdit.Start, on the name being written.
			InsWdProc(methname2);
		}
	}
}
