/*
 * Tests for Tools > Options, Customize, pane closing, display styles, registration, trial expiry
 * and the news splash. Each test builds a root folder with the XML files it needs, writes the
 * config, runs the main window and calls handlers by name. Dialogs arms a timer before each call
 * that opens a modal form, acts on the form from inside its modal loop, and keeps any failure
 * until Check rethrows it after RunMain. Results are captured in locals and asserted afterwards
 * against the window's text or the rewritten XML files.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml;
using PMO_GUI;
using PMO_Desk_v03;
using Xunit;

namespace Tests
{
	// Drives modal dialogs: each When waits, on its own timer, for the first shown form that
	// passes match and does act on it once (act may open further dialogs). A failure in act
	// closes that form and is thrown again by Check, after the dialogs have returned.
	static class Dialogs
	{
		/// <summary>
		/// This is shared by every When timer, so a later failure overwrites an earlier one that
		/// has not been checked.
		/// </summary>
		static Exception failure;

		public static void When(Func<Form, bool> match, Action<Form> act)
		{
			Timer t = new Timer();
			t.Interval = 100;
			t.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					if (f.Visible && match(f))
					{
						t.Stop();
						try { act(f); }
						catch (Exception ex) { failure = ex; f.Close(); }
						return;
					}
			};
			t.Start();
		}

		public static void When<T>(Action<T> act) where T : Form
		{
			// Matched with is, so a subclass of T matches too.
			When(f => f is T, f => act((T) f));
		}

		/// <summary>Closes the next message box; its text goes to seen.</summary>
		public static void Message(Action<string> seen)
		{
			When(f => f.GetType().Name == "MessageBoxForm", f => { seen(Gui.Get<string>(f, "msgbox_text")); f.Close(); });
		}

		/// <summary>Picks file in the next open-file dialog.</summary>
		public static void PickFile(string file)
		{
			// Every empty plain ComboBox (exact type, not a subclass) gets the path. Then every
			// button captioned Open is clicked, which returns from the file dialog.
			When(f => f.GetType().Name == "DialogForm", f =>
			{
				foreach (Control c in f.Controls)
					if (c.GetType() == typeof(ComboBox) && c.Text == "")
						c.Text = file;
				foreach (Control c in f.Controls)
					if (c is Button && c.Text == "Open")
						((Button) c).PerformClick();
			});
		}

		public static void Check()
		{
			// The failure is cleared before it is thrown, so it is reported once only.
			Exception ex = failure;
			failure = null;
			if (ex != null)
				throw ex;
		}

		public static void Click(object form, string button)
		{
			// PerformClick runs the handler synchronously; if the handler opens a modal form, this
			// call blocks until a When timer deals with that form.
			Gui.Get<Button>(form, button).PerformClick();
		}
	}

	// Tools > Options edits the lookup lists in projInfo.xml, the authors in authInfo.xml and
	// the zoom and polling time in options.xml.
	public class OptionsTests
	{
		/// <summary>Tools > Options on root: act in the dialog, then OK; the program goes on.</summary>
		static void InOptions(string root, Action<Options> act)
		{
			Gui.WriteConfig(root);
			Gui.RunMain(w =>
			{
				// The timer is armed before the menu call, because the call blocks while Options
				// is open. The Visible assert then checks that OK left the main window running.
				Dialogs.When<Options>(o => { act(o); o.butOK.PerformClick(); });
				Gui.Call(w, "menuOptions_Click", w, EventArgs.Empty);
				Assert.True(w.Visible);
			});
			Dialogs.Check();
		}

		/// <summary>Picks the combo's "&lt;Add ...&gt;" entry and answers the add dialog with value.</summary>
		static void Add(Options o, string combo, string value)
		{
			Dialogs.When<AddEntryDialog>(d => { d.Value = value; d.butOK.PerformClick(); });
			ComboBox c = Gui.Get<ComboBox>(o, combo);
			// The Add entry is the combo's last item, and selecting it opens the add dialog at
			// once, so the dialog timer is armed first.
			c.SelectedIndex = c.Items.Count - 1;
		}

		[Fact]
		public void EditAndDeleteReachProjInfoAndZoomReachesOptions()
		{
			// Entries are matched by their own text: "Globex" is renamed and "Carl" deleted, not "Big
			// Globex" and "Carl Smith" before them, and Canada's "USA Inc" is no company of USA's.
			string root = Gui.NewRoot("USA/Acme/Audit/P1");
			File.WriteAllText(Path.Combine(root, "projInfo.xml"), "<projinfo><country>Canada<company>USA Inc</company></country>"
				+ "<country>USA<company>Acme</company><company>Big Globex<dept>Sales</dept></company><company>Globex<dept>Globex Ops</dept></company>"
				+ "<company>Smith &amp; Co<dept>Ops</dept></company><type>Audit</type><manager>Bob</manager><manager>Carl Smith</manager><manager>Carl</manager></country></projinfo>");
			File.WriteAllText(Path.Combine(root, "authInfo.xml"), "<authinfo><email>Ann.Lee@acme.com</email></authinfo>");
			string addedComp = null, addedAuth = null;
			object[] companies = null;
			InOptions(root, o =>
			{
				ComboBox comp = Gui.Get<ComboBox>(o, "comboCompany");
				// Companies of the project's country only, in file order, with the Add entry last.
				companies = comp.Items.Cast<object>().ToArray();
				comp.SelectedIndex = comp.Items.IndexOf("Globex");
				Dialogs.When<EditPref>(ep => { ep.tboxPref.Text = "Initech"; ep.AcceptButton.PerformClick(); });
				Dialogs.Click(o, "butEditComp");
				ComboBox man = Gui.Get<ComboBox>(o, "comboProjManager");
				man.SelectedIndex = man.Items.IndexOf("Carl");
				Dialogs.When<EditPref>(ep => { ep.checkDel.Checked = true; ep.AcceptButton.PerformClick(); });
				Dialogs.Click(o, "butEditManager");
				// The zoom choice is kept in options.xml under pagewidth.
				o.comboZoom.SelectedIndex = o.comboZoom.Items.IndexOf("150%");

				// An added entry is selected, so deleting it right away works
				Add(o, "comboCompany", "Hooli");
				addedComp = comp.Text;
				Dialogs.When<EditPref>(ep => { ep.checkDel.Checked = true; ep.AcceptButton.PerformClick(); });
				Dialogs.Click(o, "butEditComp");
				// "Ann" is added beside "Ann.Lee@acme.com"; a Del of a typed name that no entry has
				// adds nothing
				Add(o, "comboAuthor", "Ann");
				addedAuth = Gui.Get<ComboBox>(o, "comboAuthor").Text;
				Dialogs.When(f => f.GetType().Name == "MessageBoxForm", f => f.DialogResult = DialogResult.Yes);
				// The deletion of Ann is confirmed with Yes. Afterwards the typed name Ann Lee
				// matches no entry, so the file keeps only the original email.
				Gui.Call(o, "butDelAuth_Click", o, EventArgs.Empty);
				Gui.Get<ComboBox>(o, "comboAuthor").Text = "Ann Lee";
				Dialogs.When(f => f.GetType().Name == "MessageBoxForm", f => f.DialogResult = DialogResult.Yes);
				Gui.Call(o, "butDelAuth_Click", o, EventArgs.Empty);
			});
			Assert.Equal("Hooli", addedComp);
			Assert.Equal("Ann", addedAuth);
			Assert.Equal(new object[] { "Acme", "Big Globex", "Globex", "Smith & Co", "<Add A Company>" }, companies);
			XmlDocument info = new XmlDocument();
			info.Load(Path.Combine(root, "projInfo.xml"));
			// LastChild is the USA country element. Globex is renamed Initech and keeps its
			// department, Carl is gone while Carl Smith stays, and the added and deleted Hooli
			// leaves no trace.
			Assert.Equal("USA<company>Acme</company><company>Big Globex<dept>Sales</dept></company><company>Initech<dept>Globex Ops</dept></company>"
				+ "<company>Smith &amp; Co<dept>Ops</dept></company><type>Audit</type><manager>Bob</manager><manager>Carl Smith</manager>", info.DocumentElement.LastChild.InnerXml);
			XmlDocument opts = new XmlDocument();
			opts.Load(Path.Combine(root, "options.xml"));
			Assert.Equal("150%", opts.DocumentElement["pagewidth"].InnerText);
			XmlDocument auth = new XmlDocument();
			auth.Load(Path.Combine(root, "authInfo.xml"));
			Assert.Equal("<email>Ann.Lee@acme.com</email>", auth.DocumentElement.InnerXml);
		}

		[Fact]
		public void OkOnAFreshRootWritesNoEmptyProjectInfo()
		{
			string root = Gui.NewRoot();
			InOptions(root, o => { });
			// Pressing OK on a root with no project info must not create projInfo.xml.
			Assert.False(File.Exists(Path.Combine(root, "projInfo.xml")));
		}

		[Fact]
		public void ChosenPollingTimeIsShownOnReopening()
		{
			string root = Gui.NewRoot();
			InOptions(root, o => o.cmbPolling.SelectedIndex = o.cmbPolling.Items.IndexOf("15"));
			string seen = null;
			InOptions(root, o => seen = o.cmbPolling.Text);
			Assert.Equal("15", seen);
			// an options file of an earlier version, with no polling element, keeps a choice too
			File.WriteAllText(Path.Combine(root, "options.xml"), "<options><pagewidth>100%</pagewidth></options>");
			InOptions(root, o => o.cmbPolling.SelectedIndex = o.cmbPolling.Items.IndexOf("30"));
			XmlDocument opts = new XmlDocument();
			opts.Load(Path.Combine(root, "options.xml"));
			Assert.Equal("30", opts.DocumentElement["polling"].InnerText);
		}

		[Fact]
		public void AFirstCompanyWithAnAmpersandIsWritten()
		{
			string root = Gui.NewRoot();
			string shown = null;
			InOptions(root, o =>
			{
				Add(o, "comboCompany", "Smith & Co");
				shown = Gui.Get<ComboBox>(o, "comboCompany").Text;
			});
			Assert.Equal("Smith & Co", shown);
			XmlDocument info = new XmlDocument();
			info.Load(Path.Combine(root, "projInfo.xml"));
			// The ampersand has to be escaped for XmlDocument.Load to parse the file; InnerText
			// unescapes it to the text shown.
			Assert.Equal("Smith & Co", info.SelectSingleNode("/projinfo/country[1]/company").InnerText);
		}

		[Fact]
		public void EveryCompanyAndTypeOfAProjectIsLocked()
		{
			string[] comps = { "Acme", "Mid", "Bolt", "Zeta", "Kappa", "Omega" }, types = { "Audit", "IT", "Sales", "Ops", "Legal", "HR" };
			string info = "";
			string root = Gui.NewRoot();
			for (int i = 0; i < comps.Length; i++)
			{
				// The six folders P0 to P5 pair company i with type i, so every company and every
				// type is used by some project.
				Directory.CreateDirectory(Path.Combine(root, "USA", comps[i], types[i], "P" + i));
				info += "<company>" + comps[i] + "</company><type>" + types[i] + "</type>";
			}
			File.WriteAllText(Path.Combine(root, "projInfo.xml"), "<projinfo><country>USA" + info + "</country></projinfo>");
			string seen = "";
			InOptions(root, o =>
			{
				foreach (string[] names in new[] { comps, types })
				{
					// The two passes are told apart by comparing array references.
					bool company = names == comps;
					ComboBox combo = Gui.Get<ComboBox>(o, company ? "comboCompany" : "comboProjType");
					foreach (string name in names)
					{
						combo.SelectedIndex = combo.Items.IndexOf(name);
						// A fresh timer per click closes whichever form appears, and records the
						// name only when the editor opened.
						Dialogs.When(f => f is EditPref || f.GetType().Name == "MessageBoxForm", f =>
						{
							seen += f is EditPref ? name + " editable;" : "";
							f.Close();
						});
						Dialogs.Click(o, company ? "butEditComp" : "butEditType");
					}
				}
			});
			// Empty means the editor opened for no company and no type.
			Assert.Equal("", seen);
		}
	}

	// Customize keeps the open project's header and footer logos in images.xml.
	public class CustomizeTests
	{
		[Fact]
		public void SmallLogoIsKeptOnOkTooLargeOneIsRefused()
		{
			string root = Gui.NewRoot("USA/Acme/Audit/P1");
			string small = Path.Combine(root, "small.bmp"), large = Path.Combine(root, "large.bmp");
			// A 16x16 bitmap is accepted and a 200x200 one is refused.
			new Bitmap(16, 16).Save(small, System.Drawing.Imaging.ImageFormat.Bmp);
			new Bitmap(200, 200).Save(large, System.Drawing.Imaging.ImageFormat.Bmp);
			Gui.WriteConfig(root);
			string refused = null;
			Gui.RunMain(w =>
			{
				Form1.actProj = "USA\\Acme\\Audit\\P1";
				Dialogs.When<Customize>(c =>
				{
					// These timers are armed inside Customize's modal loop. The file-dialog timer
					// and the message timer run together, and each ignores the other's form type.
					// The footer click blocks until the picked file is refused.
					Dialogs.PickFile(large);
					Dialogs.Message(text => refused = text);
					Dialogs.Click(c, "butFLogo");
					Dialogs.PickFile(small);
					Dialogs.Click(c, "butHLogo");
					c.butOK.PerformClick();
				});
				Gui.Call(w, "commandBarButtonItem3_Click", w, EventArgs.Empty);
				// Reset so the static active project does not carry over to later tests.
				Form1.actProj = null;
			});
			Dialogs.Check();
			Assert.Equal("The image is too large! Select another.", refused);
			XmlDocument images = new XmlDocument();
			images.Load(Path.Combine(root, "USA/Acme/Audit/P1/images.xml"));
			Assert.Equal(small, images.DocumentElement["Head"].InnerText);
			Assert.Equal("", images.DocumentElement["Foot"].InnerText);
		}

		[Fact]
		public void ALogoFileThatIsGoneKeepsBothEntries()
		{
			string root = Gui.NewRoot("USA/Acme/Audit/P1");
			string small = Path.Combine(root, "small.bmp"), gone = Path.Combine(root, "gone.bmp");
			string images = Path.Combine(root, "USA/Acme/Audit/P1/images.xml");
			new Bitmap(16, 16).Save(small, System.Drawing.Imaging.ImageFormat.Bmp);
			// The header path points at a file that does not exist. OK without changes must keep
			// both paths as written.
			File.WriteAllText(images, "<Images><Head>" + gone + "</Head><Foot>" + small + "</Foot></Images>");
			Gui.WriteConfig(root);
			Gui.RunMain(w =>
			{
				Form1.actProj = "USA\\Acme\\Audit\\P1";
				Dialogs.When<Customize>(c => c.butOK.PerformClick());
				Gui.Call(w, "commandBarButtonItem3_Click", w, EventArgs.Empty);
				Form1.actProj = null;
			});
			Dialogs.Check();
			XmlDocument doc = new XmlDocument();
			doc.Load(images);
			Assert.Equal(gone, doc.DocumentElement["Head"].InnerText);
			Assert.Equal(small, doc.DocumentElement["Foot"].InnerText);
		}

		[Fact]
		public void WithNoProjectOpenItWarnsAndTheProgramGoesOn()
		{
			Gui.WriteConfig(Gui.NewRoot());
			string warned = null;
			Gui.RunMain(w =>
			{
				Form1.actProj = null;
				// Both timers are armed before the call. The message must carry the warning text,
				// and any Customize form that opens is closed with OK.
				Dialogs.Message(text => warned = text);
				Dialogs.When<Customize>(c => c.butOK.PerformClick());
				Gui.Call(w, "commandBarButtonItem3_Click", w, EventArgs.Empty);
				Assert.True(w.Visible);
			});
			Dialogs.Check();
			Assert.Equal("First create project and then retry!", warned);
		}
	}

	// A pane closed by its caption's close button comes back through View; Display Style >
	// Office 2003 and Default recolour the window.
	public class DisplayStyleTests
	{
		[Theory]
		[InlineData("realPanel1", "addProjPane_Click")]
		[InlineData("realPanel3", "addArtPane_Click")]
		public void AClosedPaneComesBackThroughView(string pane, string viewItem)
		{
			Gui.WriteConfig(Gui.NewRoot());
			Gui.RunMain(w =>
			{
				Control panel = Gui.Get<Control>(w, pane), inner = Gui.Get<Control>(w, "realPanel2");
				Button close = null;
				// The close button is searched among the children of each of the panel's child
				// controls, by its caption "x".
				foreach (Control caption in panel.Controls)
					foreach (Control c in caption.Controls)
						if (c is Button && c.Text == "x")
							close = (Button) c;
				close.PerformClick();
				Assert.False(panel.Visible);
				Gui.Call(w, viewItem, w, EventArgs.Empty);
				Assert.True(panel.Visible);
				// The reopened panel must not overlap realPanel2.
				Assert.False(panel.Bounds.IntersectsWith(inner.Bounds));
			});
		}

		[Fact]
		public void SchemeChangesTheTreeColour()
		{
			Gui.WriteConfig(Gui.NewRoot());
			Gui.RunMain(w =>
			{
				TreeView tree = Gui.Get<TreeView>(w, "treeView1");
				Color start = tree.BackColor;
				Gui.Call(w, "offDisp_Click", w, EventArgs.Empty);
				Assert.NotEqual(start, tree.BackColor);
				Gui.Call(w, "normDisp_Click", w, EventArgs.Empty);
				Assert.Equal(start, tree.BackColor);
			});
		}
	}

	// Registration is refused, an expired trial closes the window, the news splash shows
	// what the news server (stubs/splash) serves.
	public class HelpAndTrialTests
	{
		[Fact]
		public void RegisterRefusesAnyKeyAndTheTitleStaysATrials()
		{
			Gui.WriteConfig(Gui.NewRoot());
			string refused = null;
			Gui.RunMain(w =>
			{
				// The key dialog and the refusal message are both answered by timers armed before
				// the menu call.
				Dialogs.When<AddEntryDialog>(d => { d.Value = "PMO-1234-5678"; d.butOK.PerformClick(); });
				Dialogs.Message(text => refused = text);
				Gui.Call(w, "menuRegister_Click", w, EventArgs.Empty);
				Assert.Equal("PersonalPMO - Trial Version", w.Text);
			});
			Dialogs.Check();
			Assert.Equal("The registration key was not accepted.", refused);
		}

		[Fact]
		public void ExpiredTrialWarnsOffersRegistrationAndCloses()
		{
			// The trial start date is stored as yyyy-MM-dd in this file under the user's
			// application data. Any existing content is saved and restored afterwards, or the file
			// is deleted if there was none.
			string trial = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LicenceService", "trial.txt");
			Directory.CreateDirectory(Path.GetDirectoryName(trial));
			string kept = File.Exists(trial) ? File.ReadAllText(trial) : null;
			// A start date 31 days back must show "within 0 days" in the startup balloon, which is
			// read from OpenForms before anything else.
			File.WriteAllText(trial, DateTime.Today.AddDays(-31).ToString("yyyy-MM-dd"));
			try
			{
				Gui.WriteConfig(Gui.NewRoot());
				bool offered = false, closed = false;
				string warning = null;
				Gui.RunMain(w =>
				{
					foreach (Form f in Application.OpenForms)
						if (f is BalloonHelp)
							warning = ((BalloonHelp) f).Content;
					w.FormClosed += delegate { closed = true; };
					Dialogs.When<AddEntryDialog>(d => { offered = true; d.butCancel.PerformClick(); });
					// The tick handler is called directly rather than waited for. Cancelling the
					// offered key dialog must close the window.
					Gui.Call(w, "timeTrialExpiration_Tick", w, EventArgs.Empty);
				});
				Dialogs.Check();
				Assert.Equal("PPMO Demo expires within 0 days", warning);
				Assert.True(offered);
				Assert.True(closed);
			}
			finally
			{
				if (kept != null)
					File.WriteAllText(trial, kept);
				else
					File.Delete(trial);
			}
		}

		[Fact]
		public void SplashShowsWhatTheNewsServerServes()
		{
			string news = Path.Combine(Gui.NewRoot(), "news.txt");
			File.WriteAllText(news, "2024-06-01|2.5|Faster sync with Global PMO.");
			// Binding to port 0 lets the system pick a free port, which is read and released for
			// the server to use.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint) free.LocalEndpoint).Port;
			free.Stop();
			ProcessStartInfo psi = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SplashServer.exe"), "\"" + news + "\" " + port);
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = true;
			Process server = Process.Start(psi);
			IWebProxy proxy = WebRequest.DefaultWebProxy;
			try
			{
				// Waits for the server's first output line before the window starts.
				server.StandardOutput.ReadLine();
				Gui.WriteConfig(Gui.NewRoot());
				string version = null, text = null;
				Gui.RunMain(w =>
				{
					// Every request the program makes through the default proxy reaches the local
					// server, which serves the news file as date|version|text.
					WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port + "/");
					Dialogs.When<splash>(s => { version = s.labVers.Text; text = s.rtBox.Text; s.Close(); });
					Gui.Call(w, "ShowWarn");
				});
				Dialogs.Check();
				Assert.Equal("2.5", version);
				Assert.Equal("Faster sync with Global PMO.", text);
			}
			finally
			{
				// The proxy is restored and the server killed even if the test fails.
				WebRequest.DefaultWebProxy = proxy;
				server.Kill();
			}
		}
	}
}
