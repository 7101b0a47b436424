using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NORVIDOR.gui.Editor;
using NORVIDOR.gui.Editor.subs;
using NORVIDOR.Tests.Main;
using RalreTra.Controller.IO;
using Xunit;
using Nia = NORVIDOR.common.NorvoNia;

namespace NORVIDOR.Tests.Jobs
{
	public sealed class StateSwitch : IDisposable
	{
		internal readonly SwitchProcess Device = new SwitchProcess("127.0.9.3", "Halle 7", "00:80:63:09:00:03", "-life", "0");
		public void Dispose() => Device.Dispose();
	}

	/// <summary>
	/// The device editor's state dialogs and tools, opened from its Tools menu and its tabs' buttons, against a
	/// stand-in switch: each shows what the switch answers, and the actions reach the switch.
	/// </summary>
	public class EditorStateTests : IClassFixture<StateSwitch>
	{
		readonly StateSwitch sw;
		Nia settings;
		ConfigFile config;
		int pings;

		public EditorStateTests(StateSwitch sw)
		{
			this.sw = sw;
			settings = EditorHost.Settings(TestPaths.NewTempDir());
			config = EditorHost.Config(sw.Device, Path.Combine(settings.dbPath, "127_0_9_3.dat"));
		}

		/// <summary>Opens the editor, runs the clicks, and returns what the dialogs they opened showed, by title.</summary>
		Dictionary<string, string> Run(params Action<Editor>[] clicks)
		{
			var shown = new Dictionary<string, string>();
			EditorHost.Run(form =>
			{
				// A dialog is answered once shown: Mono's X11 driver runs timers while it maps a window, before its Load.
				if (!(bool)Ui.Field(form, "shown_raised"))
					return false;
				// A ping from the device to itself, then no more.
				if (form is Ping_IP_v4_v6_Form)
				{
					EditorHost.Find<TextBox>(form, "tb_ip_address").Text = "127.0.9.3";
					form.BeginInvoke(new Action(EditorHost.Find<Button>(form, pings++ == 0 ? "bt_start_ping" : "bt_cancel").PerformClick));
					return true;
				}
				if (!(form is State || form is StatePortSFPInfo || form is StatePortStatisticCounter || form is LocalLog || form is MACTable || form is CableDiagPorts))
					return EditorHost.Default(form);
				// The dialogs ask the switch when they are shown (in OnShown, so done by now) ... or, as the cable test, in the
				// background until they may be closed, or, as the MAC table, until its Refresh is offered again.
				if (EditorHost.All(form).OfType<Button>().Any(b => b.Name == "btn_Close" && !b.Enabled) || form is MACTable && !EditorHost.Find<Button>(form, "btn_Refresh").Enabled)
					return false;
				shown[form.Text.Trim()] = string.Join(" | ", EditorHost.All(form).Where(c => c.Visible && (c is TextBoxBase || c is ListView || c is Label || c is DataGridView)).Select(Text));
				form.Close();
				return true;
			}, () =>
			{
				var ed = new Editor(sw.Device.Address, "127.0.9.3", ref config, Editor.EditorTypeValues.Device, ref settings, null);
				var host = new Form { Size = new System.Drawing.Size(1200, 800) };
				host.Controls.Add(ed);
				host.Show();
				ed.Show();
				EditorHost.Pump(200);
				foreach (Action<Editor> click in clicks)
				{
					click(ed);
					EditorHost.Pump(100);
				}
			});
			return shown;
		}

		static string Text(Control c)
		{
			if (c is ListView list)
				return string.Join(";", list.Items.Cast<ListViewItem>().Select(i => string.Join(",", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
			if (c is DataGridView grid)
				return string.Join(";", grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(",", r.Cells.Cast<DataGridViewCell>().Select(x => x.Value))));
			return c.Text;
		}

		static Action<Editor> Tool(string text)
		{
			return ed => ed.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First(m => m.Text == "&Tools").DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == text).PerformClick();
		}

		static Action<Editor> Button(string tab, string button)
		{
			return ed =>
			{
				TabControl tabs = EditorHost.All(ed).OfType<TabControl>().First();
				tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(p => p.Text == tab);
				EditorHost.Pump(100);
				EditorHost.Find<Button>(tabs.SelectedTab, button).PerformClick();
			};
		}

		[Fact]
		public void EachStateDialogShowsWhatTheSwitchAnswers()
		{
			Dictionary<string, string> shown = Run(Tool("RSTP State"), Tool("IGMP State"), Tool("Neighbors"), Tool("MRP State"), Tool("ACL State"),
				Tool("HSR / PRP State"), Tool("Link Aggregation State"), Tool("Zeroloss State"), Tool("DHCP Relay Agent State"),
				Button("Multiple Spanning Tree", "btn_ShowISTState"), Button("Ports 1 2", "btn_NeighborDetails"));

			Assert.StartsWith("RSTP disabled, bridge priority 0", shown["RSTP State"]);
			Assert.StartsWith("CIST of region", shown["CIST State"]);
			Assert.StartsWith("IGMP snooping disabled", shown["IGMP State"]);
			// The manager is the switch's neighbour on its port 2 (position 1).
			Assert.Equal("Port 1: 127.0.0.1", shown["Neighbors"]);
			Assert.Equal("Port 1: 127.0.0.1", shown["Neighbors Port 1"]);
			string[] protocols = { "Media Ring Redundany", "Access Control List", "HSR / PRP", "Link Aggregation", "Zeroloss State", "DHCP Relay agent State" };
			Assert.All(protocols, t => Assert.EndsWith(" of Halle 7: not configured", shown[t]));
			// Each asks for its own state.
			Assert.Equal(protocols.Length, protocols.Select(t => shown[t]).Distinct().Count());
		}

		static string Get(Dictionary<string, string> shown, string title)
		{
			string key = shown.Keys.FirstOrDefault(k => k.StartsWith(title));
			Assert.True(key != null, title + " not shown; shown: " + string.Join(", ", shown.Keys) + "; " + string.Join(", ", EditorHost.Messages));
			return shown[key];
		}

		[Fact]
		public void TheToolsShowTheSwitchsDataAndActOnIt()
		{
			Dictionary<string, string> shown = Run(Tool("Port Statistic Counter"), Tool("SFP Info"), Tool("MAC Table"), Tool("Local Log"),
				Tool("Reset Port Counters"), Button("Ports 0 1", "btn_CableDiag"), Button("Input Output State", "btn_ClearAlarmM1"));

			Assert.Contains("Rx Frames,0,", shown["Port Statistic Counter"]);
			Assert.Contains("Module,SFP 1000BASE-SX,SFP 1000BASE-SX", shown["SFP Info"]);
			Assert.Contains("00:80:63:09:00:03", Get(shown, "MAC Table"));
			Assert.Contains("Started with firmware V5.00a", Get(shown, "Local Logging"));
			Assert.Contains("Port 1: open (no cable)", Get(shown, "TP-1 "));
			string log = File.ReadAllText(Path.Combine(sw.Device.Folder, "local.log"));
			Assert.Contains("Statistic counters reset", log);
			Assert.Contains("Industrial alarm 1 cleared", log);
		}

		[Fact]
		public void TheDeviceScriptIsReadAndWrittenAndTheDevicePings()
		{
			string script = Path.Combine(sw.Device.Folder, "script.cfg"), read = null;
			File.WriteAllText(script, "contact \"Hausmeister\"\r\n");
			// The script's transfers log in with the account given on the command line (-name, -password).
			settings.username = settings.password = "admin";
			Action<Func<bool>> until = done => { for (int i = 0; i < 300 && !done(); i++) EditorHost.Pump(100); };
			Run(Button("Scripting", "Btn_Request_Script"), ed =>
			{
				until(() => EditorHost.Find<Button>(ed, "Btn_Write_To_Device").Enabled);
				var box = EditorHost.Find<TextBox>(ed, "tb_script_file");
				read = box.Text;
				box.Text = "location \"Halle 7 West\"";
				EditorHost.Find<Button>(ed, "Btn_Write_To_Device").PerformClick();
				until(() => File.ReadAllText(script) != "contact \"Hausmeister\"\r\n" && EditorHost.Find<Button>(ed, "Btn_Write_To_Device").Enabled);
			}, Tool("Ping from Device"));

			Assert.Equal("contact \"Hausmeister\"", read);
			Assert.Equal("location \"Halle 7 West\"", File.ReadAllText(script));
			Assert.Contains("Info: OK (Response received from 127.0.9.3)", EditorHost.Messages);
		}
	}
}
