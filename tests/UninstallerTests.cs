/*
 * Tests for Uninstaller's Main. The constructor copies msiexec.exe from the test output to
 * /msiexec.exe and points MSIEXEC_RECORD at a fresh temp file, and Dispose deletes both. Because
 * the process Main starts runs on its own, the tests wait for the record file. The assembly
 * attribute turns off parallel runs, since the tests share environment variables, a fixed path and
 * static window state.
 */
using System;
using System.IO;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	// Uninstaller.exe /i=<id> starts the System folder's msiexec.exe (under Mono: /msiexec.exe)
	// with /i "<id>"; the stand-in from stubs/msiexec records the arguments it got.
	public class UninstallerTests : IDisposable
	{
		string record = Path.Combine(Path.GetTempPath(), "msiexec-" + Guid.NewGuid().ToString("N") + ".record");
		const string installed = "/msiexec.exe";

		public UninstallerTests()
		{
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "msiexec.exe"), installed, true);
			Environment.SetEnvironmentVariable("MSIEXEC_RECORD", record);
		}

		public void Dispose()
		{
			File.Delete(installed);
			File.Delete(record);
		}

		[Fact]
		public void StartsMsiexecWithTheQuotedIdentifier()
		{
			Uninstaller.Unistaller.Main(new string[] { "/x", "/i=ABC\"D" });
			// Polls up to 200 times at 100 ms, so about 20 seconds. The extra pause gives the
			// process time to finish writing after the file appears.
			for (int i = 0; i < 200 && !File.Exists(record); i++)
				Thread.Sleep(100);
			Thread.Sleep(200);
			// The quote inside the identifier is dropped, and "/i" and ABCD arrive as two separate
			// arguments.
			Assert.Equal(new string[] { "/i", "ABCD" }, File.ReadAllLines(record));
		}

		[Theory]
		[InlineData(new object[] { new string[0] })]
		[InlineData(new object[] { new string[] { "/i" } })]
		public void EndsSilentlyWithoutAnIdentifier(string[] args)
		{
			// Without an identifier (no arguments, or "/i" without "="), no process is started, so
			// no record appears within 1.5 seconds.
			Uninstaller.Unistaller.Main(args);
			Thread.Sleep(1500);
			Assert.False(File.Exists(record));
		}
	}
}
