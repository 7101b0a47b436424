using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NLog;
using NLog.Config;
using NLog.Targets;
using NORVIDOR.gui.common;
using NORVIDOR.gui.Editor;
using NORVIDOR.gui.Editor.subs;
using RalreTra.Controller.IO;
using RalreTra.Controller.Utils;
using Xunit;
using Nia = NORVIDOR.common.NorvoNia;

namespace NORVIDOR.Tests.Jobs
{
	/// <summary>One stand-in switch for the tab tests; its configuration file is what the editors open.</summary>
	public sealed class EditorSwitch : IDisposable
	{
		internal readonly SwitchProcess Device = new SwitchProcess("127.0.9.2", "Halle 9", "00:80:63:09:00:02", "-life", "0");
		public void Dispose() => Device.Dispose();
	}

	/// <summary>
	/// The device editor on a configuration file read from a switch: each tab shows the file's values, takes
	/// changes by its own rules, and Save writes them back to the file and the database.
	/// </summary>
	public class EditorTabTests : IClassFixture<EditorSwitch>
	{
		readonly EditorSwitch sw;
		Nia settings;
		ConfigFile config;
		readonly string file;

		public EditorTabTests(EditorSwitch sw)
		{
			this.sw = sw;
			settings = EditorHost.Settings(TestPaths.NewTempDir());
			file = Path.Combine(settings.tempPath, "127_0_9_2-1.tmp");
			config = EditorHost.Config(sw.Device, file);
		}

		Editor Open(Editor.EditorTypeValues type = Editor.EditorTypeValues.Device)
		{
			var ed = new Editor(sw.Device.Address, "127.0.9.2", ref config, type, ref settings, null);
			var host = new Form { Size = new System.Drawing.Size(1200, 800) };
			host.Controls.Add(ed);
			host.Show();
			ed.Show();
			EditorHost.Pump(200);
			return ed;
		}

		static TabPage Show(Editor ed, string title)
		{
			TabControl tabs = EditorHost.All(ed).OfType<TabControl>().First();
			tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(p => p.Text == title);
			EditorHost.Pump(50);
			return tabs.SelectedTab;
		}

		static void Menu(Editor ed, string text)
		{
			ed.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).First(i => i.Text == text).PerformClick();
			EditorHost.Pump(100);
		}

		[Fact]
		public void EveryTabShowsTheFilesValues()
		{
			var log = new MemoryTarget { Layout = "${message}" };
			var logging = new LoggingConfiguration();
			logging.AddRuleForAllLevels(log);
			LoggingConfiguration before = LogManager.Configuration;
			LogManager.Configuration = logging;
			string[] titles = null;
			try
			{
				EditorHost.Run(EditorHost.Default, () =>
				{
					Editor ed = Open();
					TabControl tabs = EditorHost.All(ed).OfType<TabControl>().First();
					titles = tabs.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
					foreach (string title in titles)
						Show(ed, title);
					Assert.Equal("Halle 9", EditorHost.Find<TextBox>(Show(ed, "Agent"), "tb_Name").Text);
					Assert.Equal("127.0.9.2", EditorHost.Find<IPAddressControl>(Show(ed, "IP Setup"), "ipAddressControl_IP_Addr").Text);
					Assert.Equal("admin", EditorHost.Find<TextBox>(Show(ed, "Accounts"), "tb_Admin_Username").Text);
					Assert.False(ed.EditorValuesChanged);
				});
			}
			finally
			{
				// The test process's logging as before, for the tests after this one.
				LogManager.Configuration = before;
			}
			Assert.Empty(log.Logs);
			Assert.Empty(EditorHost.Messages);
			// A tab for each of the switch's 8 ports, and the tabs its capabilities allow.
			Assert.Equal(8, titles.Count(t => t.StartsWith("Ports ")));
			Assert.Contains("TACACS State", titles);
			Assert.Contains("SFP Alarms", titles);
		}

		[Fact]
		public void ASavedChangeIsInTheFileAndTheDatabase()
		{
			EditorHost.Run(EditorHost.Default, () =>
			{
				Editor ed = Open();
				EditorHost.Find<TextBox>(Show(ed, "Agent"), "tb_Location").Text = "Rack 4";
				Assert.True(ed.EditorValuesChanged);
				Menu(ed, "&Save");
				Assert.False(ed.EditorValuesChanged);
			});
			var saved = new ConfigFile { Filename = file };
			saved.ReadConfigFile();
			Assert.Equal("Rack 4", Converter.CharArr2String(saved.Cfg_All.SwIdent.Location));
			Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(settings.dbPath, "127_0_9_2.dat")));
		}

		[Fact]
		public void AMasterFileSavesItsValuesAndTheTickedGroupsInItsXml()
		{
			string master = Path.Combine(settings.tempPath, "Halle.dat");
			config = EditorHost.Config(sw.Device, master);
			EditorHost.Run(EditorHost.Default, () =>
			{
				Editor ed = Open(Editor.EditorTypeValues.Master);
				TabPage agent = Show(ed, "Agent");
				EditorHost.Find<TextBox>(agent, "tb_Location").Text = "Rack 1";
				EditorHost.Find<MasterCheckBox>(agent, "master_agent_Location").Checked = true;
				Assert.Contains("1", EditorHost.All(ed).OfType<StatusStrip>().First().Items[0].Text);
				Menu(ed, "&Save");
			});
			var saved = new ConfigFile { Filename = master };
			saved.ReadConfigFile();
			Assert.Equal("Rack 1", Converter.CharArr2String(saved.Cfg_All.SwIdent.Location));
			var xml = new System.Data.DataSet();
			xml.ReadXml(Path.Combine(settings.tempPath, "Halle.xml"));
			Assert.Equal("True", xml.Tables["agent"].Rows[0]["master_agent_Location"]);
			Assert.Equal("False", xml.Tables["agent"].Rows[0]["master_agent_Contact"]);
			// A master is no device: it has no state pages, tools or write.
			Assert.False(File.Exists(Path.Combine(settings.dbPath, "127_0_9_2.dat")));
		}

		static void ClickCell(Editor ed, string tab, string grid, int row, int column)
		{
			var g = EditorHost.Find<FWFGrid>(Show(ed, tab), grid);
			System.Drawing.Rectangle cell = g.PositionToRectangle(new SourceGrid.Position(row, column));
			typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.Invoke(g, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0) });
		}

		[Fact]
		public void GridCellsTakeLinkAggregationMembersFromThePortsNoOtherGroupHoldsAndADhcpServerAddress()
		{
			config.Cfg_Ext.LINK_AGGR_au8LagMemberPorts[1].LINK_AGGR_au8LagMemberPorts[0] = 1;
			var relay = config.Cfg_Ext.dhcp_relay_port_cfg[1];
			relay.role = 1;
			config.Cfg_Ext.dhcp_relay_port_cfg[1] = relay;
			string offered = null;
			EditorHost.Run(form =>
			{
				if (form is IPAddressForm address)
					address.IPAddress = System.Net.IPAddress.Parse("127.0.9.20");
				else if (form is Link_Agg_Port_Selection)
				{
					ListBox free = EditorHost.All(form).OfType<ListBox>().First();
					offered = string.Join(",", free.Items.Cast<string>().Select(p => p.Split(' ')[0]));
					free.SelectedIndex = 1;
					EditorHost.All(form).OfType<Button>().First(b => b.Text == ">>").PerformClick();
				}
				else
					return EditorHost.Default(form);
				form.BeginInvoke(new Action(((Button)form.AcceptButton).PerformClick));
				return true;
			}, () =>
			{
				Editor ed = Open();
				ClickCell(ed, "Editor link aggregation", "gridLinkAggregation", 1, (int)TabPage_Link_Aggregation.ColumnOrder.Member_Ports);
				ClickCell(ed, "DHCP Relay Agent", "gridDhcpRelayPortTable", 1, (int)TabPage_DHCPRelayAgent.ColumnOrder.ServerIp1);
				Menu(ed, "&Save");
			});
			// Port 1 belongs to group 2, so group 1 is offered the others and takes the second of them.
			Assert.StartsWith("2,3,4", offered);
			var saved = new ConfigFile { Filename = file };
			saved.ReadConfigFile();
			Assert.Equal(new byte[] { 3, 0, 0, 0 }, saved.Cfg_Ext.LINK_AGGR_au8LagMemberPorts[0].LINK_AGGR_au8LagMemberPorts.Take(4));
			Assert.Equal(1, saved.Cfg_Ext.LINK_AGGR_au8LagMemberPorts[1].LINK_AGGR_au8LagMemberPorts[0]);
			// The tab keeps the server address in memory order, as it shows it: new IPAddress(value).
			Assert.Equal("127.0.9.20", new System.Net.IPAddress(saved.Cfg_Ext.dhcp_relay_port_cfg[1].server_ip_1).ToString());
		}

		[Fact]
		public void ARelayPortAfterAPortWithoutTheRelayCapabilitySavesItsOwnRoleAndServer()
		{
			config.Cfg_Cap.Port_Global_Cap[1] &= ~0x80000000u;
			var relay = config.Cfg_Ext.dhcp_relay_port_cfg[2];
			relay.role = 1;
			relay.server_ip_1 = BitConverter.ToUInt32(System.Net.IPAddress.Parse("127.0.9.21").GetAddressBytes(), 0);
			config.Cfg_Ext.dhcp_relay_port_cfg[2] = relay;
			ConfigFile saved = SaveAfter(ed => Show(ed, "DHCP Relay Agent"));
			Assert.Equal(1, saved.Cfg_Ext.dhcp_relay_port_cfg[2].role);
			Assert.Equal("127.0.9.21", new System.Net.IPAddress(saved.Cfg_Ext.dhcp_relay_port_cfg[2].server_ip_1).ToString());
		}

		[Fact]
		public void ADhcpServerAddressIsDeletedInItsCell()
		{
			var relay = config.Cfg_Ext.dhcp_relay_port_cfg[1];
			relay.role = 1;
			relay.server_ip_1 = BitConverter.ToUInt32(System.Net.IPAddress.Parse("127.0.9.21").GetAddressBytes(), 0);
			config.Cfg_Ext.dhcp_relay_port_cfg[1] = relay;
			ConfigFile saved = SaveAfter(ed => ClickCell(ed, "DHCP Relay Agent", "gridDhcpRelayPortTable", 1, (int)TabPage_DHCPRelayAgent.ColumnOrder.ServerIp1), form =>
			{
				if (!(form is IPAddressForm))
					return EditorHost.Default(form);
				// Delete where the dialog offers it, else Cancel, as a user can do no more.
				Button delete = EditorHost.All(form).OfType<Button>().First(b => b.Text == "Delete");
				form.BeginInvoke(new Action((delete.Visible ? delete : (Button)form.CancelButton).PerformClick));
				return true;
			});
			Assert.Equal(0u, saved.Cfg_Ext.dhcp_relay_port_cfg[1].server_ip_1);
		}

		[Fact]
		public void AnEthertypeCellRejectsTextThatIsNoEthertype()
		{
			// Port 1 as a Zeroloss user port (port bit 8, role 2) has an editable Ethertype cell.
			config.Cfg_Cap.Port_Global_Cap[1] |= 8;
			var port = config.Cfg_Ext.zpacket_loss_port_cfg[1];
			port.role = 2;
			port.ethertype = 0x88B8;
			config.Cfg_Ext.zpacket_loss_port_cfg[1] = port;
			object kept = null;
			EditorHost.Run(EditorHost.Default, () =>
			{
				var grid = EditorHost.Find<FWFGrid>(Show(Open(), "Zeroloss"), "gridZerolossPortSetup");
				var cell = new SourceGrid.CellContext(grid, new SourceGrid.Position(1, (int)TabPage_Zeroloss.ColumnOrder.Ethertype));
				// The text as the grid's edit puts it into the cell: that runs while the tab's own check shows its
				// error box, in a posted call whose exception Mono drops (.NET reports it as unhandled).
				foreach (string text in new[] { "XYZ", "10000" })
					cell.Value = text;
				kept = cell.Cell.Tag;
			});
			Assert.Equal((ushort)0x88B8, kept);
		}

		[Fact]
		public void AWeakPasswordWhoseStrengthDialogIsCancelledIsNotSaved()
		{
			config.Cfg_Cap.Global_Cap_7 |= 8192;
			config.Cfg_Ext.password_strength_checker = 1;
			config.Cfg_All.UserIdent.Username = Converter.String2Byte("user", config.Cfg_All.UserIdent.Username.Length);
			config.Cfg_All.UserIdent.Password = Converter.String2Byte("Us3r#Pass", config.Cfg_All.UserIdent.Password.Length);
			config.WriteConfigFile();
			byte[] before = File.ReadAllBytes(file);
			EditorHost.Run(form =>
			{
				if (!(form is PasswordConfirm))
					return EditorHost.Default(form);
				form.BeginInvoke(new Action(EditorHost.Find<Button>(form, "BtnCancel").PerformClick));
				return true;
			}, () =>
			{
				Editor ed = Open();
				TabPage page = Show(ed, "Accounts");
				TextBox box = EditorHost.Find<TextBox>(page, "tb_Admin_Password");
				ed.ActiveControl = box;
				box.Text = EditorHost.Find<TextBox>(page, "tb_Confirm_Admin_Password").Text = "a";
				Menu(ed, "&Save");
			});
			Assert.Equal(before, File.ReadAllBytes(file));
		}

		[Theory]
		[InlineData("Accounts", "tb_Admin_Username", "")]
		[InlineData("Global", "tb_ATU_Ageing", "99")]
		public void ABadEntryIsRefusedAndNothingIsSaved(string tab, string field, string entry)
		{
			byte[] before = File.ReadAllBytes(file);
			EditorHost.Run(EditorHost.Default, () =>
			{
				Editor ed = Open();
				TabPage page = Show(ed, tab);
				TextBox box = EditorHost.Find<TextBox>(page, field);
				ed.ActiveControl = box;
				box.Text = entry;
				Menu(ed, "&Save");
				Assert.False(((MyTabPage)page).bEditorValuesValid);
				Assert.True(ed.EditorValuesChanged);
			});
			Assert.Single(EditorHost.Messages);
			Assert.Equal(before, File.ReadAllBytes(file));
			Assert.False(File.Exists(Path.Combine(settings.dbPath, "127_0_9_2.dat")));
		}

		/// <summary>Edits, saves, and reads the saved file back; the save must have stored the file in the database. Dialogs get <paramref name="answer"/>, by default EditorHost.Default.</summary>
		ConfigFile SaveAfter(Action<Editor> edit, Func<Form, bool> answer = null)
		{
			EditorHost.Run(answer ?? EditorHost.Default, () =>
			{
				Editor ed = Open();
				edit(ed);
				Menu(ed, "&Save");
			});
			Assert.True(File.Exists(Path.Combine(settings.dbPath, "127_0_9_2.dat")), string.Join(" / ", EditorHost.Messages));
			var saved = new ConfigFile { Filename = file };
			saved.ReadConfigFile();
			return saved;
		}

		[Fact]
		public void StoredValuesThatNoListOffersAreKeptBySave()
		{
			// With RADIUS (bit 4096): startup VLAN 3 needs bit 16384 of Global_Cap_13, SNMP version 9 bit 512 of
			// Global_Cap_10, and the authorization modes are 1 and 2 only.
			config.Cfg_Cap.Global_Cap |= 4096;
			config.Cfg_Ext.radius_startup_vlan = 3;
			config.Cfg_Ext.snmp_protocol_version = 9;
			config.Cfg_Ext_2.tacplus_author_mode = 0;
			config.Cfg_Ext_2.tacplus_author_timeout = 5;
			ConfigFile saved = SaveAfter(ed =>
			{
				Show(ed, "RADIUS Global Auth");
				Show(ed, "SNMP Access");
				Show(ed, "TACACS Authorization");
			});
			Assert.Equal(3, saved.Cfg_Ext.radius_startup_vlan);
			Assert.Equal(9, saved.Cfg_Ext.snmp_protocol_version);
			Assert.Equal(0, saved.Cfg_Ext_2.tacplus_author_mode);
		}

		[Fact]
		public void AStoredPoePowerSourceTheListLacksIsKeptBySave()
		{
			// Source 3 is offered only with the PoE_AT bit (16 of Global_Cap_2), which the switch lacks; the power
			// source list needs bit 2 of Global_Cap_9, the save a high temperature limit in its range (30...100).
			config.Cfg_Cap.Global_Cap_9 |= 2;
			config.Cfg_Ext.poe_power_source = 3;
			config.Cfg_Ext.temperature_high_limit = 70;
			ConfigFile saved = SaveAfter(ed => Show(ed, "Global Alarms"));
			Assert.Equal(3, saved.Cfg_Ext.poe_power_source);
		}

		[Fact]
		public void AnEmptyInstanceIdOffsetIsSavedAsZero()
		{
			config.Cfg_Ext.MSTP_id_name = "Halle";
			config.Cfg_Ext.mstp_instance_id_offset = 100;
			ConfigFile saved = SaveAfter(ed => EditorHost.Find<NumberBox>(Show(ed, "Multiple Spanning Tree"), "nb_mstp_instance_id_offset").Text = string.Empty);
			Assert.Equal(0, saved.Cfg_Ext.mstp_instance_id_offset);
		}

		[Fact]
		public void TheFlexibleSnmpV3PasswordIsSaved()
		{
			config.Cfg_Cap.Global_Cap_7 |= 0x8000;
			ConfigFile saved = SaveAfter(ed => EditorHost.Find<TextBox>(Show(ed, "SNMP Access"), "tb_snmp_v3_flex_auth_password").Text = "Flexibel123");
			Assert.Equal("Flexibel123", saved.Cfg_Ext.SnmpV3FlexPassword);
		}

		[Fact]
		public void TheMrpCouplingPortIsSavedAsThePortPicked()
		{
			// MRP to STP coupling, on a device whose port 1 may not be used: the list is Disabled, 2, 3, ...
			config.Cfg_Cap.Global_Cap_10 |= 0x2000;
			config.Cfg_Cap.Port_Global_Cap[1] &= ~0x80000000u;
			ConfigFile saved = SaveAfter(ed =>
			{
				var ports = EditorHost.Find<ComboBox>(Show(ed, "MRP"), "comboBox_Port_Selection");
				ports.SelectedIndex = ports.FindString("3 (");
			});
			Assert.Equal(3, saved.Cfg_Ext.mrp_to_stp_coupling_port);
		}

		[Fact]
		public void PerPortIsolationIsKeptBySaveWhereItIsTheOnlyMode()
		{
			// Without the legacy isolation bit, mode 2 is the list's only entry.
			config.Cfg_Cap.Global_Cap_11 |= 128;
			config.Cfg_Ext.VLAN_GLOBAL_Port_Isolation = 2;
			config.Cfg_Ext.vlan_port_isolation[3] = 1;
			ConfigFile saved = SaveAfter(ed => Show(ed, "VLAN Setup"));
			Assert.Equal(1, saved.Cfg_Ext.vlan_port_isolation[3]);
		}
	}
}
