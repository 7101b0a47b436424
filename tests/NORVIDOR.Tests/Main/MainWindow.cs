using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace NORVIDOR.Tests.Main
{
	/// <summary>
	/// The program (NORVIDORStandAlone) started as the README starts it (NORVIDOR.config from DoConfig and SetValue beside a copy of
	/// the exe and its .config), but in a second AppDomain of the test process, so the tests reach its main window.
	/// Jobs run in that domain (<see cref="Run"/>); <see cref="Ui"/> works the window there.
	/// </summary>
	public class MainWindow : IDisposable
	{
		readonly AppDomain domain;
		public readonly string Dir;

		public MainWindow() : this(null)
		{
		}

		/// <summary>edit changes the settings file before the program starts.</summary>
		protected MainWindow(Action<string> edit)
		{
			Dir = TestPaths.NewTempDir();
			string bin = Path.GetDirectoryName(TestPaths.Exe("NORVIDORStandAlone", "NORVIDORStandAlone.exe")), settings = Path.Combine(Dir, "NORVIDOR.config");
			TestPaths.Copy(Path.Combine(bin, "NORVIDORStandAlone.exe"), Path.Combine(Dir, "NORVIDORStandAlone.exe"));
			// The settings file is named by its full path: the test process does not start from the program's folder.
			File.WriteAllText(Path.Combine(Dir, "NORVIDORStandAlone.exe.config"),
				File.ReadAllText(Path.Combine(bin, "NORVIDORStandAlone.exe.config")).Replace("file=\"NORVIDOR.config\"", "file=\"" + settings + "\""));
			string tool = TestPaths.Exe("NorvoNia", "NorvoNia.exe");
			TestPaths.RunMono(tool, "DoConfig", settings, "3", "70");
			foreach (string key in new[] { "DatabasePath", "ListPath", "MasterPath", "FirmwarePath", "InventoryPath", "BasicConfigPath" })
			{
				TestPaths.RunMono(tool, "SetValue", settings, key, Path.Combine(Dir, key));
				Directory.CreateDirectory(Path.Combine(Dir, key));
			}
			TestPaths.RunMono(tool, "SetValue", settings, "PingSwitchList", "False");
			edit?.Invoke(settings);
			domain = AppDomain.CreateDomain("NORVIDOR", null, new AppDomainSetup
			{
				ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
				ConfigurationFile = Path.Combine(Dir, "NORVIDORStandAlone.exe.config"),
			});
			domain.SetData("dir", Dir);
			domain.DoCallBack(MonoUi.Start);
			Run(Ui.Start);
		}

		/// <summary>Runs the job in the program's domain; a failure there fails the test with its text.</summary>
		public void Run(Action job)
		{
			domain.SetData("job", job);
			domain.SetData("error", null);
			domain.DoCallBack(Ui.RunJob);
			if (domain.GetData("error") is string error)
				throw new Xunit.Sdk.XunitException(error);
		}

		public void Dispose()
		{
			try { Run(Ui.Stop); } catch { }
		}
	}

	/// <summary>
	/// The program's side: its UI thread runs FormStart.Main (so the entry assembly and the settings are the program's);
	/// a timer on that thread answers each modal window once: message boxes by <see cref="Answer"/> (by default No, else
	/// OK), file dialogs with <see cref="NextFile"/>, other windows by <see cref="Dialog"/> (by default closed).
	/// </summary>
	public static class Ui
	{
		public static gui.Main.Main Main;
		public static common.NorvoNia Settings => Main.NorvoNia;
		public static string Dir => (string)AppDomain.CurrentDomain.GetData("dir");
		public static Func<string, string, DialogResult?> Answer;
		public static Func<Form, bool> Dialog;
		public static string NextFile;
		public static readonly List<string> Seen = new List<string>();
		static readonly HashSet<Form> handled = new HashSet<Form>();
		static readonly ManualResetEvent shown = new ManualResetEvent(false);

		internal static void RunJob()
		{
			try { ((Action)AppDomain.CurrentDomain.GetData("job"))(); }
			catch (Exception ex) { AppDomain.CurrentDomain.SetData("error", ex.ToString()); }
			// A job's answers that were not taken (it failed before) don't answer the next job's windows.
			finally { Reset(); }
		}

		internal static void Start()
		{
			var ui = new Thread(() =>
			{
				var timer = new System.Windows.Forms.Timer { Interval = 50 };
				timer.Tick += Tick;
				timer.Start();
				AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(Dir, "NORVIDORStandAlone.exe"));
			}) { IsBackground = true };
			ui.SetApartmentState(ApartmentState.STA);
			ui.Start();
			Assert.True(shown.WaitOne(60000), "No main window; seen: " + SeenText);
			// FormStart takes the program's folder from Application.StartupPath, which is the test host's folder here.
			Do(() => Settings.startUpPath = Dir);
			Settle();
			Reset();
		}

		internal static void Stop()
		{
			Answer = (c, t) => DialogResult.Yes;
			Do(() => Main.Close());
		}

		/// <summary>Forgets the answers and the windows seen.</summary>
		public static void Reset()
		{
			Answer = null; Dialog = null; NextFile = null;
			lock (Seen) Seen.Clear();
		}

		public static string SeenText { get { lock (Seen) return string.Join(" / ", Seen); } }

		static void Tick(object sender, EventArgs e)
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
			{
				if (Main == null && form is gui.Main.Main main && main.Visible)
				{
					Main = main;
					shown.Set();
				}
				// Answered once shown (Mono's X11 driver runs timers while it maps a window, before its Load).
				if (form.Modal && form.Visible && (bool)Field(form, "shown_raised") && handled.Add(form))
					form.BeginInvoke(new Action(() => Handle(form)));
			}
		}

		/// <summary>A private field of an object or of one of its base classes.</summary>
		public static object Field(object o, string name)
		{
			Type t = o.GetType();
			while (t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic) == null) t = t.BaseType;
			return t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
		}

		static void Handle(Form form)
		{
			string type = form.GetType().Name;
			if (type == "MessageBoxForm")
			{
				var buttons = (Button[])Field(form, "buttons");
				string text = (string)Field(form, "msgbox_text");
				lock (Seen) Seen.Add(form.Text + ": " + text);
				DialogResult? answer = Answer?.Invoke(form.Text, text);
				// Mono's buttons carry their result in their text only.
				Button button = buttons.FirstOrDefault(b => b != null && b.Text == answer?.ToString())
					?? buttons.FirstOrDefault(b => b != null && b.Text == "No")
					?? buttons.First(b => b != null);
				button.PerformClick();
				return;
			}
			lock (Seen) Seen.Add(type + " " + form.Text);
			if (type == "DialogForm" && Field(form, "owner") is FileDialog dialog)
			{
				string file = NextFile;
				NextFile = null;
				if (file == null)
					((Button)Field(dialog, "cancelButton")).PerformClick();
				else
				{
					((ComboBox)Field(dialog, "fileNameComboBox")).Text = file;
					((Button)Field(dialog, "openSaveButton")).PerformClick();
				}
				return;
			}
			bool answered = false;
			try { answered = Dialog != null && Dialog(form); }
			catch (Exception ex) { lock (Seen) Seen.Add("Answering " + type + " failed: " + ex); }
			if (!answered)
				form.Close();
		}

		/// <summary>Runs the action on the window's thread and waits for it (modal windows it opens are answered meanwhile).</summary>
		public static void Do(Action action)
		{
			Exception error = null;
			IAsyncResult result = Main.BeginInvoke(new Action(() => { try { action(); } catch (Exception ex) { error = ex; } }));
			Assert.True(result.AsyncWaitHandle.WaitOne(30000), "The window did not finish the action; seen: " + SeenText);
			if (error != null)
				throw new Exception("On the window's thread: " + error.Message, error);
		}

		public static T Get<T>(Func<T> value)
		{
			T result = default(T);
			Do(() => result = value());
			return result;
		}

		/// <summary>Waits until the condition holds on the window's thread.</summary>
		public static void WaitFor(Func<bool> condition, string what, int seconds = 20)
		{
			for (DateTime end = DateTime.Now.AddSeconds(seconds); !Get(condition); Thread.Sleep(100))
				Assert.True(DateTime.Now < end, what + "; seen: " + SeenText);
		}

		/// <summary>Waits until no device list is loading and no modal window is open.</summary>
		public static void Settle()
		{
			WaitFor(() => !((System.ComponentModel.BackgroundWorker)Member("_loadSwitchlistBackgroundWorker")).IsBusy
				&& !Application.OpenForms.Cast<Form>().Any(f => f.Modal), "The window did not settle");
		}

		/// <summary>A member of the main window by name (fields, properties, methods are private).</summary>
		public static object Member(string name, params object[] args)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
			Type type = typeof(gui.Main.Main);
			FieldInfo field = type.GetField(name, flags);
			if (field != null)
				return field.GetValue(Main);
			PropertyInfo property = type.GetProperty(name, flags);
			if (property != null)
				return property.GetValue(Main);
			return type.GetMethods(flags).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(Main, args);
		}

		public static void SetField(string name, object value)
		{
			typeof(gui.Main.Main).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Main, value);
		}

		/// <summary>Clicks a menu item or tool button of the main window, as a user does: once it is enabled (a job's end
		/// enables its items after its last question, which a check on another message may see closed already).</summary>
		public static void Click(string item)
		{
			WaitFor(() => Member(item) is Control control ? control.Enabled : ((ToolStripItem)Member(item)).Enabled, item + " stayed disabled");
			Do(() =>
			{
				if (Member(item) is Button button) button.PerformClick();
				else ((ToolStripItem)Member(item)).PerformClick();
			});
		}
	}
}
