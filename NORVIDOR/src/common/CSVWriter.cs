using System.IO;
using System.Linq;
using System.Text;

namespace NORVIDOR.common
{
    /// <summary>
    /// Collects lines of fields separated by ';' and appends them to the file on Flush. A field
    /// holding ';', a quote or a line break is quoted, its quotes doubled.
    /// </summary>
    public class CSVWriter
    {
        private const char Separator = ';';
        private readonly string filename;
        private readonly StringBuilder lines = new StringBuilder();

        public CSVWriter(string filename)
        {
            this.filename = filename;
        }

        public void WriteLine(params object[] fields)
        {
            lines.AppendLine(string.Join(Separator.ToString(), fields.Select(Field)));
        }

        /// <summary>
        /// Appends the collected lines to the file, creating it if needed.
        /// </summary>
        public void Flush()
        {
            File.AppendAllText(filename, lines.ToString());
            lines.Clear();
        }

        private static string Field(object value)
        {
            var text = value == null ? string.Empty : value.ToString();
            if (text.IndexOfAny(new[] { Separator, '"', '\r', '\n' }) < 0)
                return text;
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }
    }
}
