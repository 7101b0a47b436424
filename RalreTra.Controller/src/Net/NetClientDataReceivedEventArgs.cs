/*
 * Carries one received text message and its display hints (line break, bold, red) to subscribers.
 * Each constructor sets any flag it is not given to false, so a shorter overload acts like the
 * longest one called with trailing false arguments.
 */
using System;

namespace RalreTra.Controller.Net
{
    public class NetClientDataReceivedEventArgs : EventArgs
    {
        public NetClientDataReceivedEventArgs(string message)
        {
            this.Message = message;
            this.Newline = false;
            this.Bold = false;
            this.Red = false;
        }
        public NetClientDataReceivedEventArgs(string message, bool newLine)
        {
            this.Message = message;
            this.Newline = newLine;
            this.Bold = false;
            this.Red = false;
        }
        public NetClientDataReceivedEventArgs(string message, bool newLine, bool bold)
        {
            this.Message = message;
            this.Newline = newLine;
            this.Bold = bold;
            this.Red = false;
        }
        public NetClientDataReceivedEventArgs(string message, bool newLine, bool bold, bool red)
        {
            this.Message = message;
            this.Newline = newLine;
            this.Bold = bold;
            this.Red = red;
        }

        /// <summary>
        /// The setters are private, so an instance cannot change after it is built. Message is
        /// stored as given, null included.
        /// </summary>
        public string Message { get; private set; }
        public bool Newline { get; private set; }
        public bool Bold { get; private set; }
        public bool Red { get; private set; }
    }
}
