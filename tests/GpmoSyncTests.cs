/*
 * Starts a Global PMO web service under lighttpd on a free loopback port, seeds it with one user
 * and a project that exists only on the server, and drives PMO_GUI's login and sync code against
 * it. xUnit creates the fixture once and shares it with every test in GpmoSyncTests. Each test
 * first builds its own local root and config, then runs the main window. Handlers that open modal
 * dialogs block until the dialog closes, so a WinForms timer is started first; it ticks inside the
 * modal loop to find, fill in or close the dialog.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PMO_GUI;
using PMO_GUI.GlobalPmoService;
using PMO_GUI.ObjectModel;
using PMO_GUI.ObjectModel.Commands;
using PMO_GUI.ObjectModel.GPMO;
using PMO_GUI.ObjectModel.Projects;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The Global PMO stand-in (out/GpmoServer) on a free loopback port, with the user ann:secret
	/// and the server-only project Beta (US/Globex/IT) holding Docs\spec.txt.
	/// </summary>
	public class GpmoServerFixture : IDisposable
	{
		/// <summary>
		/// Set by the constructor to the service's .asmx address on the chosen port.
		/// </summary>
		public string Url;
		/// <summary>
		/// The server's data folder; the server gets it through GPMO_DATA.
		/// </summary>
		public string Data = Gui.NewRoot();
		Process server;

		public GpmoServerFixture()
		{
			File.WriteAllText(Path.Combine(Data, "users.txt"), "ann:secret\n");
			// Binding to port 0 makes the OS choose a free port. The listener is stopped straight
			// away so that lighttpd can bind the same port.
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint) l.LocalEndpoint).Port;
			l.Stop();
			Url = "http://127.0.0.1:" + port + "/Gpmo.asmx";
			// -D keeps lighttpd in the foreground, so the started process is the server itself and
			// Dispose can signal it.
			ProcessStartInfo si = new ProcessStartInfo("lighttpd", "-D -f lighttpd.conf");
			si.WorkingDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GpmoServer");
			si.UseShellExecute = false;
			si.EnvironmentVariables["GPMO_DATA"] = Data;
			si.EnvironmentVariables["GPMO_PORT"] = port.ToString();
			server = Process.Start(si);
			// Polls the WSDL every 200 ms. After 151 failed tries, about 30 s, it stops the server
			// itself and rethrows, because a constructor that throws leaves no fixture to dispose.
			for (int i = 0; ; i++)
			{
				try { new WebClient().DownloadString(Url + "?wsdl"); break; }
				catch (WebException) { if (i == 150) { Dispose(); throw; } Thread.Sleep(200); }
			}
			// Beta exists only on the server, which gives the sync tests a project to download.
			Gpmo g = Client();
			Project p = new Project();
			p.ProjectName = "Beta"; p.Country = "US"; p.CompanyName = "Globex"; p.ProjectType = "IT";
			g.CreateProject("ann", p);
			Upload(g, "Beta", "Docs\\spec.txt", "spec B");
		}

		/// <summary>
		/// Returns a new proxy pointed at Url on each call, so no state is shared between callers.
		/// </summary>
		public Gpmo Client()
		{
			Gpmo g = new Gpmo();
			g.Url = Url;
			return g;
		}

		/// <summary>
		/// Looks up the project's id by name, then sends the text as UTF-8 bytes along with their
		/// length.
		/// </summary>
		public void Upload(Gpmo g, string project, string subPath, string text)
		{
			byte[] b = Encoding.UTF8.GetBytes(text);
			g.UploadFile2("ann", g.GetProjectByName("ann", project).Id, subPath, b.Length, b);
		}

		public string Download(string project, string subPath)
		{
			Gpmo g = Client();
			int n;
			// The out length is not used; the whole returned array is decoded as UTF-8.
			return Encoding.UTF8.GetString(g.DownloadFile2("ann", g.GetProjectByName("ann", project).Id, subPath, out n));
		}

		public void Dispose()
		{
			// SIGTERM, so that lighttpd also stops the fastcgi-mono-server4 it started
			Process.Start("kill", server.Id.ToString()).WaitForExit();
			// Waits at most 10 s; it does not fail if the server is still running after that.
			server.WaitForExit(10000);
		}
	}

	// Change Login Details and Sync All Projects against the stand-in server.
	public class GpmoSyncTests : IClassFixture<GpmoServerFixture>
	{
		GpmoServerFixture srv;

		public GpmoSyncTests(GpmoServerFixture f)
		{
			srv = f;
		}

		/// <summary>
		/// Stops the timer before calling act, so act runs once, on the first Login form found.
		/// Call this before the handler that opens the dialog.
		/// </summary>
		static void OnLoginDialog(Action<Form> act)
		{
			System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
			t.Interval = 100;
			t.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
				{
					if (f is Login)
					{
						t.Stop();
						act(f);
						return;
					}
				}
			};
			t.Start();
		}

		/// <summary>
		/// Global PMO > Sync All Projects; the error it shows (CApplication.ShowError), taken down,
		/// or null.
		/// </summary>
		static string Sync(Form1 w)
		{
			string error = null;
			System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
			t.Interval = 200;
			t.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
				{
					// Matches windows by the title "Error". Closing one lets the blocked sync
					// handler go on; each error found overwrites the previous one, so the last one
					// seen is returned.
					if (f.Text == "Error")
					{
						error = Gui.Get<string>(f, "msgbox_text");
						f.Close();
						return;
					}
				}
			};
			t.Start();
			Gui.Call(w, "commandBarButtonSync_Click", null, EventArgs.Empty);
			t.Stop();
			return error;
		}

		static void SaveArtData(string path, string version, string author)
		{
			VersionArtData.Collection c = new VersionArtData.Collection();
			ArtData d = new ArtData();
			d.AuthorName = author;
			c.Add(new VersionArtData(version, d));
			c.Save(path);
		}

		/// <summary>
		/// Sorted, so the assertions do not depend on the order of records in the store.
		/// </summary>
		static string[] Versions(VersionArtData.Collection c)
		{
			string[] v = new string[c.Count];
			for (int i = 0; i < c.Count; i++)
				v[i] = ((VersionArtData) c[i]).Version;
			Array.Sort(v);
			return v;
		}

		[Fact]
		public void LoginDetailsAreSavedAndSyncGoesBothWays()
		{
			// Alpha exists only locally. Shared exists on both sides, with a different version
			// record on each (v1-0 local, v2-0 on the server).
			string root = Gui.NewRoot("DE/Acme/Audit/Alpha/Plan", "DE/Acme/Audit/Shared");
			File.WriteAllText(Path.Combine(root, "DE/Acme/Audit/Alpha/Plan/plan.txt"), "plan A");
			SaveArtData(Path.Combine(root, "DE/Acme/Audit/Shared/artdata.xml"), "v1-0", "local");
			Gpmo g = srv.Client();
			Project p = new Project();
			p.ProjectName = "Shared"; p.Country = "DE"; p.CompanyName = "Acme"; p.ProjectType = "Audit";
			g.CreateProject("ann", p);
			string serverArt = Path.GetTempFileName();
			SaveArtData(serverArt, "v2-0", "server");
			srv.Upload(g, "Shared", "artdata.xml", File.ReadAllText(serverArt));
			// The 60 written here must come back as RequestTimeout in the saved config.
			Gui.WriteConfig(root, "gpmoTimeout", "60");

			string[] listed = null;
			Gui.RunMain(w =>
			{
				// The dialog is cancelled after typing "nobody", so the username must stay empty.
				OnLoginDialog(f =>
				{
					Gui.Get<TextBox>(f, "tboxUser").Text = "nobody";
					Gui.Get<Button>(f, "butCancel").PerformClick();
				});
				Gui.Call(w, "commandBarButtonLogin_Click", null, EventArgs.Empty);
				Assert.Equal("", CApplication.ThisApp.Config.GPMOUsername);

				OnLoginDialog(f =>
				{
					Gui.Get<TextBox>(f, "tboxUrl").Text = srv.Url;
					Gui.Get<TextBox>(f, "tboxUser").Text = "ann";
					Gui.Get<TextBox>(f, "tboxPassword").Text = "secret";
					Gui.Get<Button>(f, "butOK").PerformClick();
				});
				Gui.Call(w, "commandBarButtonLogin_Click", null, EventArgs.Empty);
				// Reads the config back from disk, which proves the values were written and not
				// only held in memory.
				Config saved = new Config(Gui.ConfigPath);
				Assert.Equal(new object[] { srv.Url, "ann", "secret", 60 }, new object[] { saved.GPMOServiceUrl, saved.GPMOUsername, saved.GPMOPassword, saved.RequestTimeout });

				Assert.Null(Sync(w));
				ListView list = Gui.Get<ListView>(w, "listView1");
				listed = new string[list.Items.Count];
				for (int i = 0; i < listed.Length; i++)
					listed[i] = list.Items[i].Text;
				// Sync ends with the progress at 100 and one listed project name in the status
				// bar.
				Assert.Equal(100, Gui.Get<NETXP.Controls.Bars.ProgressPanel>(w, "progressPanel1").Value);
				Assert.Contains(Gui.Get<StatusBarPanel>(w, "statusBarPanel2").Text, listed);
			});

			Array.Sort(listed);
			Assert.Equal(new string[] { "Alpha", "Beta", "Shared" }, listed);
			Assert.Equal("plan A", srv.Download("Alpha", "Plan\\plan.txt"));
			Assert.Equal("spec B", File.ReadAllText(Path.Combine(root, "US/Globex/IT/Beta/Docs/spec.txt")));
			// After the merge, the local store and the server's store each hold both v1-0 and
			// v2-0.
			Assert.Equal(new string[] { "v1-0", "v2-0" }, Versions(VersionArtData.Collection.LoadFromXml(Path.Combine(root, "DE/Acme/Audit/Shared/artdata.xml"))));
			Assert.Equal(new string[] { "v1-0", "v2-0" }, Versions(VersionArtData.Collection.LoadFromXml(new MemoryStream(Encoding.UTF8.GetBytes(srv.Download("Shared", "artdata.xml"))))));
		}

		[Fact]
		public void SyncOfAProjectNotOnTheServerCreatesItAndUploadsItsFiles()
		{
			string root = Gui.NewRoot("DE/Acme/Audit/Gamma/Plan");
			File.WriteAllText(Path.Combine(root, "DE/Acme/Audit/Gamma/Plan/plan.txt"), "plan G");
			// The stored password is the Base64 of its UTF-16 bytes.
			Gui.WriteConfig(root, "gpmoServiceUrl", srv.Url, "gpmoUsername", "ann",
				"gpmoPassword", Convert.ToBase64String(Encoding.Unicode.GetBytes("secret")));
			// Syncs one project directly, with its parent type folder and name, without going
			// through the menu.
			Gui.RunMain(w => new CmdSyncProject(Path.Combine(root, "DE/Acme/Audit"), "Gamma").Execute());
			Assert.Equal("plan G", srv.Download("Gamma", "Plan\\plan.txt"));
		}

		[Fact]
		public void WrongPasswordIsRefused()
		{
			Gui.WriteConfig(Gui.NewRoot(), "gpmoServiceUrl", srv.Url, "gpmoUsername", "ann",
				"gpmoPassword", Convert.ToBase64String(Encoding.Unicode.GetBytes("wrong")));
			Gui.RunMain(w => Assert.Equal("Invalid Global PMO username or password.", Sync(w)));
		}

		[Fact]
		public void DownloadRefusesAPathOutOfTheProject()
		{
			string root = Gui.NewRoot("DE/Acme/Audit/Other", "DE/Acme/Audit/Beta/Docs");
			GpmoProject beta = new GlobalPMO(srv.Url).Login("ann", "secret").GetProject("Beta");
			LocalProject other = new LocalProject(Path.Combine(root, "DE/Acme/Audit"), "Other");
			// The ".." path would leave the Other project's folder. It must be refused, and
			// nothing may be written to the local Beta folder next to it.
			Exception ex = Assert.Throws<Exception>(() => beta.Download(other, new GpmoProjectArtifact("..\\Beta\\Docs\\spec.txt")));
			Assert.Equal("Invalid project artifact path '..\\Beta\\Docs\\spec.txt'.", ex.Message);
			Assert.False(File.Exists(Path.Combine(root, "DE/Acme/Audit/Beta/Docs/spec.txt")));
		}

		[Fact]
		public void LocalProjectReadsItsFolderLevels()
		{
			string root = Gui.NewRoot("DE/Acme/Audit/Alpha");
			// The file is empty; LocalProject takes MethodName from the file's name, and the other
			// fields from the folder levels under root.
			File.WriteAllText(Path.Combine(root, "DE/Acme/Audit/Alpha/PRINCE2_xmlMethod.xml"), "");
			LocalProject.Collection c = new LocalProject.Collection();
			c.Load(root);
			LocalProject lp = (LocalProject) c[0];
			Assert.Equal(new string[] { "DE", "Acme", "Audit", "Alpha", "PRINCE2_xmlMethod.xml" }, new string[] { lp.Country, lp.CompanyName, lp.ProjectType, lp.Name, lp.MethodName });
		}
	}
}
