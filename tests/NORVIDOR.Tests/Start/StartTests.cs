/*
 * Installs the stand-alone program into a temporary folder, writes its settings with the settings
 * tool, and starts it under mono. The tests then drive it through the X display. X11 lists
 * top-level windows by name, waits for a matching title and sends that window a close request, as
 * a window manager would. Install must come before Start, which runs the program from that folder.
 * Each test kills the program in a finally block, so a failed assertion leaves no process behind.
 * Output from both streams is gathered into one StringBuilder and quoted in failure messages.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Xunit;

namespace NORVIDOR.Tests.Start
{
	/// <summary>
	/// The program (NORVIDORStandAlone) started as the README starts it, on a settings file the settings tool wrote; its windows
	/// are found by title on the X display the tests run on and answered as a window manager closes them.
	/// </summary>
	public class StartTests
	{
		/// <summary>
		/// The build folder: Start puts it on MONO_PATH, so assemblies that Install does not copy
		/// still load.
		/// </summary>
		static readonly string Bin = Path.GetDirectoryName(TestPaths.Exe("NORVIDORStandAlone", "NORVIDORStandAlone.exe"));

		/// <summary>The program and its exe .config in a folder of their own, NORVIDOR.config beside them from DoConfig, folders set by SetValue.</summary>
		static string Install()
		{
			string dir = TestPaths.NewTempDir(), settings = Path.Combine(dir, "NORVIDOR.config");
			foreach (string file in new[] { "NORVIDORStandAlone.exe", "NORVIDORStandAlone.exe.config" })
				TestPaths.Copy(Path.Combine(Bin, file), Path.Combine(dir, file));
			string tool = TestPaths.Exe("NorvoNia", "NorvoNia.exe");
			TestPaths.RunMono(tool, "DoConfig", settings, "3", "70");
			// Each folder setting points to a subfolder of the same name inside the install
			// folder. For example, DatabasePath becomes dir/DatabasePath, which the first test
			// checks for a history folder.
			foreach (string key in new[] { "DatabasePath", "ListPath", "MasterPath", "FirmwarePath", "InventoryPath", "BasicConfigPath" })
				TestPaths.RunMono(tool, "SetValue", settings, key, Path.Combine(dir, key));
			TestPaths.RunMono(tool, "SetValue", settings, "PingSwitchList", "False");
			return dir;
		}

		/// <summary>Started from its folder; its other assemblies come from the build folder.</summary>
		static Process Start(string dir, StringBuilder output, params string[] args)
		{
			// Arguments are joined without quotes, so each must be free of spaces.
			var psi = new ProcessStartInfo("mono", "NORVIDORStandAlone.exe " + string.Join(" ", args))
			{
				WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true,
			};
			psi.EnvironmentVariables["MONO_PATH"] = Bin;
			// MONO_IOMAP=all makes Mono match file names without regard to case and treat
			// backslashes as separators.
			psi.EnvironmentVariables["MONO_IOMAP"] = "all";
			var p = Process.Start(psi);
			// Both handlers run on pool threads, so each append takes the builder's lock.
			p.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
			p.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
			// Reading starts only after both handlers are attached, so no line is lost and neither
			// pipe fills up and blocks the program.
			p.BeginOutputReadLine();
			p.BeginErrorReadLine();
			return p;
		}

		static void Answer(StringBuilder output, Func<string, bool> title, string what)
		{
			// The wait lasts up to 90 seconds; IntPtr.Zero means no title matched, and the
			// assertion then shows the output so far.
			IntPtr window = X11.WaitFor(title, 90);
			Assert.True(window != IntPtr.Zero, what + " did not show. Program output: " + output);
			X11.Close(window);
		}

		[Fact]
		public void StartsOnDoConfigSettingsInEvaluationMode()
		{
			string dir = Install();
			string list = Path.Combine(dir, "ListPath", "Default.xml");
			Directory.CreateDirectory(Path.GetDirectoryName(list));
			var entries = new StringBuilder();
			for (int i = 2; i <= 7; i++)
				entries.AppendFormat("<entry><ipaddr>127.0.0.{0}</ipaddr></entry>", i);
			File.WriteAllText(list, "<devicelist version=\"1.0\"><listname>Default</listname><categories />" + entries + "</devicelist>");
			var output = new StringBuilder();
			using (Process p = Start(dir, output))
				try
				{
					// The dialogs are expected in this order: each Answer closes its window before
					// the next one starts looking.
					Answer(output, t => t == "Warning", "The wrong-key warning");
					Answer(output, t => t.Contains("Evaluation"), "The evaluation dialog");
					// Evaluation mode loads 5 of the 6 devices and says so.
					Answer(output, t => t == "Info", "The evaluation limit box");
					// The main window's title ends with the loaded list's file name in brackets.
					Assert.True(X11.WaitFor(t => t.EndsWith("[Default.xml]"), 90) != IntPtr.Zero, "No main window. Program output: " + output);
					Assert.False(p.HasExited);
				}
				finally
				{
					if (!p.HasExited)
						p.Kill();
				}
			// These are checked after the kill: the settings file is still there, and the history
			// folder exists inside the configured database folder.
			Assert.True(File.Exists(Path.Combine(dir, "NORVIDOR.config")));
			Assert.True(Directory.Exists(Path.Combine(dir, "DatabasePath", "history")));
		}

		[Fact]
		public void HelpShowsTheUsageAndEnds()
		{
			var output = new StringBuilder();
			using (Process p = Start(Install(), output, "-h"))
				try
				{
					Answer(output, t => t == "Info", "The usage box");
					// Once its usage box is closed, the program must end by itself within 30
					// seconds.
					Assert.True(p.WaitForExit(30000), "The program went on after the usage box. Output: " + output);
				}
				finally
				{
					if (!p.HasExited)
						p.Kill();
				}
		}

		/// <summary>Top-level windows of the X display, by title; closed through WM_DELETE_WINDOW.</summary>
		static class X11
		{
			[DllImport("libX11")] static extern IntPtr XOpenDisplay(IntPtr name);
			[DllImport("libX11")] static extern int XCloseDisplay(IntPtr display);
			[DllImport("libX11")] static extern IntPtr XDefaultRootWindow(IntPtr display);
			[DllImport("libX11")] static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
			[DllImport("libX11")] static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
			[DllImport("libX11")] static extern int XFree(IntPtr data);
			[DllImport("libX11")] static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
			[DllImport("libX11")] static extern int XGrabServer(IntPtr display);
			[DllImport("libX11")] static extern int XUngrabServer(IntPtr display);
			[DllImport("libX11")] static extern int XFlush(IntPtr display);
			[DllImport("libX11")] static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, long[] xevent);

			/// <summary>
			/// Opens its own display connection and polls every 200 ms until the deadline. It reads
			/// names only of the root window's direct children, and the first match wins.
			/// </summary>
			public static IntPtr WaitFor(Func<string, bool> title, int seconds)
			{
				IntPtr display = XOpenDisplay(IntPtr.Zero);
				try
				{
					for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(200))
					{
						// The grab keeps windows from going away between listing them and reading their names.
						XGrabServer(display);
						// XQueryTree returns count window ids in an array that must be freed with
						// XFree; the pointer is zero when there are none.
						XQueryTree(display, XDefaultRootWindow(display), out _, out _, out IntPtr children, out int count);
						IntPtr found = IntPtr.Zero;
						for (int i = 0; i < count && found == IntPtr.Zero; i++)
						{
							IntPtr window = Marshal.ReadIntPtr(children, i * IntPtr.Size);
							// A nonzero result with a null name means the window has no title, so
							// it is skipped; a fetched name is freed whether or not it matched.
							if (XFetchName(display, window, out IntPtr name) != 0 && name != IntPtr.Zero)
							{
								if (title(Marshal.PtrToStringAnsi(name)))
									found = window;
								XFree(name);
							}
						}
						XUngrabServer(display);
						XFlush(display);
						if (children != IntPtr.Zero)
							XFree(children);
						if (found != IntPtr.Zero)
							return found;
					}
					return IntPtr.Zero;
				}
				finally
				{
					// The connection is closed on every exit, whether a window was found or not.
					XCloseDisplay(display);
				}
			}

			public static void Close(IntPtr window)
			{
				IntPtr display = XOpenDisplay(IntPtr.Zero);
				// XClientMessageEvent: type ClientMessage (33), send_event, display, window, WM_PROTOCOLS, format 32, data[0]
				var xevent = new long[24];
				// Index 1, the serial, stays 0. The layout takes longs and pointers as 8 bytes,
				// and the 24 longs match XEvent's size there.
				xevent[0] = 33; xevent[2] = 1; xevent[3] = (long)display; xevent[4] = (long)window;
				xevent[5] = (long)XInternAtom(display, "WM_PROTOCOLS", false); xevent[6] = 32;
				xevent[7] = (long)XInternAtom(display, "WM_DELETE_WINDOW", false);
				// With propagate false and an empty mask, X delivers the event to the client that
				// created the window, so the program receives it with no window manager involved.
				XSendEvent(display, window, false, IntPtr.Zero, xevent);
				// XCloseDisplay flushes the queued event before closing.
				XCloseDisplay(display);
			}
		}
	}
}
