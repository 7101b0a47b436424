using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace NORVIDOR.Tests.Jobs
{
	/// <summary>
	/// The program (NORVIDORStandAlone) started as the README starts it (its exe and .config in a folder with NORVIDOR.config from
	/// DoConfig and SetValue, started from that folder), but in an application domain of the test process, so that
	/// the Driver in there can answer its windows and click its menus through the forms' own members.
	/// </summary>
	sealed class RunningProgram : IDisposable
	{
		readonly string oldDirectory = Environment.CurrentDirectory;

		readonly string[] devices;

		public RunningProgram(string[] devices, string[] settings, params string[] args)
		{
			this.devices = devices;
			Dir = TestPaths.NewTempDir();
			string bin = Path.GetDirectoryName(TestPaths.Exe("NORVIDORStandAlone", "NORVIDORStandAlone.exe")), config = Path.Combine(Dir, "NORVIDOR.config");
			foreach (string file in new[] { "NORVIDORStandAlone.exe", "NORVIDORStandAlone.exe.config" })
				TestPaths.Copy(Path.Combine(bin, file), Path.Combine(Dir, file));
			string tool = TestPaths.Exe("NorvoNia", "NorvoNia.exe");
			TestPaths.RunMono(tool, "DoConfig", config, "3", "70");
			var values = new List<string> { "PingSwitchList", "False" };
			foreach (string key in new[] { "DatabasePath", "ListPath", "MasterPath", "FirmwarePath", "InventoryPath", "BasicConfigPath" })
				values.AddRange(new[] { key, Path.Combine(Dir, key) });
			values.AddRange(settings);
			for (int i = 0; i < values.Count; i += 2)
				TestPaths.RunMono(tool, "SetValue", config, values[i], values[i + 1]);
			Directory.CreateDirectory(Path.Combine(Dir, "ListPath"));
			File.WriteAllText(Path.Combine(Dir, "ListPath", "Default.xml"), "<devicelist version=\"1.0\"><listname>Default</listname><categories />"
				+ string.Concat(devices.Select(ip => "<entry><ipaddr>" + ip + "</ipaddr></entry>")) + "</devicelist>");
			Environment.CurrentDirectory = Dir;
			AppDomain domain = AppDomain.CreateDomain("NORVIDOR", null, new AppDomainSetup
			{
				ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
				ConfigurationFile = Path.Combine(Dir, "NORVIDORStandAlone.exe.config"),
			});
			domain.DoCallBack(MonoUi.Start);
			Driver = (Driver)domain.CreateInstanceAndUnwrap(typeof(Driver).Assembly.FullName, typeof(Driver).FullName);
			Driver.Start(Path.Combine(Dir, "NORVIDORStandAlone.exe"), args);
		}

		/// <summary>The program's folder (its settings, log and tmp; the folders the settings name lie in it).</summary>
		public string Dir { get; }

		public string DatabasePath => Path.Combine(Dir, "DatabasePath");

		public Driver Driver { get; }

		/// <summary>The standalone start: the wrong-key warning and the evaluation dialog, then the main window.</summary>
		public void PassEvaluation()
		{
			Driver.Click("Warning", null);
			Driver.Click("Evaluation", null);
			Driver.Wait("Main", 60);
			// The device list is loaded by a worker after the window shows.
			Driver.Check(devices.Take(5).ToArray());
			Driver.Check();
		}

		/// <summary>Types the account into a login dialog (through its own Username and Password) and accepts it.</summary>
		public void Login(string dialog, string password, string user = "admin")
		{
			Driver.Set(dialog, "Username", user);
			Driver.Set(dialog, "Password", password);
			Driver.Click(dialog, "");
		}

		/// <summary>
		/// A job of the checked devices as a user starts it: checks the devices, clicks the menu item, confirms the
		/// number of devices and logs in; returns the text of the job's log window once it may be closed.
		/// </summary>
		public string Job(string menuItem, string login, string password, params string[] devices)
		{
			Driver.Check(devices);
			Driver.Menu(menuItem);
			Driver.Click("Question", "Yes");
			Login(login, password);
			return Driver.Log(60);
		}

		/// <summary>Ends the program's windows; the domain stays (unloading it while X11 calls run can crash Mono).</summary>
		public void Dispose()
		{
			try
			{
				Driver.Stop();
			}
			catch (Exception) { }
			Environment.CurrentDirectory = oldDirectory;
		}
	}

	/// <summary>Works in the program's application domain: starts it and acts on its open forms as a user does.</summary>
	public class Driver : MarshalByRefObject
	{
		public override object InitializeLifetimeService() => null;

		Thread program;

		public void Start(string exe, string[] args)
		{
			program = new Thread(() => AppDomain.CurrentDomain.ExecuteAssembly(exe, args)) { IsBackground = true };
			program.SetApartmentState(ApartmentState.STA);
			program.Start();
		}

		/// <summary>
		/// Cancels every window but the main window (what a failed test left open), and waits until they have gone. A job's
		/// log window is ended as its Cancel and Close buttons end it, through its flag, until its job closes it: the job
		/// waits for that flag (or for its window to have gone).
		/// </summary>
		public void Tidy()
		{
			List<Form> left = Forms().Where(f => f.GetType().Name != "Main" && f.IsHandleCreated).ToList();
			for (DateTime end = DateTime.Now.AddSeconds(30); DateTime.Now < end; Thread.Sleep(200))
			{
				List<Form> open = Forms().Intersect(left).Where(f => f.Visible).ToList();
				if (open.Count == 0)
					return;
				foreach (Form form in open)
					try
					{
						form.BeginInvoke(new MethodInvoker(() =>
						{
							FieldInfo canceled = form.GetType().GetField("canceled", BindingFlags.Instance | BindingFlags.NonPublic);
							if (form.GetType().Name == "Logdialog" && canceled != null)
								canceled.SetValue(form, true);
							else
							{
								form.DialogResult = DialogResult.Cancel;
								form.Close();
							}
						}));
					}
					catch (InvalidOperationException) { } // it has gone meanwhile
			}
		}

		/// <summary>Ends the message loop of every window's thread, as closing the program does.</summary>
		public void Stop()
		{
			foreach (Form form in Forms().Where(f => f.IsHandleCreated))
				form.BeginInvoke(new MethodInvoker(Application.ExitThread));
			for (DateTime end = DateTime.Now.AddSeconds(5); Forms().Count > 0 && DateTime.Now < end;)
				Thread.Sleep(100);
		}

		static List<Form> Forms()
		{
			for (;;)
				try
				{
					return Application.OpenForms.Cast<Form>().ToList();
				}
				catch (InvalidOperationException) { }
		}

		static string OpenWindows() => "; open: " + string.Join(" | ", Forms().Select(f => f.GetType().Name + " '" + f.Text + "' " + f.Visible));

		/// <summary>A shown form whose type name or title contains the text.</summary>
		static Form Find(string what, int seconds)
		{
			for (DateTime end = DateTime.Now.AddSeconds(seconds); ; Thread.Sleep(100))
			{
				Form form = Forms().LastOrDefault(f => f.IsHandleCreated && f.Visible && (f.GetType().Name == what || f.Text.Contains(what)));
				if (form != null)
					return form;
				if (DateTime.Now > end)
					throw new TimeoutException("No window '" + what + "'" + OpenWindows());
			}
		}

		/// <summary>Runs the action on the form's thread; a window that doesn't answer within 30 s fails the test.</summary>
		static object Do(Form form, Func<object> action)
		{
			// A window whose handle is being made again (as a property change may do) takes calls once it has one.
			for (DateTime end = DateTime.Now.AddSeconds(5); !form.IsHandleCreated && !form.IsDisposed && DateTime.Now < end;)
				Thread.Sleep(20);
			IAsyncResult call = form.BeginInvoke(action);
			if (!call.AsyncWaitHandle.WaitOne(30000))
				throw new TimeoutException("The window '" + form.Text + "' does not answer" + OpenWindows());
			return form.EndInvoke(call);
		}

		public string Wait(string what, int seconds) => Find(what, seconds).Text;

		public bool Shows(string what) => Forms().Any(f => f.Visible && (f.GetType().Name == what || f.Text.Contains(what)));

		/// <summary>Presses the form's button of that name or text (without '&amp;'), its accept button for "", or closes the form when none is given.</summary>
		public void Click(string what, string button, int seconds = 60)
		{
			Form form = Find(what, seconds);
			form.BeginInvoke(new MethodInvoker(() =>
			{
				if (button == null)
				{
					form.Close();
					return;
				}
				var b = button == "" ? form.AcceptButton as Button : All(form).OfType<Button>().FirstOrDefault(c => c.Name == button || c.Text.Replace("&", "") == button);
				if (b == null)
					throw new InvalidOperationException("No button '" + button + "' in " + form.Text);
				Press(b);
			}));
			// Until the form has gone, or shows a window of its own.
			List<Form> before = Forms();
			for (DateTime end = DateTime.Now.AddSeconds(10); form.Visible && !Forms().Except(before).Any(f => f.Visible) && DateTime.Now < end;)
				Thread.Sleep(50);
		}

		/// <summary>
		/// Clicks a button as the mouse does: the button takes the focus first. (A text box that loses it drops its caret on
		/// its own thread then; Mono's one caret, shared by the threads' windows, crashes when it goes while another
		/// thread paints, as it may when the window closes at the end of a job. So the main window's thread, which paints
		/// the job's progress, waits while a dialog of another thread drops it, as a job's login dialog does.)
		/// </summary>
		static void Press(Button button)
		{
			Form main = Forms().FirstOrDefault(f => f.GetType().Name == "Main" && f.IsHandleCreated);
			var parked = new ManualResetEventSlim();
			var go = new ManualResetEventSlim();
			if (main != null && main.InvokeRequired)
			{
				main.BeginInvoke(new MethodInvoker(() =>
				{
					parked.Set();
					go.Wait(10000);
				}));
				parked.Wait(10000);
			}
			button.Focus();
			Application.DoEvents();
			go.Set();
			button.PerformClick();
		}

		static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

		/// <summary>Text of a window: a message box's message, or its labels' and text boxes' texts.</summary>
		public string Text(string what)
		{
			Form form = Find(what, 30);
			var message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			return (string)Do(form, () => message != null ? message.GetValue(form) : string.Join("\n", All(form).Where(c => c is Label || c is TextBoxBase).Select(c => c.Text)));
		}

		/// <summary>Sets a member (property or field) of a form.</summary>
		public void Set(string what, string member, object value)
		{
			Form form = Find(what, 60);
			Do(form, () =>
			{
				var p = form.GetType().GetProperty(member, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				p.SetValue(form, value);
				return null;
			});
		}

		/// <summary>Types the file's path into the open-file dialog of that title and opens it.</summary>
		public void Open(string title, string file)
		{
			Form dialog = Find(title, 30);
			Do(dialog, () => All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file);
			Click(title, "Open");
		}

		/// <summary>
		/// The program's result on the clipboard ("code#text") once the program has ended (it puts it there after its last
		/// window closed), as Mono's X11 driver of the program's domain keeps it to hand it out. Not read through X: the
		/// selection's owner is that domain's window, and the read's answer, sent back through the program's ended
		/// thread, came now and then never (the read waited for ever).
		/// </summary>
		public string Clipboard()
		{
			program.Join(30000);
			object data = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Clipboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
			return (string)data.GetType().GetField("plain_text_source", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(data);
		}

		Task<bool> write;

		/// <summary>Writes a configuration file to a device as the editor does it: InteractSwitch WriteConfig from a temp copy, parent the main window.</summary>
		public void StartWrite(string address, string file)
		{
			Form main = Main;
			var norvoNia = (NORVIDOR.common.NorvoNia)Member(main, "NorvoNia");
			string temp = norvoNia.tempPath + address.Replace(".", "_") + "-write.tmp";
			File.Copy(file, temp, true);
			var interactSwitch = new NORVIDOR.net.InteractSwitch(System.Net.IPAddress.Parse(address), main)
			{
				Filename = temp, Username = norvoNia.username, Password = norvoNia.password, WaitAndClose = true, NorvoNia = norvoNia
			};
			write = Task.Run(() => interactSwitch.DoInteractSwitch((int)RalreTra.Controller.Enums.InteractSwitchType.WriteConfig));
		}

		public bool WriteResult() => write.Wait(30000) && write.Result;

		/// <summary>Types the text into a field (control) of a form.</summary>
		public void Type(string what, string field, string text)
		{
			Form form = Find(what, 60);
			var control = (Control)Member(form, field);
			Do(form, () => control.Text = text);
		}

		static Form Main => Find("Main", 0);

		static object Member(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				var f = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (f != null) return f.GetValue(o);
				var p = t.GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (p != null) return p.GetValue(o);
			}
			throw new MissingMemberException(o.GetType().Name, name);
		}

		/// <summary>Clicks a menu item of the main window (a field of it, or of its grid's context menu) as the user does.</summary>
		public void Menu(string item)
		{
			Form main = Main;
			var menuItem = (ToolStripItem)Member(main, item);
			main.BeginInvoke(new MethodInvoker(menuItem.PerformClick));
		}

		/// <summary>Waits for a job that holds a menu item of the main window: until the item is disabled, then enabled again.</summary>
		public void WaitJob(string item, int seconds)
		{
			Form main = Main;
			var menuItem = (ToolStripItem)Member(main, item);
			foreach (bool enabled in new[] { false, true })
				for (DateTime end = DateTime.Now.AddSeconds(seconds); (bool)Do(main, () => menuItem.Enabled) != enabled; Thread.Sleep(50))
					if (DateTime.Now > end)
						throw new TimeoutException(item + (enabled ? " stays disabled" : " was not disabled"));
		}

		/// <summary>Checks the devices of these addresses in the device grid (once it has loaded them) and unchecks the others.</summary>
		public void Check(params string[] addresses)
		{
			for (DateTime end = DateTime.Now.AddSeconds(30); CheckOnce(addresses) < addresses.Length; Thread.Sleep(200))
				if (DateTime.Now > end)
					throw new TimeoutException("The device grid lacks one of " + string.Join(", ", addresses) + "; it has: "
						+ string.Join(", ", ((IEnumerable)Member(Main, "_switchListViewModels")).Cast<object>().Select(vm => Member(vm, "IPv4Address"))) + OpenWindows());
		}

		static int CheckOnce(string[] addresses)
		{
			Form main = Main;
			return (int)Do(main, () =>
			{
				int n = 0;
				foreach (object vm in (IEnumerable)Member(main, "_switchListViewModels"))
				{
					bool check = addresses.Contains(Member(vm, "IPv4Address").ToString());
					vm.GetType().GetProperty("Check").SetValue(vm, check);
					n += check ? 1 : 0;
				}
				return n;
			});
		}

		/// <summary>
		/// Waits for the log window to offer its Close button (or to close by itself), and returns its text after closing it
		/// (with its Close button, or as the window manager closes a window when shut).
		/// </summary>
		public string Log(int seconds, bool shut = false)
		{
			Form log = Find("Logdialog", seconds);
			var box = (Control)Member(log, "richTextBox_logMessages");
			var close = (Button)Member(log, "btn_Close");
			string text = string.Empty;
			for (DateTime end = DateTime.Now.AddSeconds(seconds); ; Thread.Sleep(100))
			{
				try
				{
					text = (string)Do(log, () => box.Text);
					if ((bool)Do(log, () => close.Enabled))
						break;
				}
				catch (InvalidOperationException) when (log.IsDisposed || !Forms().Contains(log))
				{
					return text;
				}
				if (DateTime.Now > end)
					throw new TimeoutException("The job did not end: " + text);
			}
			// The job ends when its log window has gone; a press the window didn't take (a button takes no click while a
			// modal dialog of any thread has the windows disabled) is made again, as the user clicks again.
			for (DateTime end = DateTime.Now.AddSeconds(seconds); Forms().Contains(log); Thread.Sleep(1000))
			{
				try
				{
					log.BeginInvoke(shut ? new MethodInvoker(log.Close) : () => Press(close));
				}
				catch (InvalidOperationException) when (!log.IsHandleCreated)
				{
					return text; // it closed by itself (WaitAndClose) meanwhile
				}
				if (DateTime.Now > end)
					throw new TimeoutException("The log window did not close: " + text);
			}
			return text;
		}
	}
}
