using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using NETXP.Controls.Bars;
using PMO_GUI;
using PMO_GUI.ObjectModel;
using Xunit;

namespace Tests
{
	// Edit Artifact starts PMO_DM.exe on the selected version; when it exits, the new version is
	// in the method file and listed. A version's right-click menu deletes it (not the last one,
	// not the template) or shows its properties.
	public class EditArtifactTests
	{
		const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
		const string Mask = "2024_05_06T101112_ACM_ALP_v";

		// CreateArtifactTests' project (NewProject) and creation of a version (Create)
		static object FromCreateArtifactTests(string name, params object[] args)
		{
			return typeof(CreateArtifactTests).GetMethod(name, All).Invoke(null, args);
		}

		// The project with Project Charter's versions made, as Create Artifact and Edit Artifact leave
		// them: the exit options, the files and the version records.
		static string Versions(params string[] vers)
		{
			string dir = (string) FromCreateArtifactTests("NewProject"), art = Path.Combine(dir, "Initiation", "Project Charter");
			Directory.CreateDirectory(art);
			XmlDocument meth = new XmlDocument();
			meth.Load(Path.Combine(dir, "Basic_PMI_Rev1_xmlMethod.xml"));
			XmlNode exit = meth.SelectSingleNode("//object[name='Project Charter']/exit");
			exit.InnerXml = "";
			VersionArtData.Collection store = new VersionArtData.Collection();
			foreach (string v in vers)
			{
				exit.InnerXml += "<out><cond>Yes</cond><mask>" + Mask + v + "</mask><check>Yes</check><template>Project_Charter</template></out>";
				File.WriteAllText(Path.Combine(art, Form1.SetArtFileName(Mask + v, "Project_Charter") + ".doc"), "Version: " + v + "\n");
				store.Add(new VersionArtData("v" + v, new ArtData()));
			}
			meth.Save(Path.Combine(dir, "Basic_PMI_Rev1_xmlMethod.xml"));
			store.Save(Path.Combine(art, "artdata.xml"));
			return art;
		}

		// Opens the project and selects Project Charter, whose versions are then listed.
		static void Open(Form1 w)
		{
			Gui.Call(w, "OpenProj", "Alpha");
			TreeView items = Gui.Get<TreeView>(w, "treeProjItems");
			items.SelectedNode = items.Nodes[3].Nodes.Cast<TreeNode>().First(n => n.Text == "Initiation").Nodes[0];
		}

		// The list bar's items, newest first, as their captions.
		static string[] Bar(Form1 w)
		{
			return Gui.Get<ListBar>(w, "listArtifBar").Groups.Cast<ListBarGroup>().SelectMany(g => g.Items.Cast<ListBarItem>()).Select(i => i.Caption).ToArray();
		}

		// A click with the button on the open group's item i, as the list bar reports it.
		static void Click(Form1 w, int i, MouseButtons button)
		{
			ListBarGroup g = Gui.Get<ListBar>(w, "listArtifBar").Groups[0];
			Gui.Call(w, "listArtifBar_ItemClicked", null, Activator.CreateInstance(typeof(ItemClickedEventArgs), All, null, new object[] { g.Items[i], g, button }, null));
		}

		// A right click on item i: the menu opens at the mouse pointer, where the user clicks its
		// entry (0 Delete, 1 Properties); the dialog that opens is answered, or none opens.
		static string Menu(Form1 w, int i, int entry, string dialog, Func<Form, string> answer)
		{
			string shown = null;
			int ticks = 0;
			DocumentMakerTests.Xdo("mousemove 400 300");
			System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
			t.Tick += delegate
			{
				if (ticks++ == 0)
					DocumentMakerTests.Xdo("sleep 0.3 mousemove 430 " + (309 + 20 * entry) + " click 1");
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(o => o.GetType().Name == dialog).ToArray())
				{
					shown = answer(f);
					f.DialogResult = DialogResult.OK;
				}
			};
			t.Start();
			Click(w, i, MouseButtons.Right);
			while (ticks < 30 && shown == null)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
			t.Stop();
			return shown;
		}

		static string Message(Form f)
		{
			return Gui.Get<string>(f, "msgbox_text");
		}

		/// <summary>
		/// PMO_DM ended (killed if it has not ended in 20 s) and the edit's end handled: the window
		/// refuses to close while an edit runs.
		/// </summary>
		static void EndEdit(Form1 w, Process dm)
		{
			if (!dm.WaitForExit(20000))
				dm.Kill();
			for (int i = 0; i < 100 && Gui.Get<bool>(w, "bEditing"); i++)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
		}

		[Fact]
		public void EditArtifactMakesTheNextVersionInPmoDmAndListsIt()
		{
			string dir = (string) FromCreateArtifactTests("NewProject"), art = Path.Combine(dir, "Initiation", "Project Charter");
			string[] listed = null;
			Gui.RunMain(w =>
			{
				FromCreateArtifactTests("Create", w, "Initiation", "Project Charter", "menuCreateArtifact_Click");
				Click(w, 0, MouseButtons.Left);
				Gui.Call(w, "menuEditArtifact_Click", w, EventArgs.Empty);
				Process dm = Gui.Get<Process>(w, "procEdit");
				try
				{
					DocumentMakerTests.Click("Preferences");
					DocumentMakerTests.Xdo("search --sync --onlyvisible --name ^Author$ sleep 0.5 type Carl");
					DocumentMakerTests.Xdo("key Return");
					DocumentMakerTests.Click("Save.and.Quit");
				}
				finally
				{
					EndEdit(w, dm);
				}
				listed = Bar(w);
			});
			string[] made = Directory.GetFiles(art, "*.doc").Select(Path.GetFileNameWithoutExtension).OrderBy(n => n).ToArray();
			Assert.Equal(2, made.Length);
			Assert.EndsWith("_v1-0", made[0]);
			Assert.Matches(@"^\d{4}_\d\d_\d\dT\d{6}_ACM_ALP_Project_Charter_v1-1$", made[1]);
			Assert.Equal(new string[] { "File: " + made[1], "File: " + made[0] }, listed);
			string text = File.ReadAllText(Path.Combine(art, made[1] + ".doc"));
			Assert.Contains("Version: 1.1\n", text);
			Assert.Contains("Prepared By: Carl\n", text);
			Assert.Equal("Carl", VersionArtData.Collection.LoadFromXml(Path.Combine(art, "artdata.xml"))["v1-1"].AuthorName);
			XmlDocument meth = new XmlDocument();
			meth.Load(Path.Combine(dir, "Basic_PMI_Rev1_xmlMethod.xml"));
			Assert.Equal(made.Select(n => n.Replace("Project_Charter_", "")),
				meth.SelectNodes("//object[name='Project Charter']/exit/out/mask").Cast<XmlNode>().Select(n => n.InnerText));
		}

		// A version with no minor part (a method's "_v1") is edited into its first minor: PMO_DM gets
		// 1-1 for the version and the new file.
		[Fact]
		public void AVersionWithNoMinorPartIsEditedIntoItsFirstMinor()
		{
			Versions("1");
			string[] fields = null;
			Gui.RunMain(w =>
			{
				Open(w);
				Click(w, 0, MouseButtons.Left);
				Gui.Call(w, "menuEditArtifact_Click", w, EventArgs.Empty);
				Process dm = Gui.Get<Process>(w, "procEdit");
				fields = dm.StartInfo.Arguments.Trim('"').Split(',');
				try
				{
					DocumentMakerTests.Click("Quit");
				}
				finally
				{
					EndEdit(w, dm);
				}
			});
			Assert.Equal("1-1", fields[7]);
			Assert.Equal("1-1", fields[14]);
			Assert.EndsWith("_ACM_ALP_Project_Charter_v1-1.doc", fields[1]);
		}

		// The template (a major's first version, while its group is the only one) and the last
		// version are refused; another is deleted with its file, exit option and record.
		[Fact]
		public void VersionMenuDeletesAVersionButNotTheTemplateOrTheLastAndShowsProperties()
		{
			string art = Versions("1-0", "1-1");
			string[] props = null, msgs = new string[3], listed = null;
			Gui.RunMain(w =>
			{
				Open(w);
				msgs[0] = Menu(w, 1, 0, "MessageBoxForm", Message);
				props = Menu(w, 0, 1, "ArtProps", f =>
				{
					ArtProps p = (ArtProps) f;
					return string.Join("|", p.tboxName.Text, p.tboxVers.Text, p.tboxPhase.Text, p.tboxMask.Text, p.tboxExtn.Text);
				}).Split('|');
				msgs[1] = Menu(w, 0, 0, "MessageBoxForm", Message);
				listed = Bar(w);
				msgs[2] = Menu(w, 0, 0, "MessageBoxForm", Message);
			});
			Assert.Equal("Cannot Delete the Template!", msgs[0]);
			Assert.Equal(new string[] { "Project Charter", "1-1", "Initiation", Mask + "1-1", ".doc" }, props);
			Assert.Null(msgs[1]);
			Assert.Equal("Cannot Delete all Artifacts!", msgs[2]);
			string first = Form1.SetArtFileName(Mask + "1-0", "Project_Charter");
			Assert.Equal(new string[] { "File: " + first }, listed);
			Assert.Equal(new string[] { first + ".doc" }, Directory.GetFiles(art, "*.doc").Select(Path.GetFileName));
			VersionArtData.Collection store = VersionArtData.Collection.LoadFromXml(Path.Combine(art, "artdata.xml"));
			Assert.Equal(new string[] { "v1-0" }, store.Cast<VersionArtData>().Select(r => r.Version));
		}

		// A version deleted from several: its exit option and every record of it go, the others stay;
		// the last mask and major are then those of the exit option now last.
		[Fact]
		public void DelArtFromMethRemovesOneOfSeveralVersions()
		{
			string art = Versions("1-0", "1-1", "1-2", "2-0"), file = Path.Combine(art, "artdata.xml");
			VersionArtData.Collection store = VersionArtData.Collection.LoadFromXml(file);
			store.Add(new VersionArtData("v1-1", new ArtData()));
			store.Save(file);
			string[][] outs = new string[2][], records = new string[2][];
			string[] last = new string[2], major = new string[2];
			Gui.RunMain(w =>
			{
				Open(w);
				string[] del = { "1-1", "2-0" };
				for (int i = 0; i < 2; i++)
				{
					Assert.True((bool) Gui.Call(w, "DelArtFromMeth", art, "Project Charter", "Initiation", Mask + del[i], "Project_Charter"));
					XmlDocument meth = new XmlDocument();
					meth.Load(Gui.Get<string>(w, "methFile").Replace('\\', '/'));
					outs[i] = meth.SelectNodes("//object[name='Project Charter']/exit/out/mask").Cast<XmlNode>().Select(n => n.InnerText.Replace(Mask, "")).ToArray();
					records[i] = VersionArtData.Collection.LoadFromXml(file).Cast<VersionArtData>().Select(r => r.Version).ToArray();
					last[i] = Gui.Get<string>(w, "strLastMask");
					major[i] = Gui.Get<string>(w, "strMajorVers");
				}
			});
			Assert.Equal(new string[] { "1-0", "1-2", "2-0" }, outs[0]);
			Assert.Equal(new string[] { "v1-0", "v1-2", "v2-0" }, records[0]);
			Assert.Equal(new string[] { "1-0", "1-2" }, outs[1]);
			Assert.Equal(new string[] { "v1-0", "v1-2" }, records[1]);
			Assert.Equal(new string[] { Mask + "2-0", Mask + "1-2" }, last);
			Assert.Equal(new string[] { "2", "1" }, major);
		}

		// The edited version's next is the next minor of its major's last version, dated today.
		[Fact]
		public void NewVersStepsToTheNextMinorOfTheMajorsLastVersion()
		{
			Versions("1-0", "1-1", "2-0");
			string[] masks = new string[2];
			Gui.RunMain(w =>
			{
				Open(w);
				// the start of PMO_DM (ShowEditArtif) waits while a creation runs
				Set(w, "bCreating", true);
				string[] from = { "1-0", "2-0" };
				for (int i = 0; i < 2; i++)
				{
					Set(w, "strExMask", Mask + from[i]);
					Set(w, "strExTempl", "Project_Charter");
					Set(w, "oldArtFile", Form1.SetArtFileName(Mask + from[i], "Project_Charter"));
					Gui.Call(w, "NewVers", "Project Charter");
					masks[i] = Gui.Get<string>(w, "strExMask");
				}
				Set(w, "bCreating", false);
			});
			string today = DateTime.Now.ToString("yyyy_MM_dd");
			Assert.Matches("^" + today + @"T\d{6}_ACM_ALP_v1-2$", masks[0]);
			Assert.Matches("^" + today + @"T\d{6}_ACM_ALP_v2-1$", masks[1]);
		}

		static void Set(object o, string name, object value)
		{
			o.GetType().GetField(name, All).SetValue(o, value);
		}
	}
}
