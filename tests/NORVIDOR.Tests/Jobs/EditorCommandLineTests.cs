using System.IO;
using System.Windows.Forms;
using RalreTra.Controller.Resources;
using Xunit;

namespace NORVIDOR.Tests.Jobs
{
	/// <summary>The editor started alone (-ip) against a stand-in switch: the OpenEditor dialog, the options, the reopen loop.</summary>
	public class EditorCommandLineTests
	{
		const string Ip = "127.0.9.7", Agent = "tabs.SelectedTab.";

		/// <summary>Past the licence warning and the evaluation dialog.</summary>
		static ProgramDomain Start(ProgramDomain program)
		{
			program.WaitFor("Warning");
			program.P.Answer("Warning", DialogResult.OK);
			program.WaitFor("Evaluation");
			program.P.Answer("Evaluation", DialogResult.Cancel);
			return program;
		}

		/// <summary>The login is filled in with -name and -password.</summary>
		static void Login(ProgramDomain program, string dialog)
		{
			program.WaitFor(dialog);
			Assert.Equal("admin/admin", program.P.Get(dialog, "Username") + "/" + program.P.Get(dialog, "Password"));
			program.P.Click(dialog, "AcceptButton");
		}

		[Fact]
		public void TheEditorOpensFromTheCommandLineAndReopensOnWhatItWrote()
		{
			// -autoclose takes whole seconds only.
			using (var program = new ProgramDomain("-ip", Ip, "-autoclose", "x"))
			{
				Assert.Contains(ResourcesMessageBox.mbtErrorParameterAutoclose, program.WaitFor("MessageBoxForm"));
				program.P.Answer("MessageBoxForm", DialogResult.OK);
				program.Until(() => !program.Running, 10, "Not ended");
			}
			using (var sw = new SwitchProcess(Ip, "Halle 7", "00:80:63:09:00:07", "-life", "0"))
			{
				// -switch reads from the switch at once; -noauth without a login, so this switch refuses it.
				using (var program = Start(new ProgramDomain("-ip", Ip, "-switch", "-noauth")))
				{
					var p = program.P;
					program.WaitFor("Logdialog", 30);
					program.Until(() => p.Get("Logdialog", "btn_Close.Enabled") == "True", 30, "The read did not end");
					string log = p.Get("Logdialog", "richTextBox_logMessages.Text");
					p.Click("Logdialog", "btn_Close");
					program.Until(() => !program.Running, 10, "Not ended: " + log);
					Assert.DoesNotContain("logged in", File.ReadAllText(Path.Combine(sw.Folder, "local.log")));
				}

				// -name/-password: the dialog offers no database file; from the switch, written, reopened on what the switch holds.
				string stored;
				using (var program = Start(new ProgramDomain("-ip", Ip, "-name", "admin", "-password", "admin", "-autoclose", "3")))
				{
					var p = program.P;
					program.WaitFor("OpenEditor");
					Assert.Equal("False", p.Get("OpenEditor", "DatabaseButtonEnabled"));
					p.Answer("OpenEditor", DialogResult.Yes);
					Login(program, "UserLogin");
					program.WaitFor("Editor", 30);
					Assert.Equal("Halle 7", p.Get("Editor", Agent + "tb_Name.Text"));
					p.Set("Editor", Agent + "tb_Location.Text", "Rack 7");
					string first = p.Call("Editor", "GetHashCode", true);
					p.Call("Editor", "WriteToSwitch", false);
					Login(program, "UserLogin2Fields");
					program.Until(() => p.Find("Editor") != null && p.Call("Editor", "GetHashCode", true) != first, 30, "Not reopened");
					Assert.Equal("Rack 7", p.Get("Editor", Agent + "tb_Location.Text"));
					stored = Path.Combine(program.Dir, "DatabasePath", "127_0_9_7.dat");
					Assert.True(File.Exists(stored));
					// The reopened editor counts as changed, so closing asks to save.
					p.Call("Editor", "CloseWith", false, DialogResult.OK);
					Assert.Contains("Save changes", program.WaitFor("MessageBoxForm"));
					p.Answer("MessageBoxForm", DialogResult.No);
					program.Until(() => !program.Running, 10, "Not ended");
				}

				// -database opens the stored file without asking.
				using (var program = new ProgramDomain("-ip", Ip, "-database"))
				{
					Directory.CreateDirectory(Path.Combine(program.Dir, "DatabasePath"));
					File.Copy(stored, Path.Combine(program.Dir, "DatabasePath", "127_0_9_7.dat"));
					var p = Start(program).P;
					program.WaitFor("Editor", 30);
					Assert.Equal("Rack 7", p.Get("Editor", Agent + "tb_Location.Text"));
					p.Call("Editor", "CloseWith", false, DialogResult.OK);
				}
			}
		}
	}
}
