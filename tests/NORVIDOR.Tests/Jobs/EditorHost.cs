using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using Nia = NORVIDOR.common.NorvoNia;
using NORVIDOR.gui.common;
using RalreTra.Controller.Enums;
using RalreTra.Controller.IO;
using RalreTra.Controller.Resources;

namespace NORVIDOR.Tests.Jobs
{
	/// <summary>
	/// The device editor in the test process: its settings (those the program reads from NORVIDOR.config, with the
	/// folders in a folder of the test), a UI thread that runs it and answers the dialogs it opens, and lookups of
	/// its controls by name.
	/// </summary>
	static class EditorHost
	{
		/// <summary>The settings the editor and its dialogs read, as DoConfig's defaults give them.</summary>
		public static Nia Settings(string dir)
		{
			var n = (Nia)FormatterServices.GetUninitializedObject(typeof(Nia));
			n.dbPath = Path.Combine(dir, "DatabasePath");
			n.tempPath = Path.Combine(dir, "tmp") + Path.DirectorySeparatorChar;
			n.globalLogfile = Path.Combine(dir, "NORVIDOR.log");
			n.GuiLanguage = "en-US";
			n.managerInternetProtocolVersion = Internet_Protocol_Version_Values.IPv4_only;
			n.managerAccessMode = Nia.ManagerAccessMode_Values.UdpTftpFirstThenSnmpV3;
			n.maxHistoryEntries = 5;
			n.maxWaitAfterWrite = 30;
			n.refreshStateInterval = 0;
			n.ipAddr4PingFromDevice = "0.0.0.0";
			n.ipAddr6PingFromDevice = "::";
			n.logWinSize = "750;360";
			n.logWinLocation = "-1;-1";
			Directory.CreateDirectory(n.backupPath);
			Directory.CreateDirectory(n.tempPath);
			return n;
		}

		/// <summary>A copy of the switch's configuration file, as the program keeps it in its database.</summary>
		public static ConfigFile Config(SwitchProcess device, string file)
		{
			File.Copy(Path.Combine(device.Folder, "config.dat"), file, true);
			var config = new ConfigFile { Filename = file };
			config.ReadConfigFile();
			return config;
		}

		/// <summary>
		/// Runs body on the tests' UI thread; every form that opens meanwhile (a message box, a login, a state
		/// dialog) goes to answer, which answers it and returns true, or returns false to look again later.
		/// The texts of the message boxes answered are collected in Messages.
		/// </summary>
		public static void Run(Func<Form, bool> answer, Action body)
		{
			Exception failed = null;
			Messages.Clear();
			var done = new ManualResetEvent(false);
			Ui.BeginInvoke(new Action(() =>
			{
				var known = new HashSet<Form>();
				var timer = new System.Windows.Forms.Timer { Interval = 50 };
				timer.Tick += (s, e) =>
				{
					foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
					{
						if (known.Contains(form) || !form.Visible)
							continue;
						bool message = IsMessageBox(form) || form.Text == ResourcesMessageBox.mbTitelEntryError;
						string text = form.Text + ": " + (IsMessageBox(form) ? MessageText(form) : string.Join(" ", All(form).OfType<RichTextBox>().Select(t => t.Text)));
						if (answer(form))
						{
							known.Add(form);
							if (message)
								Messages.Add(text);
						}
					}
				};
				timer.Start();
				try
				{
					body();
				}
				catch (Exception ex)
				{
					failed = ex;
				}
				timer.Dispose();
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList())
					form.Dispose();
				done.Set();
			}));
			if (!done.WaitOne(TimeSpan.FromSeconds(120)))
				throw new TimeoutException("The editor did not finish. Open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + "[" + f.Text + "]")) + " Messages: " + string.Join(" / ", Messages));
			if (failed != null)
				throw new Exception(failed.Message, failed);
		}

		/// <summary>
		/// One UI thread for all tests, as the program has one: what the forms post back to it (a background
		/// worker's end) goes to the thread that made the first control, so that thread must live on.
		/// </summary>
		static Control Ui
		{
			get
			{
				lock (Messages)
				{
					if (ui == null)
					{
						var ready = new ManualResetEvent(false);
						var thread = new Thread(() =>
						{
							MonoUi.Start();
							ui = new Control();
							IntPtr handle = ui.Handle;
							ready.Set();
							Application.Run();
						}) { IsBackground = true };
						thread.SetApartmentState(ApartmentState.STA);
						thread.Start();
						ready.WaitOne();
					}
					return ui;
				}
			}
		}

		static Control ui;

		public static readonly List<string> Messages = new List<string>();

		static bool IsMessageBox(Form form)
		{
			return form.GetType().Name == "MessageBoxForm";
		}

		static string MessageText(Form form)
		{
			return string.Join(" ", form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
				.Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(form)).Where(t => !string.IsNullOrEmpty(t) && t != form.Text));
		}

		/// <summary>
		/// Answers what a user answers: a message box (or an entry error prompt) with its first button (OK, Yes),
		/// a login with the switch's admin account, and a log dialog with Close once the job is done (its text
		/// goes to Messages). The editor itself and the test's own form are left alone.
		/// </summary>
		public static bool Default(Form form)
		{
			if (form is NORVIDOR.gui.Editor.Editor || form.GetType() == typeof(Form))
				return true;
			if (IsMessageBox(form) || form.Text == ResourcesMessageBox.mbTitelEntryError)
			{
				Button first = All(form).OfType<Button>().OrderBy(b => b.Left).FirstOrDefault();
				form.BeginInvoke(first != null ? new Action(first.PerformClick) : form.Close);
				return true;
			}
			if (form is NORVIDOR.gui.Logdialogs.Logdialog)
			{
				Button close = All(form).OfType<Button>().First(b => b.Name == "btn_Close");
				if (!close.Enabled)
					return false;
				Messages.Add("Log: " + All(form).OfType<RichTextBox>().First().Text);
				form.BeginInvoke(new Action(close.PerformClick));
				return true;
			}
			PropertyInfo user = form.GetType().GetProperty("Username"), password = form.GetType().GetProperty("Password");
			Button ok = All(form).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.OK);
			if (user == null || password == null || ok == null)
				return false;
			user.SetValue(form, "admin");
			password.SetValue(form, "admin");
			// Later, so that what the click opens is answered by the next ticks.
			form.BeginInvoke(new Action(ok.PerformClick));
			return true;
		}

		/// <summary>Waits for a while, letting the UI thread work.</summary>
		public static void Pump(int milliseconds)
		{
			for (DateTime end = DateTime.Now.AddMilliseconds(milliseconds); DateTime.Now < end; Thread.Sleep(20))
				Application.DoEvents();
		}

		public static IEnumerable<Control> All(Control root)
		{
			foreach (Control c in root.Controls)
			{
				yield return c;
				foreach (Control d in All(c))
					yield return d;
			}
		}

		public static T Find<T>(Control root, string name) where T : Control
		{
			return All(root).OfType<T>().First(c => c.Name == name);
		}
	}
}
