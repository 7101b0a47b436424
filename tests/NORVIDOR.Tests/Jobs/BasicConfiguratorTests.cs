/*
 * Starts the program with -basic and a MAC against two switches of a SwitchSet, and drives its
 * main form through the remote handle P. It waits for the right device to be read, checks an
 * invalid address, writes changed settings and sees them read back, then saves and reloads
 * defaults as XML. Every wait uses Until with a timeout in seconds and a failure text.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace NORVIDOR.Tests.Jobs
{
	/// <summary>The basic configurator started alone (-basic MAC) against two stand-in switches; it reads and writes by broadcast.</summary>
	public class BasicConfiguratorTests
	{
		const string Form = "NexConMainForm";

		[Fact]
		public void BasicConfiguratorReadsTheDeviceOfTheMacAndWritesItsChangedSettings()
		{
			// Each switch is given as address|name|MAC. With two of them, only the MAC on the
			// command line picks "Basic 6".
			using (new SwitchSet("127.0.8.5|Basic 5|00:80:63:08:00:05", "127.0.8.6|Basic 6|00:80:63:08:00:06"))
			using (var program = new ProgramDomain("-basic", "00:80:63:08:00:06"))
			{
				var p = program.P;
				program.WaitFor(Form);
				program.Until(() => p.Get(Form, "teUserSWName.Text") == "Basic 6", 30, "Not read");
				Assert.Equal("00:80:63:08:00:06", p.Get(Form, "teMacAdr.Text"));
				Assert.Equal("127.0.8.6/255.0.0.0", p.Get(Form, "teIPAdr.Text") + "/" + p.Get(Form, "teMaske.Text"));
				Assert.Equal("0", p.Get(Form, "cboTrunkPort.SelectedIndex"));

				// A bad address takes the form's own check.
				p.Set(Form, "teIPAdr.Text", "127.0.8.300");
				// Validate runs the field's own check, which opens the message box.
				p.Validate(Form, "teIPAdr");
				Assert.Contains("not a valid IPv4 Address", program.WaitFor("MessageBoxForm"));
				p.Answer("MessageBoxForm", DialogResult.OK);
				// Waiting for the box to close keeps the next Set off a form that the box still
				// blocks.
				program.Until(() => p.Find("MessageBoxForm") == null, 5, "The box stayed");

				p.Set(Form, "teIPAdr.Text", "127.0.8.6");
				p.Set(Form, "teUserSWName.Text", "Halle Nord");
				p.Set(Form, "teStandort.Text", "Rack 2");
				p.Set(Form, "teContact.Text", "Netzteam");
				// The changed values span the trunk port, the management VLAN and an IPv6 address
				// with the mode at index 2.
				p.Set(Form, "cboTrunkPort.SelectedIndex", 2);
				p.Set(Form, "nbMgmtVLANID.Text", "7");
				p.Set(Form, "cb_ipv6_address_mode.SelectedIndex", 2);
				p.Set(Form, "teIPv6Addr.Text", "::ffff:127.0.8.61");
				p.Click(Form, "btn_Write");
				Assert.Contains("Write succesful", program.WaitFor("MessageBoxForm"));
				p.Answer("MessageBoxForm", DialogResult.OK);
				// The form shows what the switch answers.
				program.Until(() => p.Get(Form, "teStandort.Text") == "Rack 2", 30, "Not refilled");
				// Each changed value has to come back in the new read: name, contact, trunk index,
				// VLAN and IPv6 address.
				Assert.Equal("Halle Nord/Netzteam/2/7/::ffff:127.0.8.61", string.Join("/", p.Get(Form, "teUserSWName.Text"), p.Get(Form, "teContact.Text"),
					p.Get(Form, "cboTrunkPort.SelectedIndex"), p.Get(Form, "nbMgmtVLANID.Text"), p.Get(Form, "teIPv6Addr.Text")));

				// The defaults go to an XML file and come back from it.
				string file = Path.Combine(program.Dir, "defaults.xml");
				p.Set(Form, "teUserSWNameDefault.Text", "Vorgabe");
				p.Click(Form, "btn_SaveDefaults");
				program.WaitFor("DialogForm");
				// The file dialog gets the path directly; the file appearing shows that the save
				// ran.
				p.ChooseFile(file);
				program.Until(() => File.Exists(file), 5, "Not saved");
				// The default is overwritten first, so only a load can bring "Vorgabe" back.
				p.Set(Form, "teUserSWNameDefault.Text", "anders");
				p.Click(Form, "btn_LoadDefaults");
				program.WaitFor("DialogForm");
				p.ChooseFile(file);
				program.Until(() => p.Get(Form, "teUserSWNameDefault.Text") == "Vorgabe", 5, "Not loaded");
				// Exit closes the form before both using blocks are disposed.
				p.Click(Form, "btn_Exit");
			}
		}
	}
}
