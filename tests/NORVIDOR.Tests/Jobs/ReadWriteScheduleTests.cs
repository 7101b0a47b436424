using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace NORVIDOR.Tests.Jobs
{
	/// <summary>
	/// The daily scheduled configuration download: switched on from the menu, it reads every device of the list at
	/// the time the settings name (hh:mm, in second 1 of that minute).
	/// </summary>
	public class ReadWriteScheduleTests
	{
		[Fact]
		public void TheDailyScheduledReadReadsEveryDeviceAtItsTime()
		{
			// The first time the program can reach after it has started.
			DateTime at = DateTime.Now.AddSeconds(12);
			at = new DateTime(at.Year, at.Month, at.Day, at.Hour, at.Minute, 1);
			if (at < DateTime.Now.AddSeconds(12))
				at = at.AddMinutes(1);
			using (var device = new SwitchProcess("127.0.7.13", "Halle 13", "00:80:63:4A:07:13", "-life", "0"))
			using (var program = new RunningProgram(new[] { "127.0.7.13" }, new[] { "DateTimeSaveConfigHours", at.Hour.ToString(), "DateTimeSaveConfigMinutes", at.Minute.ToString() }))
			{
				program.PassEvaluation();
				program.Driver.Menu("enableScheduledConfigurationDownloadToolStripMenuItem");
				program.Login("UserLogin", "admin");

				string cfg = Path.Combine(program.DatabasePath, "127_0_7_13.cfg");
				Assert.False(File.Exists(cfg));
				for (DateTime end = at.AddSeconds(20); !File.Exists(cfg) || new FileInfo(cfg).Length == 0; Thread.Sleep(200))
					Assert.True(DateTime.Now < end, "No scheduled read");
				Assert.True(DateTime.Now >= at);
				Thread.Sleep(1500);
				Assert.Contains("hostname \"Halle 13\"", File.ReadAllText(cfg));
				// Once a day, not again and again while the second lasts.
				string log = File.ReadAllText(Path.Combine(program.Dir, "NORVIDOR.log"));
				Assert.Single(Regex.Matches(log, @"Download cli-config of Device \[.*\]\[127\.0\.7\.13\]").Cast<Match>());
				program.Driver.Menu("disableScheduledConfigurationDownloadToolStripMenuItem");
			}
		}
	}
}
