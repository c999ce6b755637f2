/*
 * Drives the New Project wizard and the main window in this process by watching
 * Application.OpenForms with WinForms timers. When arms a one-shot handler for the next matching
 * form, so forms shown modally (the wizard, add-entry dialogs, the file dialog, message boxes) are
 * answered from inside their own message loops. An exception in a handler is kept in the static
 * failure field and rethrown by Check once the blocking call has returned. The last tests call the
 * wizard's checks, its code abbreviation, the lookup-list adds and the version file naming
 * directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using NETXP.Controls.Bars;
using PMO_GUI;
using PMO_GUI.ObjectModel;
using Xunit;

namespace Tests
{
	// The New Project wizard makes a project; opening it builds its artifact tree; an artifact's
	// versions are listed. Then the rules they rest on: the wizard's checks, its
	// code abbreviations, the lookup list adds and the version file names.
	public class NewProjectTests
	{
		/// <summary>
		/// The project's Country\Company\Type\Name path relative to the root, in the form the
		/// project list and actProj show it.
		/// </summary>
		const string Proj = "USA\\Acme Widgets\\IT\\Website Relaunch";
		/// <summary>
		/// Static, so every handler and timer of a test shares it; only the first failure is kept,
		/// and Check clears it so it does not carry into the next test.
		/// </summary>
		static Exception failure;

		/// <summary>
		/// Once a visible form that match accepts is open, runs act on it (once); a failure closes
		/// the form and is thrown by Check.
		/// </summary>
		static void When(Func<Form, bool> match, Action<Form> act)
		{
			Timer t = new Timer();
			t.Interval = 100;
			t.Tick += delegate
			{
				Form found = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
				if (found == null) return;
				// Stopped before act runs, so a handler that blocks, for instance by clicking a
				// button that opens another dialog, is not entered again by the next tick.
				t.Stop();
				try { act(found); }
				catch (Exception ex)
				{
					failure = failure ?? ex;
					// Closing the form ends its modal loop, so the call that opened it returns and
					// the test reaches Check instead of waiting for ever.
					Shut(found);
				}
			};
			t.Start();
		}

		/// <summary>Picks the combo's last entry ("&lt;Add ...&gt;") and answers the add dialog with value.</summary>
		static void Add(Form wiz, string combo, string value)
		{
			// Armed before the selection because picking the last entry is what brings up the add
			// dialog; if that dialog is modal, the assignment below returns only once it is
			// answered.
			When(f => f is AddEntryDialog, f =>
			{
				((AddEntryDialog) f).Value = value;
				f.DialogResult = DialogResult.OK;
			});
			ComboBox c = Gui.Get<ComboBox>(wiz, combo);
			c.SelectedIndex = c.Items.Count - 1;
		}

		/// <summary>
		/// File > New Project: the wizard's pages filled (lookup entries added through their dialogs,
		/// the default method chosen, the header logo picked in the file dialog), then Finish; a
		/// project code given is typed over the derived one.
		/// </summary>
		static void NewProject(Form1 w, string logo, string projCode = null)
		{
			// Runs on a timer tick while menuNew_Click is blocked in the wizard; each NextButton
			// click moves one page: names, the method list (first method picked), author details
			// and header logo, then Finish.
			When(f => f is SetupNewProj, f =>
			{
				SetupNewProj wiz = (SetupNewProj) f;
				Add(wiz, "comboCompany", "Acme Widgets");
				Add(wiz, "comboProjType", "IT");
				Add(wiz, "comboProjManager", "Jane Doe");
				Gui.Get<TextBox>(wiz, "tboxProjName").Text = "Website Relaunch";
				if (projCode != null)
					wiz.ProjCode = projCode;
				wiz.NextButton.PerformClick();
				Gui.Get<ListView>(wiz, "listView1").Items[0].Selected = true;
				wiz.NextButton.PerformClick();
				Add(wiz, "comboAuthor", "John Smith");
				Add(wiz, "comboAutEmail", "jsmith@acme.com");
				Add(wiz, "comboDepartment", "Finance");
				// Armed before butHLogo is clicked, since that click opens the file dialog; its
				// empty combo is the file-name box.
				When(d => d.Text == "Open", d =>
				{
					d.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = logo;
					d.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
				});
				Gui.Get<Button>(wiz, "butHLogo").PerformClick();
				wiz.NextButton.PerformClick();
				wiz.NextButton.PerformClick();
			});
			// a message box (a check or Finish failing) fails the test and closes the wizard
			Timer guard = new Timer();
			guard.Interval = 100;
			guard.Tick += delegate
			{
				Form[] open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray();
				// The wizard itself is closed only once a failure is recorded, so a handler
				// exception that left it open cannot keep menuNew_Click blocked.
				Form box = open.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")
					?? open.FirstOrDefault(f => failure != null && f is SetupNewProj);
				if (box == null) return;
				failure = failure ?? new Exception("The wizard said: " + box.Text);
				Shut(box);
			};
			guard.Start();
			// Blocks until the wizard closes, by Finish, by Cancel or by Shut.
			Gui.Call(w, "menuNew_Click", null, EventArgs.Empty);
			guard.Stop();
		}

		/// <summary>Closes the form; the wizard's closing code reads the focused control, so Cancel gets the focus.</summary>
		static void Shut(Form f)
		{
			if (f is SetupNewProj)
				((SetupNewProj) f).CancelBtn.Select();
			f.Close();
		}

		static void Check()
		{
			Exception ex = failure;
			failure = null;
			if (ex != null) throw ex;
		}

		/// <summary>A fresh root in the config, and a logo file in it; the program finds its methods.</summary>
		static string Setup(out string logo)
		{
			// The method files are found by the relative path Methodologies/..., by the program
			// and by this class's own Load, so the working directory must be the test output
			// folder.
			Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
			string root = Gui.NewRoot();
			Gui.WriteConfig(root);
			logo = Path.Combine(root, "logo.jpg");
			// Only the logo's path is asserted, in images.xml, so its contents do not matter.
			File.WriteAllBytes(logo, new byte[100]);
			return root;
		}

		static XmlElement Load(string path)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(path);
			return doc.DocumentElement;
		}

		[Fact]
		public void NewProjectWizardCreatesTheProject()
		{
			string logo;
			string root = Setup(out logo);
			string[] listed = null;
			Gui.RunMain(w =>
			{
				// R&D is typed over the derived project code and comes back escaped as R&amp;D in
				// CodeFile.xml, while the company code AWI is still derived from Acme Widgets.
				NewProject(w, logo, "R&D");
				Check();
				ListViewItem row = Gui.Get<ListView>(w, "listView1").Items[0];
				listed = new string[] { row.Text, row.SubItems[1].Text };
			});
			Assert.Equal(new string[] { "Website Relaunch", Proj }, listed);
			string dir = Path.Combine(root, "USA", "Acme Widgets", "IT", "Website Relaunch");
			string method = Load("Methodologies/Basic_PMI_Rev1_xmlMethod.xml").OuterXml;
			Assert.Equal(method, Load(Path.Combine(dir, "Basic_PMI_Rev1_xmlMethod.xml")).OuterXml);
			// The chosen method is copied, unchanged, both into the project folder and into its
			// type folder.
			Assert.Equal(method, Load(Path.Combine(root, "USA", "Acme Widgets", "IT", "Basic_PMI_Rev1_xmlMethod.xml")).OuterXml);
			// Each artifact of the method as its name and its template name, the template being
			// the name with underscores for spaces.
			Assert.Equal(new string[] { "Project Charter,Project_Charter", "Project Budget,Project_Budget", "Project Status Report,Project_Status_Report", "Meeting Minutes,Meeting_Minutes" },
				Load(Path.Combine(dir, "Basic_PMI_Rev1_artifXML.xml")).ChildNodes.Cast<XmlNode>().Select(n => n.InnerText));
			Assert.Equal("<comp>AWI</comp><proj>R&amp;D</proj>", Load(Path.Combine(dir, "CodeFile.xml")).InnerXml);
			ArtData data = ArtData.LoadFromXML(Path.Combine(dir, "artdata.xml"));
			Assert.Equal(new string[] { "John Smith", "jsmith@acme.com", "Finance", "Jane Doe", "IT", "Acme Widgets", "USA" },
				new string[] { data.AuthorName, data.AuthorEmail, data.AuthorDepartment, data.ProjectManagerName, data.ProjectType, data.ProjectCompany, data.ProjectCountry });
			Assert.Equal(logo, Load(Path.Combine(dir, "images.xml")).FirstChild.InnerText);
			// Lookup entries added in the wizard are nested in projInfo.xml: company, type and
			// manager under the country.
			Assert.Equal("<country>USA<company>Acme Widgets</company><type>IT</type><manager>Jane Doe</manager></country>",
				Load(Path.Combine(root, "projInfo.xml")).InnerXml);
			Assert.Equal("<auth>John Smith</auth><email>jsmith@acme.com</email><dept>Finance</dept>", Load(Path.Combine(root, "authInfo.xml")).InnerXml);
		}

		[Fact]
		public void FinishLeavesAnExistingProjectOfTheSameNames()
		{
			string logo;
			string root = Setup(out logo);
			string dir = Path.Combine(root, "USA", "Acme Widgets", "IT", "Website Relaunch");
			// A folder of the same four names already exists, holding a file that must survive.
			Directory.CreateDirectory(dir);
			File.WriteAllText(Path.Combine(dir, "notes.txt"), "kept");
			string said = null, link = null;
			Gui.RunMain(w =>
			{
				When(f => f is SetupNewProj, f =>
				{
					SetupNewProj wiz = (SetupNewProj) f;
					wiz.Company = "Acme Widgets";
					wiz.ProjType = "IT";
					wiz.ProjManager = "Jane Doe";
					wiz.ProjName = "Website Relaunch";
					// no method chosen, so a Finish that went on would fail and step back; then the
					// support link, with no program here to open web pages, and Cancel
					When(m => m.GetType().Name == "MessageBoxForm", m =>
					{
						said = Gui.Get<string>(m, "msgbox_text");
						m.Close();
						// Armed only after the first message is closed, so it finds the wizard
						// visible again; the second message watcher is armed before the link is
						// clicked, since that click shows it.
						When(x => x is SetupNewProj, x =>
						{
							When(m2 => m2.GetType().Name == "MessageBoxForm", m2 => { link = Gui.Get<string>(m2, "msgbox_text"); m2.Close(); });
							Gui.Call(wiz, "linkLabel1_LinkClicked", wiz, null);
							// Cancel gets the focus first, as in Shut, because the wizard's
							// closing code reads the focused control.
							wiz.CancelBtn.Select();
							wiz.CancelBtn.PerformClick();
						});
					});
					// Four Next clicks reach Finish; the duplicate-name message comes up on the
					// way, and its handler chains the remaining steps so they run in order.
					for (int i = 0; i < 4; i++)
						wiz.NextButton.PerformClick();
				});
				Gui.Call(w, "menuNew_Click", null, EventArgs.Empty);
			});
			Check();
			Assert.Equal("This project already exists! Enter another project name.", said);
			Assert.Equal("kept", File.ReadAllText(Path.Combine(dir, "notes.txt")));
			// The message shown when the link cannot be opened ends with the support address.
			Assert.EndsWith("http://www.support.example", link);
		}

		[Fact]
		public void OpeningAProjectBuildsItsArtifactTree()
		{
			string logo;
			string root = Setup(out logo);
			string type = Path.Combine(root, "USA", "Acme Widgets", "IT");
			Gui.RunMain(w =>
			{
				NewProject(w, logo);
				Check();
				// a second project, a copy of the first
				Directory.CreateDirectory(Path.Combine(type, "Intranet"));
				foreach (string f in Directory.GetFiles(Path.Combine(type, "Website Relaunch")))
					File.Copy(f, Path.Combine(type, "Intranet", Path.GetFileName(f)));
				// Refreshes the project list so the copy is known before a project is opened.
				Gui.Call(w, "BrowseProj", 0);
				ListView list = Gui.Get<ListView>(w, "listView1");
				list.Items[0].Selected = true;
				Gui.Call(w, "listView1_Click", list, EventArgs.Empty);
				TreeView tree = Gui.Get<TreeView>(w, "treeProjItems");
				Assert.Equal(new string[] { "Method: Basic_PMI_Rev1", "Collapse All", "Click To Add A New Folder", "Website Relaunch", "Stakeholders" },
					tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
				TreeNode[] phases = tree.Nodes[3].Nodes.Cast<TreeNode>().ToArray();
				Assert.Equal(new string[] { "Initiation: Project Charter", "Planning: Project Budget", "Execution: Project Status Report, Meeting Minutes" },
					phases.Select(p => p.Text + ": " + string.Join(", ", p.Nodes.Cast<TreeNode>().Select(a => a.Text))));
				Assert.Equal(Proj, Form1.actProj);
				Assert.EndsWith(Proj + "\\Basic_PMI_Rev1_xmlMethod.xml", Gui.Get<string>(w, "methFile"));
				// Derived by Abbrev with no code typed over them: Acme Widgets gives AWI, Website
				// Relaunch gives WRE.
				Assert.Equal(new string[] { "AWI", "WRE" }, new string[] { Gui.Get<string>(w, "compCode"), Gui.Get<string>(w, "projCode") });

				// Selecting this node acts on every phase and flips its text between Collapse All
				// and Expand All; selecting it again reverses both.
				tree.SelectedNode = tree.Nodes[1];
				Assert.Equal("Expand All", tree.Nodes[1].Text);
				Assert.DoesNotContain(phases, p => p.IsExpanded);
				tree.SelectedNode = tree.Nodes[1];
				Assert.Equal("Collapse All", tree.Nodes[1].Text);
				Assert.All(phases, p => Assert.True(p.IsExpanded));

				// another project opened after Expand All, then after the open project's node was
				// selected: its tree, and no stakeholder list over it
				foreach (string other in new string[] { "Intranet", "Website Relaunch" })
				{
					Gui.Call(w, "OpenProj", other);
					Assert.Equal(new string[] { "Method: Basic_PMI_Rev1", "Collapse All", "Click To Add A New Folder", other, "Stakeholders" },
						tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
					Assert.Equal(3, tree.Nodes[3].Nodes.Count);
					Assert.False(Gui.Get<STKControl>(w, "stkControl1").Enabled);
					Assert.False(File.Exists(Path.Combine(type, other, "stakeholder_list.xml")));
					// Selecting the open project's node before the next pass is the second case:
					// opening a project after that must still show its tree.
					tree.SelectedNode = tree.Nodes[3];
				}
			});
		}

		[Fact]
		public void SelectingAnArtifactListsItsVersions()
		{
			string logo;
			string root = Setup(out logo);
			string dir = Path.Combine(root, "USA", "Acme Widgets", "IT", "Website Relaunch");
			Gui.RunMain(w =>
			{
				NewProject(w, logo);
				Check();
				// versions as Edit Artifact records them: v1-1, v1-2 and v2-0 to v10-0 past the
				// template's v0-0, eleven major versions; every one has its file but v1-2
				XmlDocument meth = new XmlDocument();
				meth.Load(Path.Combine(dir, "Basic_PMI_Rev1_xmlMethod.xml"));
				XmlNode exit = meth.SelectSingleNode("//step[object/name='Project Charter']/object/exit");
				string files = Path.Combine(dir, "Initiation", "Project Charter");
				Directory.CreateDirectory(files);
				File.WriteAllText(Path.Combine(files, "2005_01_01_XXX_Project_Charter_v0-0.doc"), "");
				// Ten major versions dated on the first of months 1 to 10; v=10 gives
				// 2024_10_01T090000_AWI_v10-0.
				string[] masks = Enumerable.Range(1, 10).Select(v => string.Format("2024_{0:00}_01T090000_AWI_v{0}-0", v)).ToArray();
				// v1-1 and v1-2 come right after v1-0, so the exit holds the outs in the order
				// Edit Artifact would add them.
				foreach (string mask in new string[] { masks[0], "2024_01_15T090000_AWI_v1-1", "2024_01_20T090000_AWI_v1-2" }.Concat(masks.Skip(1)))
				{
					exit.InnerXml += "<out><cond>Yes</cond><mask>" + mask + "</mask><check>Yes</check><template>Project_Charter</template></out>";
					// v1-2 is left without a file, to show that a version with no file is not
					// listed.
					if (!mask.EndsWith("v1-2"))
						File.WriteAllText(Path.Combine(files, Form1.SetArtFileName(mask, "Project_Charter") + ".doc"), "");
				}
				meth.Save(Path.Combine(dir, "Basic_PMI_Rev1_xmlMethod.xml"));

				ListView list = Gui.Get<ListView>(w, "listView1");
				list.Items[0].Selected = true;
				Gui.Call(w, "listView1_Click", list, EventArgs.Empty);
				TreeView tree = Gui.Get<TreeView>(w, "treeProjItems");
				// Initiation's first artifact, Project Charter.
				tree.SelectedNode = tree.Nodes[3].Nodes[0].Nodes[0];
				ListBarGroup[] groups = Gui.Get<ListBar>(w, "listArtifBar").Groups.Cast<ListBarGroup>().ToArray();
				// Eleven version groups, v10 down to v1 and then the template's v0, plus the pager
				// group make twelve.
				Assert.Equal(12, groups.Length);
				Assert.Equal("Project Charter Created: 2024.10.01 v10", groups[0].Caption);
				Assert.Equal("Project Charter Created: 2024.01.01 v1", groups[9].Caption);
				// Minor versions of v1 that have a file, newest first; v1-2 is absent because its
				// file was never written.
				Assert.Equal(new string[] { "File: 2024_01_15T090000_AWI_Project_Charter_v1-1", "File: 2024_01_01T090000_AWI_Project_Charter_v1-0" },
					groups[9].Items.Cast<ListBarItem>().Select(i => i.Caption));
				Assert.Equal("Project Charter Created: 2005.01.01 v0", groups[10].Caption);
				Assert.Equal("Left click to see older versions or right click to refresh.", groups[11].Caption);
				// the ten newest show, the pager holds the oldest
				Assert.Equal(Enumerable.Range(0, 12).Select(i => i != 10), groups.Select(g => g.Visible));
				// One row per file: v0-0, v1-0, v1-1 and the nine from v2-0 to v10-0 make twelve.
				Assert.Equal(12, Gui.Get<ListView>(w, "listArtif").Items.Count);
			});
		}

		[Theory]
		[InlineData("", "Warning! Project name")]
		[InlineData("Q3/Q4 Review", "Warning! Project folders")]
		[InlineData("Q3\\Q4 Review", "Warning! Project folders")]
		[InlineData("..", "Warning! Project folders")]
		public void WizardStepsBackFromAMissingOrInvalidName(string name, string warning)
		{
			// The wizard is built and shown directly, without the main window, and disposed when
			// the test ends.
			using (SetupNewProj wiz = new SetupNewProj(Gui.NewRoot()))
			{
				wiz.Show();
				wiz.Country = "USA";
				wiz.Company = "Acme";
				wiz.ProjType = "IT";
				wiz.ProjManager = "Jane Doe";
				wiz.ProjName = name;
				string shown = null;
				When(f => f.Text.StartsWith("Warning!"), f =>
				{
					shown = f.Text;
					f.Close();
				});
				// Next runs the first page's checks; a failing one shows a warning form, stays on
				// page 0 and derives no code.
				wiz.NextButton.PerformClick();
				Check();
				Assert.Equal(warning, shown);
				Assert.Equal(0, wiz.WizardPages.SelectedIndex);
				Assert.Equal("", wiz.ProjCode);
			}
		}

		[Theory]
		[InlineData("Department of Public Works", "DPW")]
		[InlineData("Project", "PRO")]
		[InlineData("Go", "GO")]
		[InlineData("Road to Rome", "RRO")]
		[InlineData("New  Site", "NSI")]
		[InlineData("Big A", "BA")]
		[InlineData("", "")]
		public void CodesAbbreviateTheName(string name, string code)
		{
			// Abbrev is private, so it is called by reflection; as the cases show, "of" and "to"
			// do not count, three words give initials, one word its first three letters, a double
			// space is one gap, and a short word gives only the letters it has.
			Assert.Equal(code, Gui.Call(new SetupNewProj(Gui.NewRoot()), "Abbrev", name));
		}

		[Fact]
		public void LookupListsRefuseADuplicate()
		{
			string root = Gui.NewRoot();
			SetupNewProj wiz = new SetupNewProj(root);
			// AddXML returns true for a new entry and false for one already present; the entries
			// go into projInfo.xml under the root.
			Func<string, string, object> add = (val, tag) => Gui.Call(wiz, "AddXML", val, tag);
			Assert.Equal(new object[] { true, false }, new object[] { add("USA", "country"), add("USA", "country") });
			// Setting Country puts the next company under that country, and Company puts the dept
			// under that company, as the final XML shows.
			wiz.Country = "USA";
			Assert.Equal(new object[] { true, false }, new object[] { add("Acme", "company"), add("Acme", "company") });
			wiz.Company = "Acme";
			Assert.Equal(new object[] { true, false }, new object[] { add("Sales", "dept"), add("Sales", "dept") });
			Assert.Equal("<country>USA<company>Acme<dept>Sales</dept></company></country>", Load(Path.Combine(root, "projInfo.xml")).InnerXml);
		}

		[Fact]
		public void VersionFileNamesPutTheTemplateBeforeTheVersion()
		{
			// The template goes in before the last underscore part: 2024_01_05_Plan, then
			// _Charter, then _v1-0.
			Assert.Equal("2024_01_05_Plan_Charter_v1-0", Form1.SetArtFileName("2024_01_05_Plan_v1-0", "Charter"));
		}
	}
}
