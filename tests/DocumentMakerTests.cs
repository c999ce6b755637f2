using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PMO_GUI.ObjectModel;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace Tests
{
	// PMO_DM.exe, started with one argument of 15 comma-separated fields as the main program
	// builds it, opens the artifact in Word (stand-in) under its Document Maker bar. The program ends
	// by killing its own process: Save and Quit runs here up to that point, Quit in a separate process
	// driven by xdotool.
	public class DocumentMakerTests
	{
		string dir, arg;

		// An artifact folder as PMO_GUI has it: version 1.1 and its artdata record; the edit makes 1.2.
		public DocumentMakerTests()
		{
			string project = Path.Combine(Gui.NewRoot(), "DE", "Acme", "Audit", "Alpha");
			dir = Path.Combine(project, "Planning Phase", "Docs");
			Directory.CreateDirectory(dir);
			VersionArtData.Collection store = new VersionArtData.Collection();
			ArtData author = new ArtData();
			author.AuthorName = "Ann Old";
			store.Add(new VersionArtData("v1-1", author));
			store.Save(Path.Combine(dir, "artdata.xml"));
			File.WriteAllText(Path.Combine(dir, "Charter_v1-1.doc"), "Charter\nVersion: 1.1\nAuthor: Ann Old\n");
			arg = string.Join(",", dir + "\\Charter_v1-1.doc", dir + "\\Charter_v1-2.doc", dir, "Charter_v1-2", "edit", ".doc", "",
				"1-2", project + "\\stakeholder_list.xml", "05_01_2024", "", "", "", "100", "1-2").Replace(" ", "~|~");
		}

		string NewVersion { get { return Path.Combine(dir, "Charter_v1-2.doc"); } }

		// The artifact is open in Word under the bar.
		[Fact]
		public void OpensTheArtifactInWordUnderTheBar()
		{
			RunMaker(arg, f =>
			{
				Word.Document doc = Gui.Get<Word.Document>(f, "AuxWord_doc");
				Assert.Equal("Charter_v1-1.doc", doc.Name);
				Assert.Equal("Charter\nVersion: 1.1\nAuthor: Ann Old\n", doc.Content.Text);
				// The bar shows whenever Word opens the document (DocOpen).
				f.Visible = false;
				object path = dir + "\\Charter_v1-1.doc", none = Missing.Value;
				Gui.Get<Word.Application>(f, "Word_App").Documents.Open(ref path, ref none, ref none, ref none, ref none, ref none,
					ref none, ref none, ref none, ref none, ref none, ref none);
				Assert.True(f.Visible);
			});
		}

		// One field short gives the message (Mono's message box keeps it in msgbox_text), and Main
		// ends; the quit that its Application.Exit posted is taken here, before another test's window
		// runs, and any window left is ended.
		[Fact]
		public void FewerThanFifteenFieldsSayWrongInput()
		{
			string shown = Answered(() => Main(arg.Substring(0, arg.LastIndexOf(','))));
			Application.DoEvents();
			foreach (PMO_DM.Form1 f in Application.OpenForms.OfType<PMO_DM.Form1>().ToArray())
				End(f);
			Assert.Equal("Wrong input!", shown);
		}

		// Preferences shows the author of the version edited; the changed author is the one
		// saved, even with no edit in the document.
		[Fact]
		public void PreferencesKeepAChangedAuthor()
		{
			string shown = null;
			RunMaker(arg, f =>
			{
				shown = ChangeAuthor(f, "Carl New");
				SaveAndQuit(f);
			});
			Assert.Equal("Ann Old", shown);
			Assert.Equal("Charter\nVersion: 1.2\nAuthor: Carl New\n", File.ReadAllText(NewVersion));
			Assert.Equal("Carl New", VersionArtData.Collection.LoadFromXml(Path.Combine(dir, "artdata.xml"))["v1-2"].AuthorName);
		}

		// A store without a record of the version edited (as an older PMO_DM wrote them:
		// no "v") keeps its records. The project's author, where there is one, is the edited
		// version's; the changed author is the new version's.
		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void AStoreWithoutTheEditedVersionKeepsItsRecords(bool projectAuthor)
		{
			ArtData author = new ArtData();
			author.AuthorName = "Ann Old";
			VersionArtData.Collection store = new VersionArtData.Collection();
			store.Add(new VersionArtData("v1-0", author));
			store.Add(new VersionArtData("1-1", author));
			store.Save(Path.Combine(dir, "artdata.xml"));
			if (projectAuthor)
				ArtData.Save(author, Path.Combine(dir, "..", "..", "artdata.xml"));
			string shown = null;
			RunMaker(arg, f =>
			{
				shown = ChangeAuthor(f, "Carl New");
				SaveAndQuit(f);
			});
			store = VersionArtData.Collection.LoadFromXml(Path.Combine(dir, "artdata.xml"));
			Assert.Equal(projectAuthor ? "Ann Old" : "", shown);
			Assert.Equal(new string[] { "v1-0", "1-1" }, store.Cast<VersionArtData>().Take(2).Select(r => r.Version));
			Assert.Equal("Carl New", store["v1-2"].AuthorName);
			if (projectAuthor)
				Assert.Equal("Charter\nVersion: 1.2\nAuthor: Carl New\n", File.ReadAllText(NewVersion));
		}

		// The user's edit, made in Word, is saved as the new version with its version field, and
		// the version's record is added; with nothing changed, nothing is saved.
		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void SaveAndQuitWritesTheNewVersion(bool edited)
		{
			RunMaker(arg, f =>
			{
				Word.Range text = Gui.Get<Word.Document>(f, "AuxWord_doc").Content;
				if (edited)
					text.Text += "Scope: all\n";
				SaveAndQuit(f);
			});
			VersionArtData.Collection store = VersionArtData.Collection.LoadFromXml(Path.Combine(dir, "artdata.xml"));
			Assert.Equal(edited, File.Exists(NewVersion));
			Assert.Equal(edited, store.Exists("v1-2"));
			if (edited)
			{
				Assert.Equal("Charter\nVersion: 1.2\nAuthor: Ann Old\nScope: all\n", File.ReadAllText(NewVersion));
				Assert.Equal("Ann Old", store["v1-2"].AuthorName);
			}
			Assert.Equal("Charter\nVersion: 1.1\nAuthor: Ann Old\n", File.ReadAllText(Path.Combine(dir, "Charter_v1-1.doc")));
		}

		// A save that fails (a folder has the new version's name) says so, and Word keeps the
		// edited document open, to be saved by hand.
		[Fact]
		public void AFailedSaveLeavesTheEditedDocumentInWord()
		{
			Directory.CreateDirectory(NewVersion);
			string shown = null, kept = null;
			RunMaker(arg, f =>
			{
				Gui.Get<Word.Document>(f, "AuxWord_doc").Content.Text += "Scope: all\n";
				shown = Answered(() => SaveAndQuit(f));
				kept = Gui.Get<Word.Application>(f, "Word_App").ActiveDocument.Content.Text;
			});
			Assert.Equal("Word failed to save current document. Try to save workbook manually.", shown);
			Assert.Equal("Charter\nVersion: 1.2\nAuthor: Ann Old\nScope: all\n", kept);
		}

		// On a workbook, Save and Quit (saving it) and Quit end the Excel started for it, and
		// leave the user's own Excel open.
		[Theory]
		[InlineData("Save.and.Quit")]
		[InlineData("Quit")]
		public void AWorkbookLeavesTheUsersExcelOpen(string button)
		{
			File.WriteAllText(Path.Combine(dir, "Charter_v1-1.xls"), "Charter\n");
			string bin = AppDomain.CurrentDomain.BaseDirectory;
			ProcessStartInfo start = new ProcessStartInfo("mono", "PMO_DM.exe \"" + arg.Replace(".doc", ".xls") + "\"");
			start.UseShellExecute = false;
			start.WorkingDirectory = bin;
			using (Process user = Process.Start(new ProcessStartInfo(Path.Combine(bin, "EXCEL")) { UseShellExecute = false, RedirectStandardInput = true }))
			using (Process dm = Process.Start(start))
			{
				try
				{
					Click(button);
					Assert.True(dm.WaitForExit(20000));
					Assert.False(user.WaitForExit(1000));
				}
				finally
				{
					if (!dm.HasExited)
						dm.Kill();
					if (!user.HasExited)
						user.Kill();
				}
			}
			Assert.Equal(button != "Quit", File.Exists(Path.Combine(dir, "Charter_v1-2.xls")));
		}

		// Quit after a changed author writes nothing.
		[Fact]
		public void QuitWritesNothing()
		{
			byte[] store = File.ReadAllBytes(Path.Combine(dir, "artdata.xml"));
			ProcessStartInfo start = new ProcessStartInfo("mono", "PMO_DM.exe \"" + arg + "\"");
			start.UseShellExecute = false;
			start.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
			using (Process dm = Process.Start(start))
			{
				try
				{
					Click("Preferences");
					Xdo("search --sync --onlyvisible --name ^Author$ sleep 0.5 type Carl");
					Xdo("key Return");
					Click("Quit");
					Assert.True(dm.WaitForExit(20000));
				}
				finally
				{
					if (!dm.HasExited)
						dm.Kill();
				}
			}
			Assert.False(File.Exists(NewVersion));
			Assert.Equal(store, File.ReadAllBytes(Path.Combine(dir, "artdata.xml")));
		}

		#region Helpers
		const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		static void Main(string arg)
		{
			typeof(PMO_DM.Form1).GetMethod("Main", All).Invoke(null, new object[] { new string[] { arg } });
		}

		// Starts PMO_DM's Main in this process; once the bar is up, calls check with it and ends it
		// without the Closing handler's kill.
		static void RunMaker(string arg, Action<PMO_DM.Form1> check)
		{
			Exception failure = null;
			Timer t = new Timer();
			t.Interval = 1000;
			t.Tick += delegate
			{
				t.Stop();
				PMO_DM.Form1 f = Application.OpenForms.OfType<PMO_DM.Form1>().First();
				try { check(f); }
				catch (Exception ex) { failure = ex; }
				End(f);
			};
			t.Start();
			Main(arg);
			if (failure != null)
				throw failure;
		}

		// Runs act while answering message boxes with OK (Mono's keeps its text in msgbox_text); the
		// text of the last one.
		static string Answered(Action act)
		{
			string shown = null;
			Timer t = new Timer();
			t.Tick += delegate
			{
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(o => o.GetType().Name == "MessageBoxForm").ToArray())
				{
					shown = Gui.Get<string>(box, "msgbox_text");
					box.DialogResult = DialogResult.OK;
				}
			};
			t.Start();
			act();
			t.Stop();
			return shown;
		}

		// Preferences (butPref_Click): the author shown is changed to author, and OK; the author shown.
		static string ChangeAuthor(PMO_DM.Form1 f, string author)
		{
			string shown = null;
			Timer t = new Timer();
			t.Tick += delegate
			{
				PMO_DM.ArtData d = Application.OpenForms.OfType<PMO_DM.ArtData>().FirstOrDefault();
				if (d == null)
					return;
				if (shown != null)
				{
					d.DialogResult = DialogResult.Cancel; // OK did not close it
					return;
				}
				shown = d.tboxAuthor.Text;
				d.tboxAuthor.Text = author;
				((IButtonControl) d.AcceptButton).PerformClick();
			};
			t.Start();
			Gui.Call(f, "butPref_Click", null, EventArgs.Empty);
			t.Stop();
			return shown;
		}

		// Save and Quit (butExit_Click) up to its kill.
		static void SaveAndQuit(PMO_DM.Form1 f)
		{
			f.GetType().GetField("bQuit", All).SetValue(f, true);
			Gui.Call(f, "SavTempl");
		}

		// Quits Word as the program's own close does (bQuit set), then drops the window, which ends
		// Main; Close would run the Closing handler, which kills the process.
		static void End(PMO_DM.Form1 f)
		{
			f.GetType().GetField("bQuit", All).SetValue(f, true);
			object no = false, none = Missing.Value;
			Gui.Get<Word.Application>(f, "Word_App").Quit(ref no, ref none, ref none);
			f.Dispose();
		}

		internal static void Click(string button)
		{
			Xdo("search --sync --onlyvisible --name ^" + button + "$ sleep 0.5 mousemove --window %1 10 1 click 1");
		}

		// A window destroyed while xdotool looks at it (the Author dialog closing, on a busy machine
		// window by window) fails it with BadWindow before it has clicked or typed: it looks again.
		internal static void Xdo(string args)
		{
			string error = "BadWindow";
			for (int i = 0; i < 10 && error.Contains("BadWindow"); i++)
				using (Process x = Process.Start(new ProcessStartInfo("xdotool", (i > 0 ? "sleep 0.5 " : "") + args) { UseShellExecute = false, RedirectStandardError = true }))
				{
					if (!x.WaitForExit(20000))
						x.Kill();
					error = !x.HasExited ? "timed out" : x.ExitCode == 0 ? "" : x.StandardError.ReadToEnd();
				}
			Assert.True(error == "", "xdotool " + args + ": " + error);
		}
		#endregion
	}
}
