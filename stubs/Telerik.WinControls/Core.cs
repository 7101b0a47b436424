// Stand-in for Telerik UI for WinForms: elements, message box, themes and localization holders, built on WinForms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum ElementVisibility { Visible, Hidden, Collapsed }
    public enum ValueResetFlags { Local }
    public enum RadMessageIcon { None, Info, Question, Exclamation, Error }

    /// <summary>A property that ResetValue can put back to its default.</summary>
    public class RadProperty
    {
        internal readonly Action<RadElement> Reset;
        internal RadProperty(Action<RadElement> reset) { Reset = reset; }
    }

    public class RadElement
    {
        public string AccessibleDescription { get; set; }
        public string AccessibleName { get; set; }
        public ContentAlignment Alignment { get; set; }
        public float AngleTransform { get; set; }
        public bool FlipText { get; set; }
        public Padding Margin { get; set; }
        public Size MinSize { get; set; }
        public RadElement Parent { get; set; }
        public string Text { get; set; }
        public Orientation TextOrientation { get; set; }
        public ElementVisibility Visibility { get; set; }
        /// <summary>
        /// Here the flags are ignored and the property's fixed reset runs. In Telerik, resetting
        /// the Local value drops the value set in code, so the theme's or default value applies
        /// again.
        /// </summary>
        public void ResetValue(RadProperty property, ValueResetFlags flags) => property.Reset(this);
    }

    public class RootRadElement : RadElement
    {
        public Rectangle ControlBounds { get; set; }
        /// <summary>Only held: the stand-in's controls keep their rectangular WinForms shape.</summary>
        public bool ApplyShapeToControl { get; set; }
    }

    public class VisualElement : RadElement
    {
        public static readonly RadProperty BackColorProperty = new RadProperty(e => ((VisualElement)e).BackColor = Color.Empty);
        public static readonly RadProperty ForeColorProperty = new RadProperty(e => ((VisualElement)e).ForeColor = Color.Empty);
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }

    public class ToolTipTextNeededEventArgs : EventArgs
    {
        public string ToolTipText { get; set; }
    }
    public delegate void ToolTipTextNeededEventHandler(object sender, ToolTipTextNeededEventArgs e);

    public static class RadMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) =>
            Show(text, caption, buttons, RadMessageIcon.None);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon) =>
            Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton) =>
            MessageBox.Show(text, caption, buttons, Icon(icon), defaultButton);
        /// <summary>The details text is appended below the message.</summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, string details) =>
            Show(text + Environment.NewLine + Environment.NewLine + details, caption, buttons, icon);
        static MessageBoxIcon Icon(RadMessageIcon icon) =>
            icon == RadMessageIcon.Info ? MessageBoxIcon.Information : icon == RadMessageIcon.Question ? MessageBoxIcon.Question
            : icon == RadMessageIcon.Exclamation ? MessageBoxIcon.Exclamation : icon == RadMessageIcon.Error ? MessageBoxIcon.Error : MessageBoxIcon.None;
    }

    /// <summary>Themes are only named; the stand-in draws every control in the WinForms look.</summary>
    public class Theme : Component { }
    public static class ThemeResolutionService
    {
        /// <summary>
        /// Setting this name changes no control here. In Telerik it applies the named theme to
        /// every control of the program.
        /// </summary>
        public static string ApplicationThemeName { get; set; }
    }
}

namespace Telerik.WinControls.Themes
{
    public class DesertTheme : Theme { }
    public class Office2010SilverTheme : Theme { }
    public class TelerikMetroBlueTheme : Theme { }
    public class TelerikMetroTheme : Theme { }
    public class Windows7Theme : Theme { }
}

namespace Telerik.WinControls.Localization
{
    /// <summary>Holds the provider the program sets; the stand-in shows its own texts.</summary>
    public static class LocalizationProvider<T>
    {
        public static T CurrentProvider { get; set; }
    }
}

namespace Telerik.WinControls
{
    public class RadMessageLocalizationProvider { }
}

namespace Telerik.WinControls.UI
{
    public class TreeViewLocalizationProvider { }
}

namespace Telerik.WinControls.UI.Localization
{
    public class RadGridLocalizationProvider { }
}
