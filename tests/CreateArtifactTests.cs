using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using PMO_GUI;
using PMO_GUI.ObjectModel;
using Xunit;

namespace Tests
{
	// Edit > Create Artifact and the tool bar's create button make an artifact's next version
	// from its template (out/Templates) through PMO_REPL, in the background, and list it.
	public class CreateArtifactTests
	{
		const string Proj = "DE/Acme/Audit/Alpha";

		// A project as the New Project wizard leaves it (default method, codes, author data) under a
		// fresh root; the program runs in its output folder, where the templates are.
		static string NewProject()
		{
			string outDir = Path.GetDirectoryName(typeof(Form1).Assembly.Location);
			string root = Gui.NewRoot(Proj), dir = Path.Combine(root, Proj);
			File.Copy(Path.Combine(outDir, "Methodologies", "Basic_PMI_Rev1_xmlMethod.xml"), Path.Combine(dir, "Basic_PMI_Rev1_xmlMethod.xml"));
			File.WriteAllText(Path.Combine(dir, "CodeFile.xml"), "<codes><comp>ACM</comp><proj>ALP</proj></codes>");
			ArtData author = new ArtData();
			author.AuthorName = "Ann Author";
			author.ProjectManagerName = "Pat Manager";
			ArtData.Save(author, Path.Combine(dir, "artdata.xml"));
			Gui.WriteConfig(root);
			Directory.SetCurrentDirectory(outDir);
			return dir;
		}

		// Opens the project, selects the artifact (phase/name) and starts its creation with the
		// handler; waits (bounded) until the background creation has come back and listed it.
		static void Create(Form1 w, string phase, string name, string handler)
		{
			Gui.Call(w, "OpenProj", "Alpha");
			TreeView items = Gui.Get<TreeView>(w, "treeProjItems");
			foreach (TreeNode ph in items.Nodes[3].Nodes)
				foreach (TreeNode art in ph.Nodes)
					if (ph.Text == phase && art.Text == name)
						items.SelectedNode = art;
			Gui.Call(w, handler, w, EventArgs.Empty);
			for (int i = 0; i < 600 && Gui.Get<bool>(w, "bCreating"); i++)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
			Assert.False(Gui.Get<bool>(w, "bCreating"));
		}

		static string[] Listed(Form1 w)
		{
			ListView list = Gui.Get<ListView>(w, "listArtif");
			string[] names = new string[list.Items.Count];
			for (int i = 0; i < names.Length; i++)
				names[i] = list.Items[i].Text;
			return names;
		}

		static void Set(object o, string name, object value)
		{
			o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);
		}

		// The company code as the wizard makes it, one of "AT&T" too: it goes into the mask as text.
		[Theory]
		[InlineData("ACM")]
		[InlineData("AT&")]
		public void CreateArtifactMakesTheFirstVersionFromTheTemplateAndListsIt(string comp)
		{
			string dir = NewProject();
			File.WriteAllText(Path.Combine(dir, "CodeFile.xml"), "<codes><comp>" + SecurityElement.Escape(comp) + "</comp><proj>ALP</proj></codes>");
			string[] listed = null;
			Gui.RunMain(w =>
			{
				Create(w, "Initiation", "Project Charter", "menuCreateArtifact_Click");
				listed = Listed(w);
			});
			string[] made = Directory.GetFiles(Path.Combine(dir, "Initiation", "Project Charter"), "*.doc");
			Assert.Single(made);
			string name = Path.GetFileNameWithoutExtension(made[0]);
			Assert.Matches(@"^\d{4}_\d\d_\d\dT\d{6}_" + comp + "_ALP_Project_Charter_v1-0$", name);
			Assert.Equal(new string[] { name }, listed);
			string text = File.ReadAllText(made[0]);
			Assert.Contains("Project Name: Alpha\n", text);
			Assert.Contains("Version: 1.0\n", text);
			Assert.Contains("Prepared By: Ann Author\n", text);
			Assert.Contains("Project Manager: Pat Manager\n", text);
			// the method's placeholder version gave way to the new one
			XmlDocument meth = new XmlDocument();
			meth.Load(Path.Combine(dir, "Basic_PMI_Rev1_xmlMethod.xml"));
			XmlNodeList masks = meth.SelectNodes("//object[name='Project Charter']/exit/out/mask");
			Assert.Single(masks);
			Assert.Equal(name.Replace("Project_Charter_", ""), masks[0].InnerText);
		}

		// A method file that cannot be read (here cut short) when an artifact is to be made is
		// named and kept as it is.
		[Fact]
		public void AnUnreadableMethodFileIsNamedAndKept()
		{
			string dir = NewProject(), meth = Path.Combine(dir, "Basic_PMI_Rev1_xmlMethod.xml");
			string cut = File.ReadAllText(meth).Substring(0, 200), message = null;
			Gui.RunMain(w =>
			{
				Gui.Call(w, "OpenProj", "Alpha");
				TreeView items = Gui.Get<TreeView>(w, "treeProjItems");
				items.SelectedNode = items.Nodes[3].Nodes[0].Nodes[0];
				File.WriteAllText(meth, cut);
				StakeholderTests.OnDialog("MessageBoxForm", f =>
				{
					message = Gui.Get<string>(f, "msgbox_text");
					f.DialogResult = DialogResult.OK;
				});
				Gui.Call(w, "menuCreateArtifact_Click", w, EventArgs.Empty);
			});
			Assert.NotNull(message);
			Assert.Equal(cut, File.ReadAllText(meth));
		}

		// The new mask: today's date and time, the project's codes for the method's XXX, the next
		// major version; a mask that has its codes keeps them.
		[Fact]
		public void ReplaceProjCodeMakesTheNextMajorVersionsMask()
		{
			string[] masks = new string[2];
			string[] majors = new string[2];
			Gui.WriteConfig(Gui.NewRoot());
			Gui.RunMain(w =>
			{
				string[] last = { "2005_01_01_XXX_v0-0", "2024_01_02T030405_ACM_ALP_v1-3" };
				for (int i = 0; i < 2; i++)
				{
					Set(w, "strMaskEx", last[i]);
					Set(w, "strMajorVers", i.ToString());
					Gui.Call(w, "ReplaceProjCode", "ACM", "ALP", "Project Charter");
					masks[i] = Gui.Get<string>(w, "strMaskEx");
					majors[i] = Gui.Get<string>(w, "strMajorVers");
				}
			});
			string today = DateTime.Now.ToString("yyyy_MM_dd");
			Assert.Matches("^" + today + @"T\d{6}_ACM_ALP_v1-0$", masks[0]);
			Assert.Matches("^" + today + @"T\d{6}_ACM_ALP_v2-0$", masks[1]);
			Assert.Equal(new string[] { "1", "2" }, majors);
		}

		// The artifact folder's version store keeps the project's author data as it was when a
		// version was first made; a later run for that version uses the snapshot.
		[Fact]
		public void PmoReplStoresAVersionsAuthorDataOnceAndReusesIt()
		{
			string project = Gui.NewRoot(), dir = Path.Combine(project, "Initiation", "Charter");
			Directory.CreateDirectory(dir);
			string[] made = new string[3];
			string[] authors = { "Ann", "Bob", "Bob" }, versions = { "1.0", "1.0", "1.1" };
			for (int i = 0; i < 3; i++)
			{
				ArtData author = new ArtData();
				author.AuthorName = authors[i];
				ArtData.Save(author, Path.Combine(project, "artdata.xml"));
				string src = Path.Combine(dir, "T" + i + ".doc");
				File.WriteAllText(src, "Version:\nPrepared By:\n");
				new PMO_REPL().PMOREPL(src, dir + "\\out" + i, ".doc", "Alpha", "ACM", "ALP", project + "\\stakeholder_list.xml",
					project + "\\images.xml", "Pat", "05_06_2024", "", "", "", versions[i]);
				made[i] = File.ReadAllText(Path.Combine(dir, "out" + i + ".doc"));
			}
			Assert.Equal("Version: 1.0\nPrepared By: Ann\n", made[0]);
			Assert.Equal("Version: 1.0\nPrepared By: Ann\n", made[1]);
			Assert.Equal("Version: 1.1\nPrepared By: Bob\n", made[2]);
			VersionArtData.Collection store = VersionArtData.Collection.LoadFromXml(Path.Combine(dir, "artdata.xml"));
			Assert.Equal("Ann", store["v1-0"].AuthorName);
		}

		// The user's own Excel and Word, open while the budget workbook is made, stay open: only the
		// Excel and Word started for it are ended.
		[Fact]
		public void MakingAWorkbookLeavesTheUsersExcelAndWordOpen()
		{
			string dir = NewProject();
			Process[] user = new string[] { "EXCEL", "WINWORD" }.Select(n => Process.Start(new ProcessStartInfo(Path.Combine(
				Directory.GetCurrentDirectory(), n)) { UseShellExecute = false, RedirectStandardInput = true })).ToArray();
			bool[] open = null;
			Gui.RunMain(w =>
			{
				try
				{
					Create(w, "Planning", "Project Budget", "menuCreateArtifact_Click");
				}
				finally
				{
					// ended here, or a creation waiting on them would keep the window from closing
					open = user.Select(p => !p.WaitForExit(1000)).ToArray();
					foreach (Process p in user.Where(p => !p.HasExited))
						p.Kill();
					for (int i = 0; i < 100 && Gui.Get<bool>(w, "bCreating"); i++)
					{
						Application.DoEvents();
						Thread.Sleep(50);
					}
				}
			});
			Assert.Equal(new bool[] { true, true }, open);
			Assert.Single(Directory.GetFiles(Path.Combine(dir, "Planning", "Project Budget"), "*.xls"));
		}

		// A status report asks for its distribution list, meeting minutes for their attendees and
		// meeting; what is checked in the dialog is filled in, and Cancel makes nothing.
		[Fact]
		public void ListsPickedInTheDialogsAreFilledIn()
		{
			string dir = NewProject();
			File.WriteAllText(Path.Combine(dir, "stakeholder_list.xml"), "<STKs>" +
				"<STK><Name>Ann</Name><Project_Role>PM</Project_Role><Email>ann@acme.com</Email></STK>" +
				"<STK><Name>Bob</Name><Project_Role>QA</Project_Role><Email>bob@acme.com</Email></STK></STKs>");
			Gui.RunMain(w =>
			{
				StakeholderTests.OnDialog("DistrList", f =>
				{
					((DistrList) f).listView1.Items[1].Checked = true;
					f.DialogResult = DialogResult.OK;
				});
				Create(w, "Execution", "Project Status Report", "butNewArt_Click");
				StakeholderTests.OnDialog("AtendList", f =>
				{
					AtendList a = (AtendList) f;
					a.listView1.Items[0].Checked = true;
					a.listView1.Items[1].Checked = true;
					a.tboxMeeting.Text = "Kick-off";
					a.tboxLocation.Text = "Room 1, floor 2";
					a.tboxTime.Text = "10:00";
					a.tboxDate.Text = "05.07.2024";
					a.DialogResult = DialogResult.OK;
				});
				Create(w, "Execution", "Meeting Minutes", "butNewArt_Click");
				StakeholderTests.OnDialog("DistrList", f => f.DialogResult = DialogResult.Cancel);
				Create(w, "Execution", "Project Status Report", "butNewArt_Click");
			});
			string[] report = Directory.GetFiles(Path.Combine(dir, "Execution", "Project Status Report"), "*.doc");
			Assert.Single(report);
			Assert.Contains("Distribution List: Bob\n", File.ReadAllText(report[0]));
			string date = DateTime.Now.ToString("MM.dd.yyyy");
			Assert.Contains("Reporting Period:  " + date + " - " + date + "\n", File.ReadAllText(report[0]));
			string minutes = File.ReadAllText(Directory.GetFiles(Path.Combine(dir, "Execution", "Meeting Minutes"), "*.doc")[0]);
			Assert.Contains("Meeting: Kick-off\nLocation: Room 1, floor 2\nTime: 10:00\nMeeting Date: 05.07.2024\nAttendees: Ann, PM; Bob, QA\n", minutes);
			Assert.Contains("<Name>Bob</Name>", File.ReadAllText(Path.Combine(dir, "atend_list.xml")));
		}
	}
}
