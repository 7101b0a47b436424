// Stand-in for Telerik UI for WinForms: RadDock and its windows, built on panels, tab controls and forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Telerik.WinControls.UI.Docking
{
    public enum DockState { Docked, TabbedDocument, Hidden, AutoHide, Floating }
    [Flags] public enum AllowedDockState { Docked = 1, TabbedDocument = 2, Hidden = 4, AutoHide = 8, Floating = 16, All = 31 }
    public enum AutoHidePosition { Left }
    public enum DockWindowCloseAction { Hide, CloseAndDispose }
    [Flags] public enum DocumentStripButtons { None = 0, Close = 1 }
    [Flags] public enum ToolStripCaptionButtons { None = 0, Close = 1, AutoHide = 2 }
    public enum DockWindowInsertOrder { ToBack }
    public enum SplitPanelSizeMode { Fill }

    public class SplitPanelSizeInfo
    {
        public Size AbsoluteSize { get; set; }
        public SplitPanelSizeMode SizeMode { get; set; }
        public Size SplitterCorrection { get; set; }
    }

    public class DocumentManager
    {
        public DockWindowInsertOrder DocumentInsertOrder { get; set; }
    }

    /// <summary>A window of the dock; shown as a tab of its strip, or in a FloatingWindow. Show/Hide set DockState.</summary>
    public class DockWindow : Panel
    {
        DockState dockState;
        internal TabControl Strip;
        internal TabPage Page;
        internal FloatingWindow Floating;
        public DockWindow() { Page = new TabPage(); TextChanged += (s, e) => Page.Text = Text; }
        public AllowedDockState AllowedDockState { get; set; } = AllowedDockState.All;
        public DockState PreviousDockState { get; set; }
        public DocumentStripButtons DocumentButtons { get; set; } = DocumentStripButtons.Close;
        /// <summary>
        /// Strips here have no caption bar, so ToolCaptionButtons and ToolWindow.Caption are only
        /// held. Telerik shows them on a tool window's caption.
        /// </summary>
        public ToolStripCaptionButtons ToolCaptionButtons { get; set; }
        public DockWindowCloseAction CloseAction { get; set; }
        internal RadDock DockManager { get { for (Control c = Strip; c != null; c = c.Parent) if (c is RadDock d) return d; return null; } }

        /// <summary>Hidden and Floating take the tab out of its strip; the other states put it back.</summary>
        public DockState DockState
        {
            get => dockState;
            set
            {
                if (Floating != null && value != DockState.Floating)
                {
                    var form = Floating;
                    Floating = null;
                    Page.Controls.Add(this);
                    form.Close();
                }
                // Setting Floating here only takes the tab out of its strip, and the form is made
                // by RadDock.FloatWindow, whereas Telerik floats the window when DockState is set.
                // AutoHide keeps the tab in its strip like Docked, where Telerik collapses the
                // window to a tab at the dock's edge.
                if (value == DockState.Hidden || value == DockState.Floating) Strip?.TabPages.Remove(Page);
                else if (Strip != null && !Strip.TabPages.Contains(Page)) Strip.TabPages.Add(Page);
                if (dockState == value) return;
                PreviousDockState = dockState;
                dockState = value;
                DockManager?.OnDockStateChanged(this);
            }
        }
        public new void Show() => DockState = this is DocumentWindow ? DockState.TabbedDocument : DockState.Docked;
        public new void Hide() => DockState = DockState.Hidden;
        /// <summary>Closes the window as its close button does: DockWindowClosing may cancel, and CloseAction Hide only hides it.</summary>
        public void Close() { if (DockManager != null) DockManager.CloseWindow(this); else Dispose(); }
    }

    public class DocumentWindow : DockWindow
    {
        public DocumentWindow() { DockState = DockState.TabbedDocument; CloseAction = DockWindowCloseAction.CloseAndDispose; }
    }

    public class ToolWindow : DockWindow
    {
        public string Caption { get; set; }
    }

    /// <summary>Takes DockWindows as controls and shows each one as a tab.</summary>
    public class DockTabStrip : TabControl, ISupportInitialize
    {
        public bool CanUpdateChildIndex { get; set; }
        public RootRadElement RootElement { get; } = new RootRadElement();
        public SplitPanelSizeInfo SizeInfo { get; } = new SplitPanelSizeInfo();
        protected override Control.ControlCollection CreateControlsInstance() => new WindowCollection(this);
        public void BeginInit() { }
        public void EndInit() { }

        class WindowCollection : TabControl.ControlCollection
        {
            readonly DockTabStrip owner;
            public WindowCollection(DockTabStrip owner) : base(owner) { this.owner = owner; }
            public override void Add(Control value)
            {
                if (!(value is DockWindow window)) { base.Add(value); return; }
                window.Strip = owner;
                window.Dock = DockStyle.Fill;
                window.Page.Text = window.Text;
                window.Page.Controls.Add(window);
                if (window.DockState != DockState.Hidden && window.DockState != DockState.Floating) base.Add(window.Page);
            }
        }
    }

    /// <summary>A document strip; a middle click on a tab closes that window when its DocumentButtons include Close.</summary>
    public class DocumentTabStrip : DockTabStrip
    {
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Middle) return;
            for (int i = 0; i < TabCount; i++)
                if (GetTabRect(i).Contains(e.Location) && TabPages[i].Controls.Count > 0 && TabPages[i].Controls[0] is DockWindow w
                    && w.DocumentButtons.HasFlag(DocumentStripButtons.Close))
                    w.DockManager?.CloseWindow(w);
        }
    }

    /// <summary>A tool strip; it hides itself while it shows no window.</summary>
    public class ToolTabStrip : DockTabStrip
    {
        public AutoHidePosition AutoHidePosition { get; set; }
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); Visible = TabCount > 0; }
        protected override void OnControlRemoved(ControlEventArgs e) { base.OnControlRemoved(e); Visible = TabCount > 0; }
    }

    public class DocumentContainer : Panel, ISupportInitialize
    {
        public RootRadElement RootElement { get; } = new RootRadElement();
        public SplitPanelSizeInfo SizeInfo { get; } = new SplitPanelSizeInfo();
        public int SplitterWidth { get; set; }
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); e.Control.Dock = DockStyle.Fill; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The form a floated window is shown in; closing it closes the window (DockWindowClosing).</summary>
    public class FloatingWindow : Form
    {
        internal DockWindow Window;
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (Window?.Floating != this) return;
            e.Cancel = true;
            Window.DockManager?.CloseWindow(Window);
        }
    }

    public class DockWindowEventArgs : EventArgs
    {
        public DockWindowEventArgs(DockWindow window) { DockWindow = window; }
        public DockWindow DockWindow { get; }
    }
    public class DockWindowCancelEventArgs : CancelEventArgs
    {
        public DockWindowCancelEventArgs(DockWindow window) { NewWindow = window; }
        public DockWindow NewWindow { get; }
    }
    public class FloatingWindowEventArgs : EventArgs
    {
        public FloatingWindowEventArgs(FloatingWindow window) { Window = window; }
        public FloatingWindow Window { get; }
    }
    public delegate void DockWindowEventHandler(object sender, DockWindowEventArgs e);
    public delegate void DockWindowCancelEventHandler(object sender, DockWindowCancelEventArgs e);
    public delegate void FloatingWindowEventHandler(object sender, FloatingWindowEventArgs e);

    /// <summary>
    /// Tool strips dock at the left (width: SizeInfo.AbsoluteSize), the document container fills the rest.
    /// Documents are added as tabs of the main container's document strip.
    /// </summary>
    public class RadDock : Panel, ISupportInitialize
    {
        readonly List<DockWindow> floating = new List<DockWindow>();
        DockWindow activeWindow;
        public DocumentContainer MainDocumentContainer { get; set; }
        public DocumentManager DocumentManager { get; } = new DocumentManager();
        public RootRadElement RootElement { get; } = new RootRadElement();
        public bool IsCleanUpTarget { get; set; }
        public int SplitterWidth { get; set; }
        public event DockWindowEventHandler DockStateChanged;
        public event DockWindowCancelEventHandler DockWindowClosing;
        public event DockWindowCancelEventHandler DockWindowSerializing;
        public event FloatingWindowEventHandler FloatingWindowCreated;

        public DockWindow ActiveWindow
        {
            get => activeWindow;
            set
            {
                activeWindow = value;
                if (value?.Floating != null) value.Floating.Activate();
                else if (value?.Strip != null && value.Strip.TabPages.Contains(value.Page)) value.Strip.SelectedTab = value.Page;
            }
        }

        public void AddDocument(DockWindow window)
        {
            var strip = MainDocumentContainer.Controls.OfType<DocumentTabStrip>().FirstOrDefault();
            if (strip == null) MainDocumentContainer.Controls.Add(strip = new DocumentTabStrip());
            strip.Controls.Add(window);
        }

        /// <summary>Shows the window in a FloatingWindow; an empty rectangle keeps the window's size, centred on the screen.</summary>
        public void FloatWindow(DockWindow window, Rectangle bounds)
        {
            window.DockState = DockState.Floating;
            var form = new FloatingWindow { Window = window, Text = window.Text, ShowInTaskbar = false };
            if (bounds.IsEmpty) { form.ClientSize = window.Size; form.StartPosition = FormStartPosition.CenterScreen; }
            else { form.StartPosition = FormStartPosition.Manual; form.Bounds = bounds; }
            form.Controls.Add(window);
            window.Floating = form;
            if (!floating.Contains(window)) floating.Add(window);
            FloatingWindowCreated?.Invoke(this, new FloatingWindowEventArgs(form));
            form.Show(FindForm());
        }

        internal void OnDockStateChanged(DockWindow window) => DockStateChanged?.Invoke(this, new DockWindowEventArgs(window));

        internal void CloseWindow(DockWindow window)
        {
            var args = new DockWindowCancelEventArgs(window);
            DockWindowClosing?.Invoke(this, args);
            if (args.Cancel) return;
            window.DockState = DockState.Hidden;
            if (window.CloseAction == DockWindowCloseAction.Hide) return;
            floating.Remove(window);
            window.Page.Dispose();
        }

        IEnumerable<DockWindow> Windows() => Descendants(this).OfType<DockTabStrip>()
            .SelectMany(s => s.TabPages.Cast<TabPage>().SelectMany(p => p.Controls.OfType<DockWindow>()))
            .Concat(floating.Where(w => w.Floating != null)).Distinct();
        static IEnumerable<Control> Descendants(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));

        /// <summary>Saves each window's name and DockState, except those DockWindowSerializing cancels.</summary>
        public void SaveToXml(string fileName)
        {
            // Only names and dock states are written. Telerik's layout file also keeps split
            // sizes, floating bounds and the arrangement of strips, so a reload here restores none
            // of these.
            var root = new XElement("RadDock");
            foreach (var w in Windows())
            {
                var args = new DockWindowCancelEventArgs(w);
                DockWindowSerializing?.Invoke(this, args);
                if (!args.Cancel) root.Add(new XElement("Window", new XAttribute("Name", w.Name), new XAttribute("DockState", w.DockState)));
            }
            root.Save(fileName);
        }

        /// <summary>Gives the windows named in the file the DockState saved for them.</summary>
        public void LoadFromXml(string fileName)
        {
            var windows = Windows().ToList();
            foreach (var e in XElement.Load(fileName).Elements("Window"))
            {
                var w = windows.FirstOrDefault(x => x.Name == (string)e.Attribute("Name"));
                var state = (DockState)Enum.Parse(typeof(DockState), (string)e.Attribute("DockState"));
                if (w == null || w.DockState == state) continue;
                // No bounds are saved, so a floating window comes back at its own size, centred on
                // the screen, not where it floated before.
                if (state == DockState.Floating) FloatWindow(w, Rectangle.Empty); else w.DockState = state;
            }
        }

        public void BeginInit() { }
        public void EndInit()
        {
            foreach (var strip in Controls.OfType<ToolTabStrip>())
            {
                strip.Dock = DockStyle.Left;
                // A strip with no absolute width gets 200 pixels. SizeMode and SplitterCorrection
                // are not read here, whereas Telerik sizes the split panels from them.
                strip.Width = strip.SizeInfo.AbsoluteSize.Width > 0 ? strip.SizeInfo.AbsoluteSize.Width : 200;
            }
            if (MainDocumentContainer == null) return;
            MainDocumentContainer.Dock = DockStyle.Fill;
            MainDocumentContainer.BringToFront();
        }
    }
}
