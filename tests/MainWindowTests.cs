/*
 * Checks the main window against config files written into the run's app-data folder: the projects
 * it lists, the window bounds it reads at start and writes back on close, and how Config replaces
 * stored values that are out of range or not numbers. Values are copied out inside the RunMain
 * callback and most assertions run after Main has returned.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PMO_GUI;
using Xunit;

namespace Tests
{
	// The main window opens with the projects under the root listed; its place comes from the
	// config file and is saved on close.
	public class MainWindowTests
	{
		[Fact]
		public void MainListsTheProjectsUnderTheRoot()
		{
			string root = Gui.NewRoot("DE/Acme/Audit/Alpha", "US/Globex/IT/Beta");
			Gui.WriteConfig(root);
			string[] listed = null;
			string[] paths = null;
			Gui.RunMain(w =>
			{
				ListView list = Gui.Get<ListView>(w, "listView1");
				listed = new string[] { list.Items[0].Text, list.Items[1].Text };
				paths = new string[] { list.Items[0].SubItems[1].Text, list.Items[1].SubItems[1].Text };
				Assert.Equal(2, Gui.Get<Control>(w, "xpTaskPane1").Controls.Count);
				Assert.Equal(root, Gui.Get<TreeView>(w, "treeView1").Nodes[0].Text);
			});
			// The row order of the list is not asserted, so names and paths are each sorted before
			// comparing; paths are relative to the root and use backslashes.
			Array.Sort(listed);
			Array.Sort(paths);
			Assert.Equal(new string[] { "Alpha", "Beta" }, listed);
			Assert.Equal(new string[] { "DE\\Acme\\Audit\\Alpha", "US\\Globex\\IT\\Beta" }, paths);
		}

		[Fact]
		public void WindowPlaceIsRestoredAndSaved()
		{
			Rectangle area = SystemInformation.WorkingArea;
			// A tenth of the working area in from its top-left corner, so the stored place is on
			// screen; a 1920x1040 area at 0,0 gives top 104 and left 192.
			int top = area.Top + area.Height / 10, left = area.Left + area.Width / 10;
			Gui.WriteConfig(Gui.NewRoot(), "top", top.ToString(), "left", left.ToString(), "width", "400", "height", "300");
			Rectangle shown = Rectangle.Empty;
			Gui.RunMain(w =>
			{
				shown = w.Bounds;
				// Moving and resizing the window here is what closing it must save to the config
				// file.
				w.Bounds = new Rectangle(left + 10, top + 10, 420, 310);
			});
			Assert.Equal(new Rectangle(left, top, 400, 300), shown);
			Config saved = new Config(Gui.ConfigPath);
			Assert.Equal(new int[] { left + 10, top + 10, 420, 310 }, new int[] { saved.Left, saved.Top, saved.Width, saved.Height });
		}

		[Fact]
		public void BadStoredValuesFallBackToTheDefaults()
		{
			Rectangle area = SystemInformation.WorkingArea;
			string path = Path.Combine(Gui.NewRoot(), "bad.config");
			// Each key is bad in its own way: top far off screen, left not a number, width wider
			// than the working area; a height of 50 is kept, and with no projectRoot key the root
			// is the default under the Personal folder.
			File.WriteAllText(path, "<configuration><appSettings><add key=\"top\" value=\"-5000\" /><add key=\"left\" value=\"abc\" />"
				+ "<add key=\"width\" value=\"99999\" /><add key=\"height\" value=\"50\" /></appSettings></configuration>");
			Config c = new Config(path);
			// With a 1920x1040 area at 0,0 the fallbacks come to top 52, left 96 and width 1728.
			Assert.Equal(area.Top + area.Height / 20, c.Top);
			Assert.Equal(area.Left + area.Width / 20, c.Left);
			Assert.Equal(area.Width - area.Width / 10, c.Width);
			Assert.Equal(50, c.Height);
			Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + Path.DirectorySeparatorChar + "PMO_Projects", c.ProjectRoot);
		}
	}
}
