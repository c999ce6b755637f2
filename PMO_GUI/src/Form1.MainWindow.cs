using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using NETXP.Controls.Bars;
using NETXP.Controls.TaskPane;
using PMO_GUI.ObjectModel;
using PMO_GUI.ObjectModel.Projects;

namespace PMO_GUI
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		#region Main window

		private void Form1_Load(object sender, System.EventArgs e)
		{
			Config config = CApplication.ThisApp.Config;
			this.Bounds = new Rectangle(config.Left, config.Top, config.Width, config.Height);

			toolTip1 = new ToolTip(this.components);
			WordProc = new ArrayList();
			bookIcon = this.Icon;
			MyDocPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			// PMO_LD.exe, editing a local artifact's copy, puts "1" here when the user changed it
			procMessFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PMO_GUI", "PMO_LD.xml");
			File.WriteAllText(procMessFile, "<changed>0</changed>");

			// the create button sits on the tool bar
			xpButton1.Text = "Create Artifact";
			xpButton1.AutoSize = true;
			xpBut = new CommandBarControlItem();
			xpBut.Control = xpButton1;
			xpBut.Enabled = false;
			commandBar1.Items.AddRange(new CommandBarItem[] { xpBut });

			string methDir = Directory.GetCurrentDirectory() + "\\Methodologies";
			methodFiles.Clear();
			if (Directory.Exists(methDir))
				methodFiles.AddRange(Directory.GetFiles(methDir, "*_xmlMethod.xml"));

			NewFolder1.VisibleChanged += new System.EventHandler(this.NewFolder_VisibleChanged);
			stkControl1.butImport.Click += new System.EventHandler(this.STKControl_butImport_Click);
			stkControl1.listSTK.SelectedIndexChanged += new System.EventHandler(this.STKControl_listSTK_SelectedIndexChanged);
			STK_RightPane1.Enter += new System.EventHandler(this.STK_RightPane_Enter);
			STK_RightPane1.butAdd.Click += new System.EventHandler(this.STK_RightPane_butAdd_Click);
			STK_RightPane1.butDel.Click += new System.EventHandler(this.STK_RightPane_butDel_Click);
			STK_RightPane1.butImport.Click += new System.EventHandler(this.STK_RightPane_butImport_Click);
			STK_RightPane1.butReplace.Click += new System.EventHandler(this.STK_RightPane_butReplace_Click);
			STK_RightPane1.tboxName.TextChanged += new System.EventHandler(this.STK_RightPane_tboxName_TextChanged);

			if (!Directory.Exists(config.ProjectRoot))
				Directory.CreateDirectory(config.ProjectRoot);

			officeLook(1);
			BrowseProj(0);
			menuOpen1.Visible = menuOpen1.Enabled = true;
			commandBarButtonItem2.Visible = commandBarButtonItem2.Enabled = true;
			commandBarButtonItem6.Enabled = true;

			dayRemain = CApplication.ThisApp.TrialLock.DaysRemaining;
			ChangeTitle();
			ShowWarn();
		}

		private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// a document being made or edited still needs this window to take its result
			if (bCreating || bEditing)
			{
				MessageBox.Show(this, "An artifact is still being created or edited.\r\nClose it first.", "PersonalPMO", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				e.Cancel = true;
			}
		}

		private void Form1_SizeChanged(object sender, System.EventArgs e)
		{
			// the task pane groups follow the pane's width
			xpTaskPane1_SizeChanged(sender, e);
		}

		private void Form1_TextChanged(object sender, System.EventArgs e)
		{
			oldText = this.Text;
		}

		private void menuExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Lists the projects under the project root: one task-pane group and one listView1 row
		/// (name, Country\Company\Type\Project) per project, and the root's folder tree in treeView1.
		/// </summary>
		private void BrowseProj(int opt)
		{
			string root = CApplication.ThisApp.Config.ProjectRoot;
			LocalProject.Collection projects = new LocalProject.Collection();
			projects.Load(root);

			xpTaskPane1.Controls.Clear();
			listView1.Items.Clear();
			foreach (LocalProject p in projects)
			{
				ListViewItem itm = listView1.Items.Add(p.Name);
				itm.SubItems.Add(p.Country + "\\" + p.CompanyName + "\\" + p.ProjectType + "\\" + p.Name);

				XPTaskPaneGroup grp = new XPTaskPaneGroup();
				grp.Text = p.Name;
				grp.Image = imageList2.Images[1];
				string[] lines = new string[] { "Country: " + p.Country, "Company: " + p.CompanyName, "Type: " + p.ProjectType, "Method: " + Path.GetFileName(p.Method).Replace("_xmlMethod.xml", ""), "Location: " + p.Path, p.Name };
				for (int i = 0; i < lines.Length; i++)
				{
					Label lab = new Label();
					lab.Text = lines[i];
					lab.AutoSize = true;
					lab.Location = new Point(8, 30 + 16 * i);
					grp.Controls.Add(lab);
				}
				grp.Click += new System.EventHandler(this.xpTaskPaneGroup1_Click);
				xpTaskPane1.Controls.Add(grp);
			}
			xpTaskPane1_SizeChanged(xpTaskPane1, EventArgs.Empty);

			treeView1.Nodes.Clear();
			TreeNode rootNode = treeView1.Nodes.Add(root);
			AddFolderNodes(rootNode, root);
			rootNode.Expand();
		}

		private void AddFolderNodes(TreeNode node, string dir)
		{
			foreach (string sub in Directory.GetDirectories(dir))
				AddFolderNodes(node.Nodes.Add(Path.GetFileName(sub)), sub);
		}

		#endregion

		#region Projects, artifacts and menus

		/// <summary>
		/// Creates the next version of the selected artifact: NewArt takes its step, last mask and
		/// template (the "Click to browse for Artifacts" node goes to the file dialog instead and
		/// stops there), AddArtif writes the new mask into the method file and has SaveArtif make it.
		/// </summary>
		private void CreateNewArtifact()
		{
			if (NewArt("new"))
				AddArtif();
		}

		/// <summary>
		/// Makes the version file pathSource (wfd plus the Extn of lmName) from the step's template
		/// (Templates folder of the working folder, named after the template and Extn): the template
		/// is copied there and PMO_REPL fills it in the background. sav 0 is the pass that only lists
		/// a version not made yet; a cancelled distribution or attendee list makes nothing.
		/// </summary>
		private void SaveArtif(XmlNode lmName, string pathSource, string wfd, string sName, int sav)
		{
			if (sav == 0)
				return;
			distrList = GetDistrList(sName);
			atendList = GetAtendList(sName);
			if (distrList == "No" || atendList == "No")
				return;
			string ext = lmName.Attributes["Extn"].InnerText;
			string projDir = CApplication.ThisApp.Config.ProjectRoot + "\\" + actProj;
			File.Copy(Directory.GetCurrentDirectory() + "\\Templates\\" + strLastTempl + ext, pathSource, true);
			bCreating = true;
			StatusShow("newart_30");
			AsyncDelegate repl = new AsyncDelegate(new PMO_REPL().PMOREPL);
			repl.BeginInvoke(pathSource, wfd, ext, selectedProj, compCode, projCode, stkPath, projDir + "\\images.xml",
				ArtData.LoadFromXML(projDir + "\\artdata.xml").ProjectManagerName, DateTime.Now.ToString("MM_dd_yyyy"),
				distrList, atendList, meetingData, wfd.Substring(wfd.LastIndexOf("_v") + 2).Replace('-', '.'),
				new AsyncCallback(ArtifCreated), repl);
		}

		/// <summary>
		/// Back on the window's thread: the creation is over and the new version is listed; a fill or
		/// save that failed is shown.
		/// </summary>
		private void ArtifCreated(IAsyncResult ar)
		{
			BeginInvoke(new MethodInvoker(delegate
			{
				bCreating = false;
				StatusShow("newart_0");
				SetRightPane(selArtNode);
				string res = ((AsyncDelegate)ar.AsyncState).EndInvoke(ar);
				if (res != "OK")
					MessageBox.Show(this, res, "Create Artifact", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}));
		}

		/// <summary>
		/// Edits the selected version (listArtif's selected row) of the selected artifact: its mask,
		/// template, check and audit are the exit option that NewVers steps to the next minor version
		/// for PMO_DM, and that EditArtApply writes into the method file when PMO_DM exits.
		/// </summary>
		private void EditArtCmd()
		{
			if (bEditing || listArtif.SelectedItems.Count == 0)
				return;
			ListViewItem itm = listArtif.SelectedItems[0];
			selArtif = treeProjItems.SelectedNode;
			oldArtFile = itm.Text;
			strExReq = itm.SubItems[2].Text;
			strEdAud = itm.SubItems[3].Text;
			strNam = itm.SubItems[5].Text;
			strExMask = itm.SubItems[6].Text;
			strExTempl = itm.SubItems[7].Text;
			NewVers(strNam);
		}

		/// <summary>
		/// The new version's exit mask from the last one: today's date and time, the project's codes
		/// in place of the method's XXX and the next major version, e.g. "2005_01_01_XXX_v0-0" gives
		/// "2024_05_06T101112_CMP_PRJ_v1-0".
		/// </summary>
		private void ReplaceProjCode(string compCode, string projCode, string artName)
		{
			strMajorVers = (int.Parse(strMajorVers) + 1).ToString();
			strMaskEx = SetDate(strMaskEx, artName).Replace("XXX", compCode + "_" + projCode);
			strMaskEx = strMaskEx.Substring(0, strMaskEx.LastIndexOf("_v") + 2) + strMajorVers + "-0";
		}

		// the same code the New Project wizard makes for a project or company name
		private string Abbrev(string name)
		{
			return SetupNewProj.Abbrev(name);
		}

		/// <summary>
		/// Opens the project in projDir (Country\Company\Type\Project below the project root): its
		/// method file, codes and artifact tree. Node 0 names the method, node 1 is the Collapse All /
		/// Expand All toggle, node 2 adds a folder, node 3 is the project with the method's folders,
		/// phases and artifacts, node 4 shows the project's stakeholders.
		/// </summary>
		private void projItems(string projDir)
		{
			string dir = CApplication.ThisApp.Config.ProjectRoot + "\\" + projDir;
			strListProj = projDir;
			actProj = projDir;
			selectedProj = projDir.Substring(projDir.LastIndexOf('\\') + 1);
			methFile = dir + "\\" + Path.GetFileName(Directory.GetFiles(dir, "*" + defOutxml)[0]);
			XmlDocument codes = new XmlDocument();
			codes.Load(dir + "\\CodeFile.xml");
			compCode = codes.DocumentElement["comp"].InnerText;
			projCode = codes.DocumentElement["proj"].InnerText;
			XmlDocument meth = new XmlDocument();
			meth.Load(methFile);

			treeProjItems.BeginUpdate();
			ClearProjItems();
			treeProjItems.Nodes.Add("Method: " + Path.GetFileName(methFile).Replace(defOutxml, ""));
			TreeNode toggle = treeProjItems.Nodes.Add("Collapse All");
			toggle.ImageIndex = 5;
			toggle.SelectedImageIndex = 5;
			treeProjItems.Nodes.Add("Click To Add A New Folder");
			AddMethNodes(meth.DocumentElement, treeProjItems.Nodes.Add(selectedProj));
			treeProjItems.Nodes.Add("Stakeholders");
			treeProjItems.EndUpdate();
			// an open project can take artifacts and its own logos
			menuEdit1.Enabled = true;
			commandBarButtonItem3.Enabled = true;
		}

		/// <summary>
		/// Mono's Clear selects the next node each time it removes the selected one and raises
		/// AfterSelect for it: the nodes go without the handler.
		/// </summary>
		private void ClearProjItems()
		{
			treeProjItems.AfterSelect -= new TreeViewEventHandler(this.treeProjItems_AfterSelect);
			treeProjItems.Nodes.Clear();
			treeProjItems.AfterSelect += new TreeViewEventHandler(this.treeProjItems_AfterSelect);
		}

		/// <summary>
		/// A step is an artifact of the node; any other element is a folder or phase below it, named
		/// as the user gave it (AddLocalArtif encodes a name that is no XML name).
		/// </summary>
		private void AddMethNodes(XmlNode xn, TreeNode tn)
		{
			foreach (XmlNode sub in xn.ChildNodes)
			{
				if (sub.Name == "step")
					AddPhNode(sub, tn);
				else
					AddMethNodes(sub, tn.Nodes.Add(XmlConvert.DecodeName(sub.Name)));
			}
		}

		private void DeleteProj(string path, string name, int opt, bool flag)
		{
			if(MessageBox.Show("Delete " + name + " with all its folders and files?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
				return;
			Directory.Delete(path, true);
			// the open project was in it: its tree and panes are cleared
			if((CApplication.ThisApp.Config.ProjectRoot + "\\" + actProj + "\\").ToLower().StartsWith((path + "\\").ToLower()))
			{
				ClearProjItems();
				listArtif.Items.Clear();
				listArtifBar.Groups.Clear();
				stkControl1.Enabled = false;
				stkControl1.SendToBack();
				STK_RightPane1.Enabled = false;
				STK_RightPane1.SendToBack();
			}
			BrowseProj(0);
		}

		private void GPMOSync()
		{
			PMO_GUI.ObjectModel.Commands.CmdSyncAllProjects cmd = new PMO_GUI.ObjectModel.Commands.CmdSyncAllProjects();
			cmd.MessagePosted += new PMO_GUI.ObjectModel.Commands.OnMessagePosted(this.GPMOSync_MessagePosted);
			CApplication.ThisApp.Execute(cmd);
			BrowseProj(0);
		}

		/// <summary>
		/// A sync step: an operation shows in the first status panel with its position in the
		/// progress panel, a project's name in the second panel.
		/// </summary>
		private void GPMOSync_MessagePosted(PMO_GUI.ObjectModel.Commands.CmdSyncBase sender, PMO_GUI.ObjectModel.Commands.CmdSyncBase.ProgressMessge p)
		{
			if (p.Type == PMO_GUI.ObjectModel.Commands.CmdSyncBase.Type.ProjectName)
				statusBarPanel2.Text = p.Name;
			else
			{
				statusBarPanel1.Text = p.Name;
				progressPanel1.Maximum = p.Maximum;
				progressPanel1.Value = p.Position;
			}
			statusBar1.Refresh();
		}

		private void menuRegister_Click(object sender, System.EventArgs e)
		{
			AddEntryDialog reg = new AddEntryDialog("Register PersonalPMO", "Enter the registration key:");
			if (reg.ShowDialog(this) != DialogResult.OK)
				return;
			if (!CApplication.ThisApp.TrialLock.Register(reg.Value))
				MessageBox.Show(this, "The registration key was not accepted.", "Register PersonalPMO", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			ChangeTitle();
		}

		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The folder tree shows the open project selected, so a click on another one selects it.
			if (tabPage2.Visible && actProj != null)
			{
				TreeNode nd = treeView1.Nodes[0];
				foreach (string s in actProj.Split('\\'))
					foreach (TreeNode sub in nd.Nodes)
						if (sub.Text == s)
						{
							nd = sub;
							break;
						}
				treeView1.SelectedNode = nd;
			}
		}

		private void listView1_Click(object sender, System.EventArgs e)
		{
			OpenProj(listView1.SelectedItems[0].Text);
		}

		/// <summary>Opens the project through its task-pane group, as a click on the group does.</summary>
		private void OpenProj(string name)
		{
			foreach (Control grp in xpTaskPane1.Controls)
				if (grp.Text == name)
					xpTaskPaneGroup1_Click(grp, EventArgs.Empty);
		}

		private void treeView1_AfterCollapse(object sender, TreeViewEventArgs e)
		{
			e.Node.ImageIndex = 1;
			e.Node.SelectedImageIndex = 1;
		}

		private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// A project folder (Country\Company\Type\Project below the root) other than the open one
			if (e.Node.Level == 4 && e.Node.FullPath.Substring(treeView1.Nodes[0].Text.Length + 1) != actProj)
				OpenProj(e.Node.Text);
		}

		private void treeView1_AfterExpand(object sender, TreeViewEventArgs e)
		{
			e.Node.ImageIndex = 0;
			e.Node.SelectedImageIndex = 0;
		}

		private void treeView1_KeyUp(object sender, KeyEventArgs e)
		{
			// Enter opens the selected project again, read anew from its files.
			if (e.KeyCode == Keys.Enter && treeView1.SelectedNode.Level == 4)
				OpenProj(treeView1.SelectedNode.Text);
		}

		private void butNewArt_Click(object sender, System.EventArgs e)
		{
			CreateNewArtifact();
		}

		private void xpLink1_Click(object sender, System.EventArgs e)
		{
			OpenProj(xpLink1.Text);
		}

		// the progress bar runs round while a document is being created
		private void timer1_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			if (bCreating)
				progressPanel1.Value = progressPanel1.Value % progressPanel1.Maximum + 10;
			else
				timer1.Stop();
		}

		private void commandBarButtonItem1_Click(object sender, System.EventArgs e)
		{
			menuNew_Click(sender, e);
		}

		private void commandBarButtonItem2_Click(object sender, System.EventArgs e)
		{
			menuOpen_Click(sender, e);
		}

		private void commandBarButtonItem3_Click(object sender, System.EventArgs e)
		{
			Customize cust = new Customize(CApplication.ThisApp.Config.ProjectRoot, actProj);
			cust.ShowDialog(this);
		}

		private void commandBarButtonItem4_Click(object sender, System.EventArgs e)
		{
			menuPMOHelp_Click(sender, e);
		}

		// the first click of the double click has selected the version (ItemClicked)
		private void listBar1_ItemDoubleClicked(object sender, ItemClickedEventArgs e)
		{
			EditArtCmd();
		}

		/// <summary>
		/// Selects the clicked version: its list bar item and group, and listArtif's row of the same
		/// file (the item's caption is "File: " and the row's text); a right click shows its menu.
		/// </summary>
		private void listArtifBar_ItemClicked(object sender, ItemClickedEventArgs e)
		{
			selListBarItem = e.Item;
			selListBarGroup = e.Group;
			listArtif.SelectedItems.Clear();
			foreach (ListViewItem itm in listArtif.Items)
				if ("File: " + itm.Text == e.Item.Caption)
				{
					selListItem = itm;
					itm.Selected = true;
				}
			menuEditArtifact1.Enabled = !bEditing;
			if (e.MouseButton == MouseButtons.Right)
				contextMenu1.Show(listArtifBar, listArtifBar.PointToClient(Control.MousePosition));
		}

		private void menuNew_Click(object sender, System.EventArgs e)
		{
			// the last new project's country, type and company are handed in again
			CreateNewProject(projCountry, projType, projCompany);
		}

		private void menuOpen_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog dlg = new FolderBrowserDialog();
			dlg.Description = "Select a project folder (Country\\Company\\Type\\Project)";
			dlg.SelectedPath = CApplication.ThisApp.Config.ProjectRoot;
			if (dlg.ShowDialog(this) == DialogResult.OK)
				OpenProj(Path.GetFileName(dlg.SelectedPath));
		}

		private void menuCreateArtifact_Click(object sender, System.EventArgs e)
		{
			CreateNewArtifact();
		}

		private void menuEditArtifact_Click(object sender, System.EventArgs e)
		{
			EditArtCmd();
		}

		private void normDisp_Click(object sender, System.EventArgs e)
		{
			colScheme = "Classic";
			officeLook(1);
		}

		private void offDisp_Click(object sender, System.EventArgs e)
		{
			colScheme = "Blue";
			officeLook(1);
		}

		private void menuPMOHelp_Click(object sender, System.EventArgs e)
		{
			// the help page is shipped in the working folder; with no program set to open it, say where it is
			string help = Path.Combine(Directory.GetCurrentDirectory(), Path.Combine("Help", "PMO_Help.html"));
			try
			{
				System.Diagnostics.Process.Start(help);
			}
			catch
			{
				MessageBox.Show(this, "No program is set to open the help page.\r\nOpen it in a browser:\r\n" + help, "PersonalPMO Help", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void menuAbout_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show(this, "PersonalPMO\r\n" + CApplication.ThisApp.TrialLock.VersionAsString, "About PersonalPMO", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		#endregion
	}
}
