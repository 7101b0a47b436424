/*
 * Holds a growing log text, plus an unrelated byte property.
 */
using System.Text;

namespace NORVIDOR.common
{
    public class LocalLog
    {
        private readonly StringBuilder localLogText;

        public LocalLog()
        {
            localLogText = new StringBuilder();
        }

        public byte DisplayButtonBytes { get; set; }

        public string LocalLogText
        {
            get => localLogText.ToString();
            // Assignment appends instead of replacing, so setting "a" then "b" makes the getter
            // return "ab".
            set => localLogText.Append(value);
        }
    }
}
