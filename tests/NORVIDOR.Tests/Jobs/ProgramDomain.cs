using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace NORVIDOR.Tests.Jobs
{
	/// <summary>
	/// The program (NORVIDORStandAlone) started as a user starts it (FormStart.Main with the command line, its exe .config,
	/// NORVIDOR.config from DoConfig in the current folder), in an AppDomain of its own so that the test can
	/// reach its windows: find them, call their handlers on the UI thread, read and set their members.
	/// </summary>
	sealed class ProgramDomain : IDisposable
	{
		static readonly string Bin = Path.GetDirectoryName(TestPaths.Exe("NORVIDORStandAlone", "NORVIDORStandAlone.exe"));
		readonly AppDomain domain;
		readonly Thread thread;
		public readonly Remote P;
		public readonly string Dir;
		public string Ended;
		public bool Running => thread.IsAlive;

		/// <summary>The settings file as NorvoNia's DoConfig writes it, the folders set by SetValue (made once; the folder is filled in).</summary>
		static readonly Lazy<string> Settings = new Lazy<string>(() =>
		{
			string settings = Path.Combine(TestPaths.NewTempDir(), "NORVIDOR.config"), tool = TestPaths.Exe("NorvoNia", "NorvoNia.exe");
			TestPaths.RunMono(tool, "DoConfig", settings, "3", "70");
			foreach (string key in new[] { "DatabasePath", "ListPath", "MasterPath", "FirmwarePath", "InventoryPath", "BasicConfigPath" })
				TestPaths.RunMono(tool, "SetValue", settings, key, Path.Combine(Placeholder, key));
			TestPaths.RunMono(tool, "SetValue", settings, "PingSwitchList", "False");
			return File.ReadAllText(settings);
		});
		const string Placeholder = "/PROGRAM-FOLDER";

		public ProgramDomain(params string[] args)
		{
			Dir = TestPaths.NewTempDir();
			File.WriteAllText(Path.Combine(Dir, "NORVIDOR.config"), Settings.Value.Replace(Placeholder, Dir));
			// The exe and its .config beside NORVIDOR.config, which it names.
			foreach (string file in new[] { "NORVIDORStandAlone.exe", "NORVIDORStandAlone.exe.config" })
				TestPaths.Copy(Path.Combine(Bin, file), Path.Combine(Dir, file));
			Environment.CurrentDirectory = Dir;
			// Its other assemblies come from the tests' folder, by name, as in RunningProgram: Mono shares a loaded file
			// (and the references resolved from it) between domains, so a domain that loaded the test host's shadow copies
			// from another folder would bind their libraries (NLog, MvvmLight, Quartz) to a second copy for the test host too.
			domain = AppDomain.CreateDomain("NORVIDORStandAlone", null,
				new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = Path.Combine(Dir, "NORVIDORStandAlone.exe.config") });
			domain.DoCallBack(MonoUi.Start);
			P = (Remote)domain.CreateInstanceAndUnwrap(typeof(Remote).Assembly.FullName, typeof(Remote).FullName);
			thread = new Thread(() =>
			{
				try { domain.ExecuteAssembly(Path.Combine(Dir, "NORVIDORStandAlone.exe"), args); }
				catch (Exception e) { Ended = e.ToString(); }
			}) { IsBackground = true };
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}

		/// <summary>Waits for a window by type name or title; its type name and title, or fails.</summary>
		public string WaitFor(string window, int seconds = 30)
		{
			string found = null;
			Until(() => (found = P.Find(window)) != null, seconds, "No window " + window);
			return found;
		}

		public void Until(Func<bool> done, int seconds, string what)
		{
			for (DateTime end = DateTime.Now.AddSeconds(seconds); !done(); Thread.Sleep(100))
				if (DateTime.Now > end)
					throw new TimeoutException(what + "; windows: " + string.Join("; ", P.Windows()) + " " + Ended);
		}

		/// <summary>
		/// Ends the program's message loop (no unsaved-list question), answering what it still asks with Yes. The domain is
		/// not unloaded: that would abort the discovery listener threads, which end by themselves within their receive
		/// timeout, and an aborted one shows an error box that waits for ever.
		/// </summary>
		public void Dispose()
		{
			try
			{
				P.Exit();
				for (int i = 0; i < 100 && thread.IsAlive; i++, Thread.Sleep(100))
					P.AnswerAll(DialogResult.Yes);
			}
			catch (Exception) { }
		}

		/// <summary>Runs in the program's domain; forms are named by type name or title.</summary>
		public class Remote : MarshalByRefObject
		{
			public override object InitializeLifetimeService() => null;

			static readonly FieldInfo Shown = typeof(Form).GetField("shown_raised", BindingFlags.Instance | BindingFlags.NonPublic);

			/// <summary>The shown forms (loaded, on screen); Mono's table of native windows holds message boxes too, which Application.OpenForms lacks.</summary>
			static Form[] Forms()
			{
				var table = (Hashtable)typeof(Form).Assembly.GetType("System.Windows.Forms.Hwnd").GetField("windows", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
				lock (table)
					return table.Values.Cast<object>().Select(Form).Where(f => f != null && f.Visible && (bool)Shown.GetValue(f)).Distinct().ToArray();
			}

			static Form Form(object hwnd)
			{
				try
				{
					return Control.FromHandle((IntPtr)hwnd.GetType().GetProperty("Handle").GetValue(hwnd)) as Form;
				}
				catch (TargetInvocationException)
				{
					return null; // its X window is being made or has gone (Hwnd.Handle throws)
				}
			}

			static Form Form(string window) => Forms().FirstOrDefault(f => f.GetType().Name == window || f.Text.Trim() == window || f.Text.Contains(window));

			static object Ui(string window, Func<Form, object> action, bool wait = true)
			{
				Form form = Form(window) ?? throw new InvalidOperationException("No window " + window);
				if (!wait)
				{
					form.BeginInvoke(new MethodInvoker(() =>
					{
						try { action(form); }
						catch (Exception e) { Error = e.ToString(); }
					}));
					return null;
				}
				return form.Invoke(new Func<object>(() => action(form)));
			}

			/// <summary>A member path's value; a member that a sequence lacks is taken of each of its items.</summary>
			static object Path(object o, string path)
			{
				foreach (string name in path.Split('.'))
					o = Member(o, name);
				return o;
			}

			static System.Collections.Generic.IEnumerable<Type> Bases(Type t)
			{
				for (; t != null; t = t.BaseType)
					yield return t;
			}

			static object Member(object o, string name)
			{
				const BindingFlags all = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
				for (Type t = o.GetType(); t != null; t = t.BaseType)
				{
					if (t.GetField(name, all) is FieldInfo f) return f.GetValue(o);
					if (t.GetProperty(name, all) is PropertyInfo p && p.GetIndexParameters().Length == 0) return p.GetValue(o);
				}
				if (o is IEnumerable e && !(o is string))
					return e.Cast<object>().Select(x => Member(x, name)).ToList();
				throw new MissingMemberException(o.GetType().Name, name);
			}

			static string Text(object o) => o == null ? null : o is string || !(o is IEnumerable e) ? o.ToString() : string.Join(",", e.Cast<object>().Select(Text));

			static string Name(Form f) => f.GetType().Name + " '" + f.Text + "'" + (f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic) is FieldInfo m ? ": " + m.GetValue(f) : "");

			/// <summary>What a call that did not wait threw.</summary>
			public static string Error;

			public string[] Windows() => Forms().Select(Name).Concat(Error == null ? new string[0] : new[] { Error }).ToArray();

			public string Find(string window) => Form(window) is Form f ? Name(f) : null;

			/// <summary>Calls a method of the window (or of a member path below it, "a.b.Method") with the arguments; wait=false for one that opens a dialog.</summary>
			public string Call(string window, string method, bool wait, params object[] args)
			{
				return Text(Ui(window, f =>
				{
					int dot = method.LastIndexOf('.');
					object target = dot < 0 ? f : Path(f, method.Substring(0, dot));
					var m = Bases(target.GetType()).SelectMany(t => t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						.First(x => x.Name == method.Substring(dot + 1) && x.GetParameters().Length == args.Length);
					return m.Invoke(target, args);
				}, wait));
			}

			/// <summary>Clicks a button (or menu item) of the window as a user does; returns at once, for it may open a dialog.</summary>
			public void Click(string window, string control) => Call(window, control + ".OnClick", false, EventArgs.Empty);

			/// <summary>Clicks the cell of a grid column (a row's button) in the row whose item has the value; returns at once.</summary>
			public void ClickCell(string window, string grid, string member, string value, string column)
			{
				Ui(window, f =>
				{
					object g = Path(f, grid);
					var shown = ((IEnumerable)Member(g, "shown")).Cast<object>().ToList();
					var rows = ((IEnumerable)Member(g, "childRows")).Cast<object>().ToList();
					int c = shown.FindIndex(x => (string)Member(x, "Name") == column);
					int r = rows.FindIndex(x => Text(Path(x, "DataBoundItem." + member)) == value);
					if (c < 0 || r < 0)
						throw new ArgumentException("No column " + column + " or no row with " + member + " " + value);
					var view = (DataGridView)Member(g, "view");
					var click = typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic);
					return view.BeginInvoke(new MethodInvoker(() => click.Invoke(view, new object[] { new DataGridViewCellEventArgs(c, r) })));
				});
			}

			/// <summary>Validates a field as leaving it does; returns at once, for its check may show a message.</summary>
			public void Validate(string window, string control) =>
				Ui(window, f => typeof(Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Path(f, control), new object[] { new System.ComponentModel.CancelEventArgs() }), false);

			/// <summary>Enters a field as the focus does when the user clicks into it.</summary>
			public void Enter(string window, string control) =>
				Ui(window, f => typeof(Control).GetMethod("OnEnter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Path(f, control), new object[] { EventArgs.Empty }));

			/// <summary>Types the text into a text box as the keyboard does (a WM_CHAR each, over its selected text), so its limits apply.</summary>
			public void Type(string window, string control, string text) =>
				Ui(window, f =>
				{
					var box = (TextBoxBase)Path(f, control);
					box.SelectAll();
					foreach (char c in text)
						typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { Message.Create(box.Handle, 0x102, (IntPtr)c, IntPtr.Zero) });
					return null;
				});

			/// <summary>Double-clicks a row of a SourceGrid grid (row 1: the first below the header); returns at once.</summary>
			public void DoubleClickRow(string window, string grid, int row)
			{
				Ui(window, f =>
				{
					var g = (Control)Path(f, grid);
					var toRectangle = g.GetType().GetMethod("PositionToRectangle");
					var r = (System.Drawing.Rectangle)toRectangle.Invoke(g, new[] { Activator.CreateInstance(toRectangle.GetParameters()[0].ParameterType, row, 0) });
					var click = typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic);
					return g.BeginInvoke(new MethodInvoker(() => click.Invoke(g, new object[] { new MouseEventArgs(MouseButtons.Left, 2, r.X + 2, r.Y + 2, 0) })));
				});
			}

			/// <summary>Answers a file dialog: goes to the file's folder, types its name and confirms with the Open/Save button.</summary>
			public void ChooseFile(string file)
			{
				Call("DialogForm", "owner.mwfFileView.ChangeDirectory", true, null, System.IO.Path.GetDirectoryName(file));
				Set("DialogForm", "owner.fileNameComboBox.Text", System.IO.Path.GetFileName(file));
				Call("DialogForm", "owner.OnClickOpenSaveButton", false, null, EventArgs.Empty);
			}

			/// <summary>A member path's value as text (sequences joined with commas).</summary>
			public string Get(string window, string path) => Text(Ui(window, f => Path(f, path)));

			public void Set(string window, string path, object value)
			{
				Ui(window, f =>
				{
					int dot = path.LastIndexOf('.');
					object target = dot < 0 ? f : Path(f, path.Substring(0, dot));
					const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
					for (Type t = target.GetType(); t != null; t = t.BaseType)
					{
						if (t.GetField(path.Substring(dot + 1), all | BindingFlags.DeclaredOnly) is FieldInfo fi) { fi.SetValue(target, value); break; }
						if (t.GetProperty(path.Substring(dot + 1), all | BindingFlags.DeclaredOnly) is PropertyInfo pi) { pi.SetValue(target, value); break; }
					}
					return null;
				});
			}

			/// <summary>Sets a member of the items of a sequence whose match member has the value (e.g. selects grid rows).</summary>
			public void SetWhere(string window, string items, string match, string value, string member, object to)
			{
				Ui(window, f =>
				{
					foreach (object item in ((IEnumerable)Path(f, items)).Cast<object>().Where(i => Text(Path(i, match)) == value))
						Bases(item.GetType()).Select(t => t.GetProperty(member, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							.First(pi => pi != null).SetValue(item, to);
					return null;
				});
			}

			/// <summary>Closes a dialog (a message box too) with the answer.</summary>
			public void Answer(string window, DialogResult result) => Ui(window, f => f.DialogResult = result, false);

			public void AnswerAll(DialogResult result)
			{
				foreach (Form f in Forms().Where(f => f.Modal))
					f.BeginInvoke(new MethodInvoker(() => f.DialogResult = result));
			}

			/// <summary>Whether a dialog (a message box too) is open.</summary>
			public bool Asks() => Forms().Any(f => f.Modal);

			public void Exit()
			{
				var main = Form("Main");
				if (main != null)
					Set("Main", "_gridHasChanges", false);
				(main ?? Forms().FirstOrDefault())?.BeginInvoke(new MethodInvoker(Application.ExitThread));
			}
		}
	}

	/// <summary>Stand-in switches (no periodic life packets) started side by side: "ip|name|MAC" each.</summary>
	sealed class SwitchSet : IDisposable
	{
		public readonly SwitchProcess[] S;

		public SwitchSet(params string[] switches)
		{
			S = System.Threading.Tasks.Task.WhenAll(switches.Select(w => w.Split('|')).Select(w => System.Threading.Tasks.Task.Run(() => new SwitchProcess(w[0], w[1], w[2], "-life", "0")))).Result;
		}

		public void Dispose()
		{
			foreach (var s in S)
				s.Dispose();
		}
	}
}
