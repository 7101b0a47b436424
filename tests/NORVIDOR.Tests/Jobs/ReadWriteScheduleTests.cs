using System;
using System.IO;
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
			// The first time the program can reach after it has started, also on a busy machine (its start, ten runs of
			// NorvoNia's tool and the program's windows, takes seconds there, more than a dozen).
			DateTime at = DateTime.Now.AddSeconds(30);
			at = new DateTime(at.Year, at.Month, at.Day, at.Hour, at.Minute, 1);
			if (at < DateTime.Now.AddSeconds(30))
				at = at.AddMinutes(1);
			using (var device = new SwitchProcess("127.0.7.13", "Halle 13", "00:80:63:4A:07:13", "-life", "0"))
			using (var program = new RunningProgram(new[] { "127.0.7.13" }, new[] { "DateTimeSaveConfigHours", at.Hour.ToString(), "DateTimeSaveConfigMinutes", at.Minute.ToString() }))
			{
				program.PassEvaluation();
				program.Driver.Menu("enableScheduledConfigurationDownloadToolStripMenuItem");
				try
				{
					program.Login("UserLogin", "admin");

					string cfg = Path.Combine(program.DatabasePath, "127_0_7_13.cfg");
					Assert.False(File.Exists(cfg));
					for (DateTime end = at.AddSeconds(30); !File.Exists(cfg) || new FileInfo(cfg).Length == 0; Thread.Sleep(200))
						Assert.True(DateTime.Now < end, "No scheduled read");
					Assert.True(DateTime.Now >= at);
					// The read logs the device once it has stored the file (read with the program's appends allowed).
					string log = Path.Combine(program.Dir, "NORVIDOR.log");
					Func<int> reads = () => File.Exists(log) ? Regex.Matches(TestPaths.ReadShared(log), @"Download cli-config of Device \[.*\]\[127\.0\.7\.13\]").Count : 0;
					for (DateTime end = DateTime.Now.AddSeconds(30); reads() == 0; Thread.Sleep(200))
						Assert.True(DateTime.Now < end, "The scheduled read did not end");
					Assert.Contains("hostname \"Halle 13\"", File.ReadAllText(cfg));
					// Once a day, not again and again while the second lasts: a read started later in that second would have
					// logged within this time too (a check that nothing more comes, so a time and no condition).
					Thread.Sleep(1500);
					Assert.Equal(1, reads());
				}
				finally
				{
					// The schedule's loop would run on in the program's domain (which stays), taking the processor.
					program.Driver.Menu("disableScheduledConfigurationDownloadToolStripMenuItem");
				}
			}
		}
	}
}
