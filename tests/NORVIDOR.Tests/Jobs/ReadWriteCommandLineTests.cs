using System;
using System.IO;
using Xunit;

namespace NORVIDOR.Tests.Jobs
{
	/// <summary>
	/// The command-line firmware update (-update file -ip address) and its error paths. Its result goes to the
	/// clipboard as "code#text"; on X11 the clipboard's text lives in the process that set it, so it is read here
	/// while the program still runs (a caller reading it after the program has ended gets nothing).
	/// </summary>
	public class ReadWriteCommandLineTests
	{
		static string Image(string version)
		{
			string file = Path.Combine(TestPaths.NewTempDir(), "hw5-" + version + ".bin");
			File.WriteAllText(file, new string('x', 1000) + "hw5-f08-p01-x-" + version + " " + new string('y', 50));
			return file;
		}

		[Fact]
		public void UpdateFromTheCommandLinePutsTheNewVersionOnTheClipboard()
		{
			using (var device = new SwitchProcess("127.0.7.12", "Halle 12", "00:80:63:4A:07:12", "-life", "0"))
			using (var program = new RunningProgram(new string[0], new string[0], "-update", Image("V5.05a"), "-ip", "127.0.7.12", "-name", "admin", "-password", "admin"))
			{
				program.Driver.Click("Warning", null);
				program.Driver.Click("Evaluation", null);
				// The login comes filled in from the command line.
				program.Driver.Click("UserLoginFirmware", "");
				Assert.Contains("Verify new Firmware Version: ok (hw5-f08-p01-x-V5.05a)", program.Driver.Log(60));

				Assert.Equal("0#hw5-f08-p01-x-V5.05a", program.Driver.Clipboard());
				Assert.True(File.Exists(Path.Combine(program.DatabasePath, "127_0_7_12.dat")));
			}
		}

		[Fact]
		public void UpdateWithoutAnAddressIsRefused()
		{
			using (var program = new RunningProgram(new string[0], new string[0], "-update", Image("V5.05a")))
			{
				Assert.Contains("IP", program.Driver.Text("Error"));
				program.Driver.Click("Error", null);
				Assert.False(program.Driver.Shows("Evaluation"));
			}
		}

		[Fact]
		public void UpdateWithAMissingFileGivesCode6()
		{
			string missing = Path.Combine(TestPaths.NewTempDir(), "missing.bin");
			using (var program = new RunningProgram(new string[0], new string[0], "-update", missing, "-ip", "127.0.7.12"))
			{
				Assert.Contains(missing, program.Driver.Text("Error"));
				program.Driver.Click("Error", null);
				Assert.StartsWith("6#", program.Driver.Clipboard());
			}
		}
	}
}
