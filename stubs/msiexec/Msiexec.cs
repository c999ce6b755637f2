// Stand-in for Windows Installer (msiexec.exe), which is not to be had here. It installs nothing:
// it records the arguments it was started with, one a line, in the file that the environment
// variable MSIEXEC_RECORD names (default: msiexec.record in the temporary folder).
using System;
using System.IO;

namespace Msiexec
{
	public class Program
	{
		public static void Main(string[] args)
		{
			string record = Environment.GetEnvironmentVariable("MSIEXEC_RECORD");
			if (record == null || record == "")
				record = Path.Combine(Path.GetTempPath(), "msiexec.record");
			File.WriteAllLines(record, args);
		}
	}
}
