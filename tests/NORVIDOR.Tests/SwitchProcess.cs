using System;
using System.Diagnostics;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace NORVIDOR.Tests
{
	/// <summary>
	/// The stand-in switch (stubs/Switch) started under mono on a loopback address, with a new
	/// folder for its files, as the README starts it; Dispose stops it. Options as the program
	/// takes them, e.g. "-user", "admin", "-life", "0".
	/// </summary>
	sealed class SwitchProcess : IDisposable
	{
		readonly Process process;
		readonly StringBuilder errors = new StringBuilder();

		public SwitchProcess(string ip, string name, string mac, params string[] options)
		{
			Address = IPAddress.Parse(ip);
			Folder = TestPaths.NewTempDir();
			var psi = new ProcessStartInfo("mono")
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
			};
			psi.Arguments = "\"" + TestPaths.Exe("stubs/Switch", "Switch.exe") + "\" " + ip + " \"" + name + "\" " + mac + " \"" + Folder + "\" " + string.Join(" ", options);
			process = Process.Start(psi);
			process.ErrorDataReceived += (s, e) => { lock (errors) errors.AppendLine(e.Data); };
			process.BeginErrorReadLine();
			var ready = Task.Run(() => process.StandardOutput.ReadLine());
			if (!ready.Wait(TimeSpan.FromSeconds(30)) || ready.Result != "ready")
			{
				Dispose();
				lock (errors) throw new InvalidOperationException("The stand-in switch did not start: " + errors);
			}
		}

		public IPAddress Address { get; }

		/// <summary>Where the switch keeps config.dat, local.log and the customer files.</summary>
		public string Folder { get; }

		public void Dispose()
		{
			if (!process.HasExited) process.Kill();
			process.WaitForExit(10000);
			process.Dispose();
		}
	}
}
