using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NORVIDOR.gui.common;
using NORVIDOR.gui.Editor;
using NORVIDOR.gui.Logdialogs;
using NORVIDOR.net;
using NORVIDOR.Tests.Main;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Enums;
using RalreTra.Controller.IO;
using RalreTra.Controller.Net;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using Telerik.WinControls.UI.Docking;
using Xunit;

namespace NORVIDOR.Tests.Jobs
{
	public sealed class MainWindowSwitch : IDisposable
	{
		internal readonly SwitchProcess Device = new SwitchProcess("127.0.9.6", "Halle 6", "00:80:63:09:00:06", "-life", "0");
		public void Dispose() => Device.Dispose();
	}

	/// <summary>
	/// The device editor as the main window opens it: docked as a document window (at most four), from the switch,
	/// from the database and by a double click; a master file's editor; and the master copied to the checked devices.
	/// The lambdas run in the program's domain (see MainWindow).
	/// </summary>
	[Collection("main window")]
	public class EditorMainWindowTests : IClassFixture<MainWindowSwitch>, IDisposable
	{
		readonly MainWindow window;
		readonly MainWindowSwitch sw;

		public EditorMainWindowTests(MainWindow window, MainWindowSwitch sw)
		{
			this.window = window;
			this.sw = sw;
		}

		/// <summary>
		/// Leaves the main window, which the collection's tests share, as it found it, also after a failure: the editors
		/// closed, the log dialogs' closer ended (the answers are forgotten after each job that Run runs).
		/// </summary>
		public void Dispose()
		{
			window.Run(() =>
			{
				logCloser = null;
				CloseEditors();
			});
		}

		/// <summary>The running test's closer of log dialogs (in the program's domain); it ends once this is another.</summary>
		static object logCloser;

		/// <summary>Opens a list holding the switch; logins are answered with the account (its name is its password; by default the admin account), log dialogs closed once done.</summary>
		static void OpenList(string ip = "127.0.9.6", string name = "Halle 6", string account = "admin")
		{
			string list = Path.Combine(Ui.Dir, "ListPath", "Editor.xml");
			File.WriteAllText(list, "<devicelist version=\"1.0\"><listname>Editor.xml</listname><categories /><entry><ipaddr>" + ip + "</ipaddr><switchname>" + name + "</switchname></entry></devicelist>");
			MainJobTests.Open(list);
			Ui.Dialog = form =>
			{
				if (!(form is UserLogin || form is UserLogin2Fields)) return false;
				form.GetType().GetProperty("Username").SetValue(form, account);
				form.GetType().GetProperty("Password").SetValue(form, account);
				EditorHost.All(form).OfType<Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
				return true;
			};
			object closer = logCloser = new object();
			new Thread(() =>
			{
				while (logCloser == closer && Ui.Main != null && !Ui.Main.IsDisposed)
				{
					foreach (Logdialog log in Application.OpenForms.OfType<Logdialog>().ToList())
					{
						var close = (Button)Ui.Field(log, "btn_Close");
						if (close.Enabled && !log.IsDisposed)
							try { log.BeginInvoke(new Action(close.PerformClick)); } catch (InvalidOperationException) { }
					}
					Thread.Sleep(200);
				}
			}) { IsBackground = true }.Start();
		}

		static Dictionary<string, DocumentWindow> Editors => (Dictionary<string, DocumentWindow>)Ui.Member("_openEditors");

		static Editor EditorOf(string name) => (Editor)Editors[name].Controls[0];

		static void CloseEditors()
		{
			Ui.Do(() => { foreach (DocumentWindow w in Editors.Values.ToList()) EditorOf(w.Name).Close(); });
		}

		/// <summary>
		/// Saves the master <paramref name="name"/> with the location "Master Rack", its group ticked, and what
		/// <paramref name="fill"/> puts on the agent tab, then copies it to the checked device at <paramref name="ip"/>.
		/// </summary>
		static void CopyMasterToChecked(string name, string ip, Action<TabPage> fill)
		{
			string master = Path.Combine(Ui.Dir, "MasterPath", name + ".dat");
			Ui.NextFile = master;
			Ui.Click("openMasterToolStripMenuItem");
			Ui.Do(() =>
			{
				Editor ed = EditorOf(name);
				TabPage agent = (TabPage)((Func<string, TabPage>)(t => ed.delegateGetTabPage(t)))(ResourcesGlobal.EditorTabAgent);
				EditorHost.Find<TextBox>(agent, "tb_Location").Text = "Master Rack";
				fill(agent);
				EditorHost.Find<MasterCheckBox>(agent, "master_agent_Location").Checked = true;
				ed.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First().DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == "&Save").PerformClick();
			});
			CloseEditors();

			Ui.Do(() => MainJobTests.Device(ip).Check = true);
			Ui.Answer = (caption, text) => text == string.Format(ResourcesMessageBox.mbtNoCheckParameters, 1) ? DialogResult.Yes : (DialogResult?)null;
			Ui.NextFile = master;
			Ui.Click("copyMasterToCheckedSwitchesToolStripMenuItem");
			Ui.WaitFor(() => !((System.ComponentModel.BackgroundWorker)Ui.Member("_interactSwitchBackgroundWorker")).IsBusy, "The copy did not end", 60);
		}

		[Fact]
		public void TheEditorOpensDockedFromTheSwitchTheDatabaseAndADoubleClickAtMostFour()
		{
			window.Run(() =>
			{
				OpenList();
				MainJobTests.Select("127.0.9.6");
				// A double click reads the configuration from the switch.
				Ui.Do(() =>
				{
					var view = (DataGridView)Ui.Field(MainJobTests.Grid, "view");
					typeof(DataGridView).GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
						.Invoke(view, new object[] { new DataGridViewCellEventArgs(1, 0) });
				});
				Assert.Equal(new[] { "127.0.9.6" }, Ui.Get(() => Editors.Keys.ToArray()));
				Assert.Equal("[Halle 6] [127.0.9.6]", Ui.Get(() => Editors["127.0.9.6"].Text));
				Assert.Equal("Halle 6", Ui.Get(() => EditorHost.Find<TextBox>(EditorOf("127.0.9.6"), "tb_Name").Text));
				Assert.Contains("UserLogin", Ui.SeenText);
				// Saved, the file read from the switch goes into the database.
				Ui.Do(() => EditorOf("127.0.9.6").MainMenuStrip.Items.Cast<ToolStripMenuItem>().First().DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == "&Save").PerformClick());
				CloseEditors();
				Assert.Empty(Ui.Get(() => Editors.Keys.ToArray()));

				// From the database.
				Assert.True(File.Exists(Path.Combine(Ui.Dir, "DatabasePath", "127_0_9_6.dat")));
				Ui.Click("openSwitcheditorFromDatabaseToolStripMenuItem");
				Assert.Equal("Halle 6", Ui.Get(() => EditorHost.Find<TextBox>(EditorOf("127.0.9.6"), "tb_Name").Text));
				// Opening it again only brings it forward.
				Ui.Click("openSwitcheditorFromSwitchToolStripMenuItem");
				Assert.Single(Ui.Get(() => Editors.Keys.ToArray()));

				// Master files (and a BOOTP file, whose menu item the window hides) open as editors of their own, up to four editors.
				for (int i = 1; i <= 4; i++)
				{
					string master = Path.Combine(Ui.Dir, "MasterPath", "Master" + i + ".dat");
					File.Copy(Path.Combine(Ui.Dir, "DatabasePath", "127_0_9_6.dat"), master, true);
					Ui.NextFile = master;
					if (i == 3)
						Ui.Do(() => Ui.Member("openBOOTPConfigToolStripMenuItem_Click", null, EventArgs.Empty));
					else
						Ui.Click("openMasterToolStripMenuItem");
				}
				Assert.Equal(new[] { "127.0.9.6", "Master1", "Master2", "Master3" }, Ui.Get(() => Editors.Keys.ToArray()));
				Assert.Equal(" Master-Config [Master1]", Ui.Get(() => Editors["Master1"].Text));
				Assert.Equal(" BOOTP-Config [Master3]", Ui.Get(() => Editors["Master3"].Text));
				Assert.Equal("Halle 6", Ui.Get(() => EditorHost.Find<TextBox>(EditorOf("Master3"), "tb_Name").Text));
				Assert.Contains(ResourcesMessageBox.mbtErrorTooManyEditors, Ui.SeenText);
				CloseEditors();
			});
		}

		[Fact]
		public void AnAlarmRaisedByAnotherDeviceOfTheListShowsThatDevicesName()
		{
			// The editor opens on the switch's configuration in the database (put there unless a test saved it there, and then
			// removed again).
			string database = Path.Combine(window.Dir, "DatabasePath", "127_0_9_6.dat");
			bool saved = File.Exists(database);
			if (!saved)
				File.Copy(Path.Combine(sw.Device.Folder, "config.dat"), database);
			try
			{
				window.Run(() =>
				{
					string list = Path.Combine(Ui.Dir, "ListPath", "Alarm.xml");
					File.WriteAllText(list, "<devicelist version=\"1.0\"><listname>Alarm.xml</listname><categories /><entry><ipaddr>127.0.9.6</ipaddr><switchname>Halle 6</switchname></entry>"
						+ "<entry><ipaddr>127.0.9.7</ipaddr><switchname>Halle 7</switchname></entry></devicelist>");
					MainJobTests.Open(list);
					MainJobTests.Select("127.0.9.6");
					Ui.Click("openSwitcheditorFromDatabaseToolStripMenuItem");
					string source = Ui.Get(() =>
					{
						Editor ed = EditorOf("127.0.9.6");
						ed.delegateSwitchTab(ResourcesGlobal.EditorTabInputOutputState);
						// The switch's state: its industrial alarm 1 raised by 127.0.9.7 (0x7F000907 as the state carries it).
						ed.delegateRefreshState(new List<object> { new UDP_Response_State(new UDP_Response_State_t { industrial_alarm_1_state = 11, industrial_alarm_1_remote_ip = 0x7F000907, industrial_alarm_1_remote_time = 3 }) });
						return EditorHost.Find<TextBox>(ed, "tb_industrial_alarm_1_remote_ip").Text;
					});
					Assert.Equal("Halle 7 (127.0.9.7)", source);
				});
			}
			finally
			{
				window.Run(CloseEditors);
				if (!saved)
					File.Delete(database);
			}
		}

		[Fact]
		public void TheMasterCopiedToTheCheckedDeviceChangesItsTickedGroupsOnly()
		{
			File.Copy(Path.Combine(sw.Device.Folder, "config.dat"), Path.Combine(window.Dir, "MasterPath", "Copy.dat"), true);
			window.Run(() =>
			{
				OpenList();
				// The master: a location and a contact, the location's group ticked.
				CopyMasterToChecked("Copy", "127.0.9.6", agent => EditorHost.Find<TextBox>(agent, "tb_Contact").Text = "Master Contact");
				Assert.Contains(string.Format(ResourcesMessageBox.mbtNoCheckParameters, 1), Ui.SeenText);
			});
			var held = new ConfigFile();
			held.ReadConfigFile(Path.Combine(sw.Device.Folder, "config.dat"));
			Assert.Equal("Master Rack", Converter.CharArr2String(held.Cfg_All.SwIdent.Location));
			Assert.Equal("", Converter.CharArr2String(held.Cfg_All.SwIdent.Contact));
			Assert.Equal("Halle 6", Converter.CharArr2String(held.Cfg_All.SwIdent.Name));
		}

		[Fact]
		public void AMasterCopyWhoseWriteTheDeviceRefusesLeavesItsStoredConfiguration()
		{
			string stored = Path.Combine(window.Dir, "DatabasePath", "127_0_9_8.dat"), master = Path.Combine(window.Dir, "MasterPath", "Refused.dat");
			try
			{
				using (var device = new SwitchProcess("127.0.9.8", "Halle 8", "00:80:63:09:00:08", "-life", "0"))
				{
					// The switch gets (from its admin) a user account, which may read its configuration but not write it.
					var config = new ConfigFile();
					config.ReadConfigFile(Path.Combine(device.Folder, "config.dat"));
					var all = config.Cfg_All;
					all.UserIdent.Username = Converter.String2Byte("user", all.UserIdent.Username.Length);
					all.UserIdent.Password = Converter.String2Byte("user", all.UserIdent.Password.Length);
					config.Cfg_All = all;
					config.WriteConfigFile(stored, true);
					var log = new StringBuilder();
					new NscmUDPClient(DateTime.MinValue, TimeSpan.FromMilliseconds(100), 1, TimeSpan.FromMilliseconds(10000), Internet_Protocol_Version_Values.IPv4_only)
						.CheckAccess(device.Address, 10000, 0, 100, true, "admin", "admin", ref log);
					new TFTPClient(device.Address).Put(stored, RemoteRequests.Upload, new CancellationTokenSource());
					File.Copy(stored, master, true);
					byte[] before = File.ReadAllBytes(stored);

					window.Run(() =>
					{
						string[] account = Ui.Get(() => new[] { Ui.Settings.username, Ui.Settings.password });
						try
						{
							OpenList("127.0.9.8", "Halle 8", "user");
							// Read as the user, the merged configuration is refused at the write.
							CopyMasterToChecked("Refused", "127.0.9.8", agent => { });
						}
						finally
						{
							Ui.Do(() => { Ui.Settings.username = account[0]; Ui.Settings.password = account[1]; });
						}
					});
					var held = new ConfigFile();
					held.ReadConfigFile(Path.Combine(device.Folder, "config.dat"));
					Assert.Equal("", Converter.CharArr2String(held.Cfg_All.SwIdent.Location));
					Assert.Equal(before, File.ReadAllBytes(stored));
				}
			}
			finally
			{
				foreach (string file in Directory.GetFiles(window.Dir, "127_0_9_8*", SearchOption.AllDirectories).Concat(Directory.GetFiles(window.Dir, "Refused.*", SearchOption.AllDirectories)))
					File.Delete(file);
			}
		}

		[Fact]
		public void AMasterFileThatCannotBeReadLeavesNoLockBehind()
		{
			string master = Path.Combine(window.Dir, "MasterPath", "Unreadable.dat");
			File.WriteAllText(master, "no configuration");
			try
			{
				window.Run(() =>
				{
					Ui.NextFile = Path.Combine(Ui.Dir, "MasterPath", "Unreadable.dat");
					Ui.Click("openMasterToolStripMenuItem");
					Assert.Empty(Ui.Get(() => Editors.Keys.ToArray()));
				});
				Assert.Empty(Directory.GetFiles(window.Dir, "*Unreadable.lock", SearchOption.AllDirectories));
			}
			finally
			{
				File.Delete(master);
				foreach (string lockFile in Directory.GetFiles(window.Dir, "*Unreadable.lock", SearchOption.AllDirectories))
					File.Delete(lockFile);
			}
		}
	}
}
