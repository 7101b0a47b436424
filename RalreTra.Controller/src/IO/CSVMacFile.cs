using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RalreTra.Controller.IO
{
    /// <summary>
    /// Device list as CSV: each line a MAC address followed by its values (name, location, ...).
    /// </summary>
    public static class CSVMacFile
    {
        /// <summary>
        /// The values after the MAC address on the first line that starts with it (case does not
        /// matter); empty when no line does.
        /// </summary>
        public static IList<string> GetValuesAfterMacAdressFromFile(string filename, string macAddress, char separator)
        {
            foreach (string line in File.ReadAllLines(filename))
            {
                string[] fields = line.Split(separator);
                if (string.Equals(fields[0].Trim(), macAddress, StringComparison.OrdinalIgnoreCase))
                {
                    return fields.Skip(1).Select(f => f.Trim()).ToList();
                }
            }
            return new List<string>();
        }

        /// <summary>
        /// The fields of every line that is not blank, in file order.
        /// </summary>
        public static IEnumerable<List<string>> GetValuesFromFile(string filename, char separator)
        {
            return File.ReadAllLines(filename).Where(line => line.Trim().Length > 0)
                .Select(line => line.Split(separator).Select(f => f.Trim()).ToList()).ToList();
        }

        /// <summary>
        /// Writes (replaces) the file: one line per MAC address, followed by its values, in the
        /// list's order.
        /// </summary>
        public static void WriteMacAdressToFile(string filename, IEnumerable<KeyValuePair<string, IList<string>>> list, char separator)
        {
            File.WriteAllLines(filename, list.Select(entry => string.Join(separator.ToString(), new[] { entry.Key }.Concat(entry.Value))));
        }
    }
}
