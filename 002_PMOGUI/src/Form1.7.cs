using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using NETXP.Controls.Bars;
using NETXP.Controls.TaskPane;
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

			// the create button sits on the tool bar
			xpButton1.Text = "Create Artifact";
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

		#region Missing members filled by later jobs

		private void CreateNewArtifact()
		{
			// TODO(G5)
		}

		private void SaveArtif(XmlNode lmName, string pathSource, string wfd, string sName, int sav)
		{
			// TODO(G5)
		}

		private void EditArtCmd()
		{
			// TODO(G6)
		}

		private void ReplaceProjCode(string compCode, string projCode, string artName)
		{
			// TODO(G5)
		}

		private string Abbrev(string name)
		{
			return ""; // TODO(G5)
		}

		private void projItems(string projDir)
		{
			// TODO(G3)
		}

		private void DeleteProj(string path, string name, int opt, bool flag)
		{
			// TODO(G9)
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
			// TODO(G15)
		}

		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// TODO(G3)
		}

		private void listView1_Click(object sender, System.EventArgs e)
		{
			// TODO(G3)
		}

		private void treeView1_AfterCollapse(object sender, TreeViewEventArgs e)
		{
			// TODO(G3)
		}

		private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// TODO(G3)
		}

		private void treeView1_AfterExpand(object sender, TreeViewEventArgs e)
		{
			// TODO(G3)
		}

		private void treeView1_KeyUp(object sender, KeyEventArgs e)
		{
			// TODO(G3)
		}

		private void butNewArt_Click(object sender, System.EventArgs e)
		{
			// TODO(G5)
		}

		private void xpLink1_Click(object sender, System.EventArgs e)
		{
			// TODO(G3)
		}

		private void timer1_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// TODO(G5)
		}

		private void commandBarButtonItem1_Click(object sender, System.EventArgs e)
		{
			// TODO(G2)
		}

		private void commandBarButtonItem2_Click(object sender, System.EventArgs e)
		{
			// TODO(G3)
		}

		private void commandBarButtonItem3_Click(object sender, System.EventArgs e)
		{
			// TODO(G12)
		}

		private void commandBarButtonItem4_Click(object sender, System.EventArgs e)
		{
			// TODO(G15)
		}

		private void listBar1_ItemDoubleClicked(object sender, ItemClickedEventArgs e)
		{
			// TODO(G6)
		}

		private void listArtifBar_ItemClicked(object sender, ItemClickedEventArgs e)
		{
			// TODO(G7)
		}

		private void menuNew_Click(object sender, System.EventArgs e)
		{
			// TODO(G2)
		}

		private void menuOpen_Click(object sender, System.EventArgs e)
		{
			// TODO(G3)
		}

		private void menuCreateArtifact_Click(object sender, System.EventArgs e)
		{
			// TODO(G5)
		}

		private void menuEditArtifact_Click(object sender, System.EventArgs e)
		{
			// TODO(G6)
		}

		private void normDisp_Click(object sender, System.EventArgs e)
		{
			// TODO(G13)
		}

		private void offDisp_Click(object sender, System.EventArgs e)
		{
			// TODO(G13)
		}

		private void menuPMOHelp_Click(object sender, System.EventArgs e)
		{
			// TODO(G15)
		}

		private void menuAbout_Click(object sender, System.EventArgs e)
		{
			// TODO(G15)
		}

		#endregion
	}
}
