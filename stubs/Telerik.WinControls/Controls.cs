// Stand-in for Telerik UI for WinForms: form, button and menu items, built on Form, Button and the ToolStrip classes.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadForm : Form, System.ComponentModel.ISupportInitialize
    {
        public RootRadElement RootElement { get; } = new RootRadElement();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadButton : Button, System.ComponentModel.ISupportInitialize
    {
        public RootRadElement RootElement { get; } = new RootRadElement();
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// Telerik's RadMenuItem is a RadElement. Here it is a ToolStripMenuItem, so it carries the
    /// ToolStrip members and events instead of Telerik's.
    /// </summary>
    public class RadMenuItem : ToolStripMenuItem
    {
        public RadMenuItem() { }
        public RadMenuItem(string text) : base(text) { }
    }

    public class RadMenuSeparatorItem : ToolStripSeparator { }

    /// <summary>A context menu shown as a ContextMenuStrip.</summary>
    public class RadContextMenu
    {
        readonly ContextMenuStrip strip = new ContextMenuStrip();
        public RadContextMenu() { Items = new RadItemOwnerCollection(strip.Items); }
        public RadItemOwnerCollection Items { get; }
        internal void Show(Control control, Point location) => strip.Show(control, location);
    }

    public class RadItemOwnerCollection : IEnumerable<ToolStripItem>
    {
        readonly ToolStripItemCollection items;
        internal RadItemOwnerCollection(ToolStripItemCollection items) { this.items = items; }
        public int Count => items.Count;
        public ToolStripItem this[int index] => items[index];
        public void Add(ToolStripItem item) => items.Add(item);
        public void Insert(int index, ToolStripItem item) => items.Insert(index, item);
        public void RemoveAt(int index) => items.RemoveAt(index);
        public int IndexOf(ToolStripItem item) => items.IndexOf(item);
        public bool Contains(ToolStripItem item) => items.Contains(item);
        public void Clear() => items.Clear();
        public IEnumerator<ToolStripItem> GetEnumerator() { foreach (ToolStripItem item in items) yield return item; }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
