/*
 * Runs the settings tool as a separate mono process with DoConfig or SetValue arguments, then
 * checks the XML file it leaves behind. Each test works in a new folder from TestPaths.NewTempDir,
 * so no test sees another's file. Keys and Value reload the file on every call, so they always
 * read what the tool wrote last.
 */
using System.IO;
using System.Xml;
using Xunit;

namespace NORVIDOR.Tests.NorvoNia
{
	/// <summary>The settings tool (NorvoNia), started as the README starts it.</summary>
	public class SettingsToolTests
	{
		static readonly string Exe = TestPaths.Exe("NorvoNia", "NorvoNia.exe");

		/// <summary>
		/// Counts settings as the add elements directly under the appSettings root; a file with
		/// another root gives an empty list.
		/// </summary>
		static XmlNodeList Keys(string file)
		{
			var doc = new XmlDocument();
			doc.Load(file);
			return doc.SelectNodes("/appSettings/add");
		}

		/// <summary>
		/// A missing key makes SelectSingleNode return null, so reading its value throws and the
		/// test fails here rather than at a comparison.
		/// </summary>
		static string Value(string file, string key)
		{
			var doc = new XmlDocument();
			doc.Load(file);
			return doc.SelectSingleNode("/appSettings/add[@key='" + key + "']").Attributes["value"].Value;
		}

		[Fact]
		public void DoConfigWritesTheDefaultSettingsFile()
		{
			string dir = TestPaths.NewTempDir();
			// The sub folder does not exist yet, so the later reads also depend on DoConfig
			// creating it.
			string file = Path.Combine(dir, "sub", "settings.config");
			string output = TestPaths.RunMono(Exe, "DoConfig", file, "3", "70");
			Assert.Contains("Success!", output);
			Assert.Equal(62, Keys(file).Count);
			Assert.Equal("3.70", Value(file, "InstalledVersion"));

			string csFile = Path.Combine(dir, "cs.config");
			// The trailing True gives five more keys than the plain run: 67 against 62. Both runs
			// join the version arguments 3 and 70 as 3.70.
			TestPaths.RunMono(Exe, "DoConfig", csFile, "3", "70", "True");
			Assert.Equal(67, Keys(csFile).Count);
			Assert.Equal("http://localhost:8080/UsersService/", Value(csFile, "usersServiceLocation"));
		}

		[Fact]
		public void DoConfigUpdatesAnOldFile()
		{
			string file = Path.Combine(TestPaths.NewTempDir(), "settings.config");
			// The old file has a key name the tool renames and a MaxHistoryEntries of 5, which
			// must come back as 10.
			File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"ISO-8859-1\" standalone=\"yes\"?><appSettings>"
				+ "<add key=\"IpAutoDiscoverIPRange1\" value=\"10.0.0.1\" /><add key=\"MaxHistoryEntries\" value=\"5\" /></appSettings>");
			TestPaths.RunMono(Exe, "DoConfig", file, "3", "71");
			Assert.Equal("0.0.0.0", Value(file, "IpAutoDiscoverIPRangeStart1"));
			Assert.Equal("10", Value(file, "MaxHistoryEntries"));
			Assert.Equal("3.71", Value(file, "InstalledVersion"));
			// The old key must be gone, not merely joined by the new one.
			Assert.Null(new XmlDocument { InnerXml = File.ReadAllText(file) }.SelectSingleNode("/appSettings/add[@key='IpAutoDiscoverIPRange1']"));
		}

		[Fact]
		public void SetValueChangesOneKey()
		{
			string file = Path.Combine(TestPaths.NewTempDir(), "settings.config");
			TestPaths.RunMono(Exe, "DoConfig", file, "3", "70");
			TestPaths.RunMono(Exe, "SetValue", file, "DatabasePath", "/tmp/db");
			Assert.Equal("/tmp/db", Value(file, "DatabasePath"));
			// SetValue edits in place, so the count stays at 62.
			Assert.Equal(62, Keys(file).Count);
		}

		[Fact]
		public void MissingVersionArgumentsTakeTheErrorPath()
		{
			string file = Path.Combine(TestPaths.NewTempDir(), "settings.config");
			// Without the version numbers the tool must print ERROR! and write no file at all.
			string output = TestPaths.RunMono(Exe, "DoConfig", file);
			Assert.Contains("ERROR!", output);
			Assert.False(File.Exists(file));
		}
	}
}
