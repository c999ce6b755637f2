using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using PMO_GUI;

namespace Tests
{
	// Runs the main program the way CApplication.Main does, in this process (the test run's HOME
	// is a fresh folder, see README), and reads the window's private members.
	static class Gui
	{
		const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		public static string ConfigPath
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PMO_GUI", "PMO_GUI.config"); }
		}

		/// <summary>A fresh project root with the given Country/Company/Type/Project folders.</summary>
		public static string NewRoot(params string[] projects)
		{
			string root = Path.Combine(Path.GetTempPath(), "pmo-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(root);
			foreach (string p in projects)
				Directory.CreateDirectory(Path.Combine(root, p));
			return root;
		}

		/// <summary>Writes the program's config file: the project root and the given appSettings.</summary>
		public static void WriteConfig(string root, params string[] keyValues)
		{
			string adds = "<add key=\"projectRoot\" value=\"" + root + "\" />";
			for (int i = 0; i < keyValues.Length; i += 2)
				adds += "<add key=\"" + keyValues[i] + "\" value=\"" + keyValues[i + 1] + "\" />";
			Directory.CreateDirectory(Path.GetDirectoryName(ConfigPath));
			File.WriteAllText(ConfigPath, "<configuration><appSettings>" + adds + "</appSettings></configuration>");
		}

		/// <summary>
		/// Starts CApplication.Main; once the main window has loaded, calls check with it and closes
		/// it, which ends Main.
		/// </summary>
		public static void RunMain(Action<Form1> check)
		{
			Exception failure = null;
			Timer t = new Timer();
			t.Interval = 1000;
			t.Tick += delegate
			{
				t.Stop();
				Form1 w = CApplication.ThisApp.WndMain;
				try { check(w); }
				catch (Exception ex) { failure = ex; }
				w.Close();
			};
			t.Start();
			typeof(CApplication).GetMethod("Main", All).Invoke(null, null);
			if (failure != null)
				throw failure;
		}

		public static T Get<T>(object o, string name)
		{
			Type t = o as Type ?? o.GetType();
			return (T) t.GetField(name, All).GetValue(o is Type ? null : o);
		}

		public static object Call(object o, string name, params object[] args)
		{
			try { return o.GetType().GetMethod(name, All).Invoke(o, args); }
			catch (TargetInvocationException ex) { throw ex.InnerException; }
		}
	}
}
