// Shared by the stand-ins for Word and Excel (Word.cs, Excel.cs): the content last copied in Word,
// and the processes WINWORD and EXCEL. The main program finds Word by process name
// (Process.GetProcessesByName), as a user sees Word and Excel running, so while an Application
// object is open a process of that name runs. Mono names another process after its executable
// file (a managed .exe run by mono is "mono-sgen"), so the build copies the system's cat beside
// this assembly as WINWORD and EXCEL (Office.csproj). Started with a pipe as its input, each one
// runs until it is killed, or until the program that started it ends and the pipe closes.
using System.Diagnostics;
using System.IO;

namespace Microsoft.Office.Interop
{
	internal static class Host
	{
		// What Word's Range.Copy() copied last; Excel's ActiveWorkbook takes it up.
		internal static string Copied;

		internal static Process Start(string name)
		{
			ProcessStartInfo start = new ProcessStartInfo(Path.Combine(Path.GetDirectoryName(typeof(Host).Assembly.Location), name));
			start.UseShellExecute = false;
			start.RedirectStandardInput = true;
			return Process.Start(start);
		}

		internal static void End(Process process)
		{
			if (!process.HasExited)
				process.Kill();
			process.WaitForExit();
		}
	}
}
