using System;
using System.Diagnostics;
using System.IO;

namespace NORVIDOR.Tests
{
	/// <summary>Where the built programs lie, and how the tests start them (as the README does).</summary>
	static class TestPaths
	{
		public static readonly string Root = FindRoot();

		static string FindRoot()
		{
			var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			while (dir != null && !File.Exists(Path.Combine(dir.FullName, "NORVIDOR.sln")))
				dir = dir.Parent;
			return dir.FullName;
		}

		public static string Exe(string folder, string name)
		{
			return Path.Combine(Root, folder, "bin", "Debug", "net48", name);
		}

		public static string NewTempDir()
		{
			string dir = Path.Combine(Path.GetTempPath(), "norvidor-tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		/// <summary>Copies a file by reading and writing it: Mono's File.Copy (sendfile) was seen to lose a block of the exe and then spin for ever.</summary>
		public static void Copy(string from, string to)
		{
			File.WriteAllBytes(to, File.ReadAllBytes(from));
		}

		/// <summary>
		/// Reads a file that the program in the test process is writing, as another program does, letting its appends
		/// go on: File.ReadAllText shares reading only, and Mono, which checks sharing within the process, then refused
		/// the program's append (its auto-configuration run ended on it).
		/// </summary>
		public static string ReadShared(string path)
		{
			using (var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
				return reader.ReadToEnd();
		}

		/// <summary>Runs a .NET program under mono and returns what it printed.</summary>
		public static string RunMono(string exe, params string[] args)
		{
			var psi = new ProcessStartInfo("mono")
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
			};
			psi.Arguments = "\"" + exe + "\" " + string.Join(" ", Array.ConvertAll(args, a => "\"" + a + "\""));
			using (var p = Process.Start(psi))
			{
				string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
				p.WaitForExit();
				return output;
			}
		}
	}
}
