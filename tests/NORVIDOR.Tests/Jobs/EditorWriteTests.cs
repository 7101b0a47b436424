/*
 * Drives the device editor's Write to Device menu against a local switch process, then checks what
 * the switch, the database and the editor report. Write builds fresh settings and a database file
 * named after the device address, lets a test change the stored configuration, and opens the
 * editor with the admin account. It then applies the test's change, clicks the write menu and may
 * open a second editor. That second editor copies DisableWriteMenuAfterWriteToFixIp from the
 * first. Held reads the switch's own config.dat to show what the switch now holds.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using NORVIDOR.gui.common;
using NORVIDOR.gui.Editor;
using RalreTra.Controller.IO;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using Xunit;
using Nia = NORVIDOR.common.NorvoNia;

namespace NORVIDOR.Tests.Jobs
{
	public sealed class WriteSwitch : IDisposable
	{
		internal readonly SwitchProcess Device = new SwitchProcess("127.0.9.4", "Halle 4", "00:80:63:09:00:04", "-life", "0");
		public void Dispose() => Device.Dispose();
	}

	/// <summary>
	/// Writing the edited configuration to the switch from the editor's menu: the login, the transfer and the
	/// read-back; the switch then holds the change, the database the file read back, and the editor asks to be
	/// reopened on that file (on the new address when the IP address was changed).
	/// </summary>
	public class EditorWriteTests : IClassFixture<WriteSwitch>
	{
		readonly WriteSwitch sw;

		public EditorWriteTests(WriteSwitch sw)
		{
			this.sw = sw;
		}

		/// <summary>
		/// Reassigned by each Write; the tests read its dbPath afterwards to find the file read
		/// back.
		/// </summary>
		Nia settings;

		Editor Write(Action<Editor, TabControl> change, Action<ConfigFile> stored = null, SwitchProcess device = null, Action<Editor> reopened = null)
		{
			device = device ?? sw.Device;
			settings = EditorHost.Settings(TestPaths.NewTempDir());
			ConfigFile config = EditorHost.Config(device, Path.Combine(settings.dbPath, device.Address.ToString().Replace('.', '_') + ".dat"));
			// Changes the ConfigFile the editor is given, before the editor opens.
			stored?.Invoke(config);
			Editor ed = null;
			Func<Editor> open = () =>
			{
				// On the first open ed is null, so the flag is false; on the reopen it takes the
				// first editor's flag.
				var e = new Editor(device.Address, device.Address.ToString(), ref config, Editor.EditorTypeValues.Device, ref settings, "Halle 4")
					{ Username = "admin", Password = "admin", DisableWriteMenuAfterWriteToFixIp = ed?.DisableWriteMenuAfterWriteToFixIp ?? false };
				var host = new Form { Size = new System.Drawing.Size(1200, 800) };
				host.Controls.Add(e);
				host.Show();
				e.Show();
				EditorHost.Pump(200);
				return e;
			};
			EditorHost.Run(EditorHost.Default, () =>
			{
				ed = open();
				TabControl tabs = EditorHost.All(ed).OfType<TabControl>().First();
				change(ed, tabs);
				WriteMenu(ed).PerformClick();
				EditorHost.Pump(100);
				// Reopened as the hosts do it, on the file read back.
				reopened?.Invoke(open());
			});
			return ed;
		}

		/// <summary>
		/// Looks only in the drop-down of the first top-level menu.
		/// </summary>
		static ToolStripMenuItem WriteMenu(Editor ed) =>
			ed.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First().DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == "&Write to Device");

		static ConfigFile Held(SwitchProcess device)
		{
			var held = new ConfigFile();
			held.ReadConfigFile(Path.Combine(device.Folder, "config.dat"));
			return held;
		}

		[Fact]
		public void AWrittenChangeIsWhatTheSwitchThenHoldsAlsoOnANewAddress()
		{
			Editor ed = Write((e, tabs) =>
			{
				tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(p => p.Text == "Agent");
				EditorHost.Pump(50);
				EditorHost.Find<TextBox>(tabs.SelectedTab, "tb_Location").Text = "Rack 9";
				tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(p => p.Text == "IP Setup");
				EditorHost.Pump(50);
				EditorHost.Find<IPAddressControl>(tabs.SelectedTab, "ipAddressControl_IP_Addr").Text = "127.0.9.14";
			});
			// Retry marks a write that asks for a reopen; on failure the messages shown explain
			// why.
			Assert.True(ed.DialogResult == DialogResult.Retry, string.Join("\n", EditorHost.Messages));
			Assert.True(ed.bReopenWithTempFile);
			ConfigFile held = Held(sw.Device);
			Assert.Equal("Rack 9", Converter.CharArr2String(held.Cfg_All.SwIdent.Location));
			Assert.Equal("127.0.9.14", Converter.IPAddress2String(held.Cfg_All.IPCfg.IP_Addr));
			// The editor is to be reopened on the new address, with the file read back from there.
			Assert.True(ed.IPAddrHasChanged);
			Assert.Equal(IPAddress.Parse("127.0.9.14"), ed.NewIPAddress);
			Assert.Contains("IP address changed", EditorHost.Messages.First());
			held.ReadConfigFile(Path.Combine(settings.dbPath, "127_0_9_14.dat"));
			Assert.Equal("Rack 9", Converter.CharArr2String(held.Cfg_All.SwIdent.Location));
		}

		[Fact]
		public void TheLoginRefusesToWriteAWeakPasswordWhenThePolicyChecksStrength()
		{
			byte[] before = File.ReadAllBytes(Path.Combine(sw.Device.Folder, "config.dat"));
			// Nothing is edited; only the strength checker is turned on, so the refusal comes from
			// the password already stored, and config.dat must stay byte for byte.
			Editor ed = Write((e, tabs) => { }, c => c.Cfg_Ext.password_strength_checker = 1);
			Assert.NotEqual(DialogResult.Retry, ed.DialogResult);
			Assert.Contains(EditorHost.Messages, m => m.Contains(ResourcesMessageBox.mbtErrorConfigAdminPasswordInsecure));
			Assert.Equal(before, File.ReadAllBytes(Path.Combine(sw.Device.Folder, "config.dat")));
		}

		[Fact]
		public void AfterAWriteToTheFixedServiceAddressTheReopenedEditorWritesNoMore()
		{
			// This switch runs on the fixed service address and is disposed when the test ends.
			using (var device = new SwitchProcess(Resources.FixedIPAddress, "Service", "00:80:63:09:00:11", "-life", "0"))
			{
				bool writable = true;
				// The change goes to the tab selected on opening; the reopen records whether its
				// write menu is enabled.
				Editor ed = Write((e, tabs) => EditorHost.Find<TextBox>(tabs.SelectedTab, "tb_Location").Text = "Werk", device: device,
					reopened: e => writable = WriteMenu(e).Enabled);
				Assert.True(ed.DialogResult == DialogResult.Retry, string.Join("\n", EditorHost.Messages));
				Assert.True(ed.DisableWriteMenuAfterWriteToFixIp);
				Assert.False(ed.IPAddrHasChanged);
				Assert.False(writable);
				Assert.Equal("Werk", Converter.CharArr2String(Held(device).Cfg_All.SwIdent.Location));
			}
		}
	}
}
