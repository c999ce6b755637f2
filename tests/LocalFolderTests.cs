using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using PMO_GUI;
using Xunit;

namespace Tests
{
	// Local folders of an open project (a new folder, a new category, files checked in through
	// the NewFolder pane), and PMO_LD.exe, which edits a copy of a local Office artifact.
	public class LocalFolderTests
	{
		static readonly string Out = Path.GetDirectoryName(typeof(Form1).Assembly.Location);
		string dir, picked;

		// A project as the New Project wizard leaves it (method copy, codes) and a file to check in.
		public LocalFolderTests()
		{
			string root = Gui.NewRoot("DE/Acme/Audit/Alpha");
			dir = Path.Combine(root, "DE/Acme/Audit/Alpha");
			File.Copy(Path.Combine(Out, "Methodologies/Basic_PMI_Rev1_xmlMethod.xml"), Path.Combine(dir, "Basic_PMI_Rev1_xmlMethod.xml"));
			File.WriteAllText(Path.Combine(dir, "CodeFile.xml"), "<codes><comp>ACM</comp><proj>ALP</proj></codes>");
			picked = Path.Combine(root, "Req Spec.txt");
			File.WriteAllText(picked, "requirements");
			Gui.WriteConfig(root);
		}

		static TreeNode Find(TreeNode node, params string[] path)
		{
			foreach (string text in path)
				node = node.Nodes.Cast<TreeNode>().First(n => n.Text == text);
			return node;
		}

		static string[] Texts(TreeNode node)
		{
			return node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
		}

		XmlElement Method()
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(Path.Combine(dir, "Basic_PMI_Rev1_xmlMethod.xml"));
			return doc.DocumentElement;
		}

		/// <summary>The project opened as a click in the Projects pane opens it; its tree.</summary>
		static TreeView Open(Form1 w)
		{
			Gui.Call(w, "OpenProj", "Alpha");
			return Gui.Get<TreeView>(w, "treeProjItems");
		}

		/// <summary>Picks the marker node, types the name into the pane and clicks Create.</summary>
		static void Create(Form1 w, TreeNode marker, string name)
		{
			marker.TreeView.SelectedNode = marker;
			NewFolder pane = Gui.Get<NewFolder>(w, "NewFolder1");
			pane.tboxFolderName.Text = name;
			pane.butNew.PerformClick();
		}

		/// <summary>
		/// Picks "Click to browse for Artifacts", answers the file dialog with file, gives the pane's
		/// code and (as NewArtifact left it, or as given) the version, and answers Yes.
		/// </summary>
		static void CheckIn(Form1 w, TreeNode browse, string file, string code, string vers)
		{
			StakeholderTests.OnDialog("DialogForm", d =>
			{
				d.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = file;
				d.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
			});
			browse.TreeView.SelectedNode = browse;
			NewFolder pane = Gui.Get<NewFolder>(w, "NewFolder1");
			pane.tboxCode.Text = code;
			Form1.pstvers = vers ?? Form1.pstvers;
			pane.radYes.PerformClick();
		}

		// Folder and category names as the user types them, spaces too (the method file keeps them
		// as element names that read back the same), and a file with or without an extension.
		[Theory]
		[InlineData("Docs", "Specs", "Req Spec.txt")]
		[InlineData("My Docs", "Test Plans", "Req Spec.txt")]
		[InlineData("Docs", "Specs", "Req Spec")]
		public void FolderCategoryAndACheckedInFileGoIntoTheMethodFileAndTree(string fold, string cat, string file)
		{
			string[] folder = null, category = null, artifact = null;
			string listed = null, ext = Path.GetExtension(file);
			picked = Path.Combine(Path.GetDirectoryName(picked), file);
			File.WriteAllText(picked, "requirements");
			Gui.RunMain(w =>
			{
				TreeView items = Open(w);
				Create(w, items.Nodes[2], fold);
				folder = Texts(Find(items.Nodes[3], fold));
				Create(w, Find(items.Nodes[3], fold, "Click to Create a new Category"), cat);
				category = Texts(Find(items.Nodes[3], fold, cat));
				CheckIn(w, Find(items.Nodes[3], fold, cat, "Click to browse for Artifacts"), picked, "RS", null);
				artifact = Texts(Find(items.Nodes[3], fold, cat));
				listed = Gui.Get<ListView>(w, "listArtif").Items[0].Text;
			});
			Assert.Equal(new string[] { "Click to browse for Artifacts", "Click to Create a new Category" }, folder);
			Assert.Equal(new string[] { "Click to browse for Artifacts" }, category);
			Assert.Equal(new string[] { "Req Spec", "Click to browse for Artifacts" }, artifact);
			XmlNode step = Method()[XmlConvert.EncodeLocalName(fold)][XmlConvert.EncodeLocalName(cat)].FirstChild;
			Assert.Equal("Req Spec", step["object"]["name"].InnerText);
			Assert.Equal(ext, step["object"]["WordDoc"].GetAttribute("Extn"));
			XmlNode entry = step["object"]["exit"]["out"];
			Assert.Matches(@"^\d{4}_\d\d_\d\dT\d{6}_ACM_ALP_RS_v1-0$", entry["mask"].InnerText);
			Assert.Equal("Req_Spec", entry["template"].InnerText);
			string name = Form1.SetArtFileName(entry["mask"].InnerText, "Req_Spec");
			Assert.Equal(name, listed);
			Assert.Equal("requirements", File.ReadAllText(Path.Combine(dir, fold, cat, "Req Spec", name + ext)));
			// the refilled tree is shown, not the stakeholder list
			Assert.False(File.Exists(Path.Combine(dir, "stakeholder_list.xml")));
		}

		// A file checked in again under the same artifact is a new version when its major version is
		// higher; the same version again is refused. A name with an ampersand is kept as text.
		[Theory]
		[InlineData("Req Spec")]
		[InlineData("R&D Spec")]
		public void CheckingInAgainAddsAHigherMajorAndRefusesTheSameVersion(string art)
		{
			picked = Path.Combine(Path.GetDirectoryName(picked), art + ".txt");
			File.WriteAllText(picked, "requirements");
			string messages = "";
			System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
			t.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
				{
					messages += Gui.Get<string>(f, "msgbox_text") + "|";
					f.DialogResult = DialogResult.OK;
				}
			};
			t.Start();
			Gui.RunMain(w =>
			{
				TreeView items = Open(w);
				Create(w, items.Nodes[2], "Docs");
				// the tree is built anew after each check-in
				Func<TreeNode> browse = () => Find(items.Nodes[3], "Docs", "Click to browse for Artifacts");
				CheckIn(w, browse(), picked, "RS", null);
				CheckIn(w, browse(), picked, "RS", "2-0");
				CheckIn(w, browse(), picked, "RS", "2-0");
			});
			t.Stop();
			Assert.Equal("An artifact with the same name and version exists!\r\nRetry creating another version!|", messages);
			string[] masks = Method()["Docs"].FirstChild["object"]["exit"].ChildNodes.Cast<XmlNode>().Select(o => o["mask"].InnerText).ToArray();
			Assert.Equal(new string[] { "v1-0", "v2-0" }, masks.Select(m => m.Substring(m.LastIndexOf('_') + 1)));
			Assert.Equal(masks.Select(m => Form1.SetArtFileName(m, art.Replace(' ', '_')) + ".txt"),
				Directory.GetFiles(Path.Combine(dir, "Docs", art)).Select(Path.GetFileName).OrderBy(n => n.Substring(n.LastIndexOf('_'))));
		}

		// A method file that cannot be read (here cut short) is named when a folder is to go into
		// it, and stays as it is.
		[Fact]
		public void AnUnreadableMethodFileIsNamedWhenAFolderIsAdded()
		{
			string meth = Path.Combine(dir, "Basic_PMI_Rev1_xmlMethod.xml"), cut = File.ReadAllText(meth).Substring(0, 200), message = null;
			Gui.RunMain(w =>
			{
				TreeView items = Open(w);
				File.WriteAllText(meth, cut);
				StakeholderTests.OnDialog("MessageBoxForm", f =>
				{
					message = Gui.Get<string>(f, "msgbox_text");
					f.DialogResult = DialogResult.OK;
				});
				Create(w, items.Nodes[2], "Docs");
			});
			Assert.NotNull(message);
			Assert.Equal(cut, File.ReadAllText(meth));
		}

		// Edit Artifact on a checked-in local .doc starts PMO_LD.exe, which opens a copy in Word; when
		// the user closes Word, a changed copy is entered as the next version and listed, an
		// unchanged one is gone and no version is entered.
		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void EditingALocalDocEntersAChangedCopy(bool change)
		{
			string plan = Path.Combine(Path.GetDirectoryName(picked), "Plan.doc"), art = Path.Combine(dir, "Docs/Plan");
			File.WriteAllText(plan, "Plan\n");
			string[] listed = null;
			Gui.RunMain(w =>
			{
				TreeView items = Open(w);
				Create(w, items.Nodes[2], "Docs");
				CheckIn(w, Find(items.Nodes[3], "Docs", "Click to browse for Artifacts"), plan, "PL", null);
				Gui.Get<ListView>(w, "listArtif").Items[0].Selected = true;
				Gui.Call(w, "menuEditArtifact_Click", w, EventArgs.Empty);
				Process ld = Gui.Get<Process>(w, "procEdit");
				try
				{
					int word = WordOf(ld.Id);
					if (change)
						File.AppendAllText(Directory.GetFiles(art, "*_v1-1.doc").Single(), "Scope: all\n");
					Process.GetProcessById(word).Kill();
					Assert.True(ld.WaitForExit(20000));
				}
				finally
				{
					if (!ld.HasExited)
						ld.Kill();
					for (int i = 0; i < 100 && Gui.Get<bool>(w, "bEditing"); i++)
					{
						Application.DoEvents();
						Thread.Sleep(50);
					}
				}
				listed = Gui.Get<ListView>(w, "listArtif").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
			});
			string[] masks = Method()["Docs"].FirstChild["object"]["exit"].ChildNodes.Cast<XmlNode>().Select(o => o["mask"].InnerText).ToArray();
			Assert.Equal(change ? new string[] { "v1-0", "v1-1" } : new string[] { "v1-0" }, masks.Select(m => m.Substring(m.LastIndexOf('_') + 1)));
			string[] files = masks.Select(m => Form1.SetArtFileName(m, "Plan")).ToArray();
			Assert.Equal(files, listed);
			Assert.Equal(files.Select(n => n + ".doc"), Directory.GetFiles(art, "*.doc").Select(Path.GetFileName).OrderBy(n => n.Substring(n.LastIndexOf('_'))));
			if (change)
				Assert.Equal("Plan\nScope: all\n", File.ReadAllText(Path.Combine(art, files[1] + ".doc")));
		}

		/// <summary>
		/// The WINWORD process the given process started (others may run Word too), once the
		/// document had time to open.
		/// </summary>
		static int WordOf(int parent)
		{
			for (int i = 0; i < 200; i++, Thread.Sleep(100))
				foreach (string proc in Directory.GetDirectories("/proc"))
				{
					string stat;
					try { stat = File.ReadAllText(proc + "/stat"); }
					catch { continue; }
					string[] f = stat.Substring(stat.LastIndexOf(')') + 2).Split(' ');
					if (stat.Contains("(WINWORD)") && f[1] == parent.ToString())
					{
						Thread.Sleep(1000);
						return int.Parse(Path.GetFileName(proc));
					}
				}
			throw new Exception("PMO_LD did not start Word");
		}
	}
}
