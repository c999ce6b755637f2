/*
 * Tests for the folder tree's right-click Delete and Properties commands. Each test builds a root
 * folder of country/company/department/project directories, writes the config and drives the main
 * window through Gui helpers. Handlers are called by name, and their modal boxes are answered by
 * StakeholderTests.OnDialog timers that are armed before each call. Find is the lookup every node
 * selection here relies on. What the window showed is captured inside RunMain, and what the disk
 * holds is checked after the window has gone.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PMO_GUI;
using Xunit;

namespace Tests
{
	// The folder tree's and the artifact tree's right-click menus, Delete and Properties.
	public class ProjectTreeMenuTests
	{
		/// <summary>
		/// Depth-first, pre-order search by exact Text. A node is tested before its children and
		/// before later siblings, so the earliest node in tree order wins. It returns null when no
		/// node matches, including on an empty collection.
		/// </summary>
		static TreeNode Find(TreeNodeCollection nodes, string text)
		{
			foreach (TreeNode n in nodes)
			{
				// When neither n nor its subtree matches, f is null and the loop goes on to the
				// next sibling.
				TreeNode f = n.Text == text ? n : Find(n.Nodes, text);
				if (f != null)
					return f;
			}
			return null;
		}

		[Fact]
		public void DeleteRemovesTheProjectOnlyWhenTheUserSaysYes()
		{
			string root = Gui.NewRoot("DE/Acme/Audit/Alpha", "US/Globex/IT/Beta");
			string alpha = Path.Combine(root, "DE/Acme/Audit/Alpha");
			// Alpha gets the methodology XML from the Methodologies folder beside the tested
			// assembly, plus a codes file, before the config is written and the window starts.
			File.Copy(Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), "Methodologies/Basic_PMI_Rev1_xmlMethod.xml"), Path.Combine(alpha, "Basic_PMI_Rev1_xmlMethod.xml"));
			File.WriteAllText(Path.Combine(alpha, "CodeFile.xml"), "<codes><comp>ACM</comp><proj>ALP</proj></codes>");
			Gui.WriteConfig(root);
			bool keptOnNo = false;
			Gui.RunMain(w =>
			{
				TreeView folders = Gui.Get<TreeView>(w, "treeView1");
				folders.SelectedNode = Find(folders.Nodes, "Alpha");
				// The box must be answered from a timer armed before the click, because
				// menuItem3_Click blocks in the modal box until it is answered.
				StakeholderTests.OnDialog("MessageBoxForm", f => f.DialogResult = DialogResult.No);
				Gui.Call(w, "menuItem3_Click", null, EventArgs.Empty);
				// After the No answer, Alpha's folder must still exist and the list must still
				// hold both projects (2 items). The result is kept in a flag and asserted once
				// RunMain returns.
				keptOnNo = Directory.Exists(alpha) && Gui.Get<ListView>(w, "listView1").Items.Count == 2;

				// Alpha open, its stakeholder list shown, then its node picked in the artifact tree
				Gui.Call(w, "OpenProj", "Alpha");
				TreeView items = Gui.Get<TreeView>(w, "treeProjItems");
				// Selecting another node first makes the move to node 3 a real selection change,
				// since setting SelectedNode to the node already selected raises no selection
				// event.
				items.SelectedNode = items.Nodes[4];
				items.SelectedNode = items.Nodes[3];
				StakeholderTests.OnDialog("MessageBoxForm", f => f.DialogResult = DialogResult.Yes);
				// This time the confirmation is answered Yes, so the delete goes through. The
				// asserts below check that the list, the task pane, both trees and the stakeholder
				// control all drop the project.
				Gui.Call(w, "menuItem5_Click", null, EventArgs.Empty);

				ListView list = Gui.Get<ListView>(w, "listView1");
				Assert.Equal(1, list.Items.Count);
				Assert.Equal("Beta", list.Items[0].Text);
				Assert.Equal(1, Gui.Get<Control>(w, "xpTaskPane1").Controls.Count);
				Assert.Null(Find(folders.Nodes, "Alpha"));
				Assert.Equal(0, items.Nodes.Count);
				Assert.False(Gui.Get<STKControl>(w, "stkControl1").Enabled);
			});
			Assert.True(keptOnNo);
			// Only Alpha's folder is removed from disk; the sibling project Beta under another
			// country remains.
			Assert.False(Directory.Exists(alpha));
			Assert.True(Directory.Exists(Path.Combine(root, "US/Globex/IT/Beta")));
		}

		[Fact]
		public void PropertiesTellTheKindAndTheCounts()
		{
			string root = Gui.NewRoot("DE/Acme/Audit/Alpha", "DE/Initech/IT/Gamma");
			// Two files directly in Alpha give the project's file count of 2. DE holds one company
			// folder here (Acme), and Initech makes the second, so DE's folder count is 2.
			File.WriteAllText(Path.Combine(root, "DE/Acme/Audit/Alpha/a.xml"), "");
			File.WriteAllText(Path.Combine(root, "DE/Acme/Audit/Alpha/b.xml"), "");
			Gui.WriteConfig(root);
			string[] country = null, project = null;
			Gui.RunMain(w =>
			{
				TreeView folders = Gui.Get<TreeView>(w, "treeView1");
				// The dialog timer stops after its first match, so OnDialog is armed again for
				// each node before its Properties call.
				foreach (string name in new string[] { "DE", "Alpha" })
				{
					folders.SelectedNode = Find(folders.Nodes, name);
					StakeholderTests.OnDialog("ProjItemProps", f =>
					{
						ProjItemProps p = (ProjItemProps) f;
						string[] shown = { p.tboxName.Text, p.labType.Text, p.labFold.Text, p.labFiles.Text };
						// Each foreach iteration has its own name variable, so the callback stores
						// into the array for the node being shown.
						if (name == "DE") country = shown; else project = shown;
						p.Close();
					});
					Gui.Call(w, "menuItem4_Click", null, EventArgs.Empty);
				}
			});
			// For a country, only the folder count is filled; for a project folder, only the file
			// count is.
			Assert.Equal(new string[] { "DE", "Country", "2", "" }, country);
			Assert.Equal(new string[] { "Alpha", "Project Folder", "", "2" }, project);
		}
	}
}
