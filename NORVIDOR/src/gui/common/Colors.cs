/*
 * Keeps one fixed back and fore colour pair for each status colour, as static read-only fields
 * that callers read directly. White text sits on the green, gray, blue and red backs, and midnight
 * blue text on the yellow, orange and light green backs.
 */
using System.Drawing;

namespace NORVIDOR.gui.common
{
    /// <summary>
    /// Back and fore colours of the status cells and buttons, the same as the FWFGrid status views.
    /// </summary>
    public static class Colors
    {
        public static readonly Color BackColorGreen = Color.FromArgb(0, 153, 0);
        public static readonly Color ForeColorGreen = Color.White;
        public static readonly Color BackColorGray = Color.FromArgb(136, 136, 136);
        public static readonly Color ForeColorGray = Color.White;
        public static readonly Color BackColorBlue = Color.MidnightBlue;
        public static readonly Color ForeColorBlue = Color.White;
        public static readonly Color BackColorRed = Color.FromArgb(255, 0, 0);
        public static readonly Color ForeColorRed = Color.White;
        public static readonly Color BackColorYellow = Color.Yellow;
        public static readonly Color ForeColorYellow = Color.MidnightBlue;
        public static readonly Color BackColorOrange = Color.Orange;
        public static readonly Color ForeColorOrange = Color.MidnightBlue;
        public static readonly Color BackColorLightGreen = Color.FromArgb(136, 255, 136);
        public static readonly Color ForeColorLightGreen = Color.MidnightBlue;
        /// <summary>
        /// The default pair uses the system Window and ControlText colours instead of fixed RGB
        /// values.
        /// </summary>
        public static readonly Color BackColorDefault = SystemColors.Window;
        public static readonly Color ForeColorDefault = SystemColors.ControlText;
    }
}
