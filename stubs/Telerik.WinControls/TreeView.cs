// Stand-in for Telerik UI for WinForms: RadTreeView and RadTreeNode on TreeView and TreeNode.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadTreeNode : TreeNode
    {
        public RadTreeNode() { }
        public RadTreeNode(string text) : base(text) { }
        public new RadTreeNodeCollection Nodes => new RadTreeNodeCollection(base.Nodes);
        public new RadTreeNode Parent => (RadTreeNode)base.Parent;
        public new RadTreeView TreeView => (RadTreeView)base.TreeView;
        // Gradient colours of the node's fill; the stand-in fills with BackColor only.
        public Color BackColor2 { get; set; }
        public Color BackColor3 { get; set; }
        public Color BackColor4 { get; set; }
    }

    public class RadTreeNodeCollection : IEnumerable<RadTreeNode>
    {
        readonly TreeNodeCollection nodes;
        internal RadTreeNodeCollection(TreeNodeCollection nodes) { this.nodes = nodes; }
        public int Count => nodes.Count;
        public RadTreeNode this[int index] => (RadTreeNode)nodes[index];
        public RadTreeNode Add(string text) => Add(new RadTreeNode(text));
        public RadTreeNode Add(string key, string text) => Add(new RadTreeNode(text) { Name = key });
        public RadTreeNode Add(RadTreeNode node) { nodes.Add(node); return node; }
        public void AddRange(RadTreeNode[] range) => nodes.AddRange(range);
        public void Remove(RadTreeNode node) => nodes.Remove(node);
        public void Clear() => nodes.Clear();
        public IEnumerator<RadTreeNode> GetEnumerator() { foreach (RadTreeNode node in nodes) yield return node; }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class RadTreeViewEventArgs : EventArgs
    {
        public RadTreeViewEventArgs(RadTreeNode node) { Node = node; }
        public RadTreeNode Node { get; }
    }
    public class RadTreeViewCancelEventArgs : CancelEventArgs
    {
        public RadTreeViewCancelEventArgs(RadTreeNode node) { Node = node; }
        public RadTreeNode Node { get; }
    }
    /// <summary>Node: the dragged node; TargetNode: the node it is dropped on (null: the tree's root).</summary>
    public class RadTreeViewDragCancelEventArgs : RadTreeViewCancelEventArgs
    {
        public RadTreeViewDragCancelEventArgs(RadTreeNode node, RadTreeNode targetNode) : base(node) { TargetNode = targetNode; }
        public RadTreeNode TargetNode { get; }
    }
    public class RadTreeViewDragEventArgs : RadTreeViewEventArgs
    {
        public RadTreeViewDragEventArgs(RadTreeNode node, RadTreeNode targetNode) : base(node) { TargetNode = targetNode; }
        public RadTreeNode TargetNode { get; }
    }
    /// <summary>NewValue: the text the user typed; Cancel keeps the old text.</summary>
    public class TreeNodeValidatingEventArgs : RadTreeViewCancelEventArgs
    {
        public TreeNodeValidatingEventArgs(RadTreeNode node, object newValue) : base(node) { NewValue = newValue; }
        public object NewValue { get; set; }
    }
    public delegate void TreeNodeEditingEventHandler(object sender, RadTreeViewCancelEventArgs e);
    public delegate void TreeNodeEditedEventHandler(object sender, RadTreeViewEventArgs e);
    public delegate void TreeNodeValidatingEventHandler(object sender, TreeNodeValidatingEventArgs e);

    public class RadDragDropService
    {
        public event EventHandler Started;
        public event EventHandler Stopped;
        internal void OnStarted() => Started?.Invoke(this, EventArgs.Empty);
        internal void OnStopped() => Stopped?.Invoke(this, EventArgs.Empty);
    }
    public class RadTreeViewElement
    {
        public RadDragDropService DragDropService { get; } = new RadDragDropService();
    }

    /// <summary>
    /// AllowEdit lets the user rename nodes (Editing, ValueValidating, Edited); AllowDragDrop lets the user drag a node
    /// onto another node or the empty area (DragStarting, DragEnding, DragEnded; DragDropService Started/Stopped).
    /// </summary>
    public class RadTreeView : System.Windows.Forms.TreeView, ISupportInitialize
    {
        RadTreeNode hovered;
        public void BeginInit() { }
        public void EndInit() { }
        public delegate void TreeViewEventHandler(object sender, RadTreeViewEventArgs e);
        public delegate void RadTreeViewEventHandler(object sender, RadTreeViewEventArgs e);
        public delegate void DragStartingHandler(object sender, RadTreeViewDragCancelEventArgs e);
        public delegate void DragEndingHandler(object sender, RadTreeViewDragCancelEventArgs e);
        public delegate void DragEndedHandler(object sender, RadTreeViewDragEventArgs e);

        public event RadTreeViewEventHandler SelectedNodeChanged;
        public new event TreeViewEventHandler NodeMouseClick;
        public event TreeViewEventHandler NodeMouseEnter;
        public event TreeViewEventHandler NodeMouseLeave;
        public event TreeNodeEditingEventHandler Editing;
        public event TreeNodeEditedEventHandler Edited;
        public event TreeNodeValidatingEventHandler ValueValidating;
        public event DragStartingHandler DragStarting;
        public event DragEndingHandler DragEnding;
        public event DragEndedHandler DragEnded;

        public new RadTreeNodeCollection Nodes => new RadTreeNodeCollection(base.Nodes);
        public new RadTreeNode SelectedNode { get => (RadTreeNode)base.SelectedNode; set => base.SelectedNode = value; }
        public bool AllowEdit { get => LabelEdit; set => LabelEdit = value; }
        public bool AllowDragDrop { get; set; }
        /// <summary>
        /// Only held: nodes keep the TreeView's own item height, unlike Telerik, where this adds
        /// space between nodes.
        /// </summary>
        public int SpacingBetweenNodes { get; set; }
        public RootRadElement RootElement { get; } = new RootRadElement();
        public RadTreeViewElement TreeViewElement { get; } = new RadTreeViewElement();
        public new RadTreeNode GetNodeAt(int x, int y) => (RadTreeNode)base.GetNodeAt(x, y);

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            SelectedNodeChanged?.Invoke(this, new RadTreeViewEventArgs((RadTreeNode)e.Node));
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            NodeMouseClick?.Invoke(this, new RadTreeViewEventArgs((RadTreeNode)e.Node));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var node = GetNodeAt(e.X, e.Y);
            if (node == hovered) return;
            if (hovered != null) NodeMouseLeave?.Invoke(this, new RadTreeViewEventArgs(hovered));
            hovered = node;
            if (node != null) NodeMouseEnter?.Invoke(this, new RadTreeViewEventArgs(node));
        }

        protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnBeforeLabelEdit(e);
            var args = new RadTreeViewCancelEventArgs((RadTreeNode)e.Node);
            Editing?.Invoke(this, args);
            e.CancelEdit = args.Cancel;
        }

        /// <summary>The typed text is validated, then set on the node before Edited is raised.</summary>
        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            if (e.CancelEdit) return;
            e.CancelEdit = true;
            var node = (RadTreeNode)e.Node;
            if (e.Label != null)
            {
                var args = new TreeNodeValidatingEventArgs(node, e.Label);
                ValueValidating?.Invoke(this, args);
                if (args.Cancel) return;
                node.Text = Convert.ToString(args.NewValue);
            }
            Edited?.Invoke(this, new RadTreeViewEventArgs(node));
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            var node = e.Item as RadTreeNode;
            if (!AllowDragDrop || node == null) return;
            var args = new RadTreeViewDragCancelEventArgs(node, null);
            DragStarting?.Invoke(this, args);
            if (args.Cancel) return;
            TreeViewElement.DragDropService.OnStarted();
            DoDragDrop(node, DragDropEffects.Move);
            TreeViewElement.DragDropService.OnStopped();
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            if (DraggedNode(e) != null) e.Effect = DragDropEffects.Move;
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            if (DraggedNode(e) != null) e.Effect = DragDropEffects.Move;
        }

        /// <summary>A node dragged within this tree moves under the node it is dropped on; other data goes to DragDrop.</summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            var node = DraggedNode(e);
            if (node == null) { base.OnDragDrop(e); return; }
            var p = PointToClient(new Point(e.X, e.Y));
            var target = GetNodeAt(p.X, p.Y);
            for (var t = target; t != null; t = t.Parent) if (t == node) return;
            var args = new RadTreeViewDragCancelEventArgs(node, target);
            DragEnding?.Invoke(this, args);
            if (args.Cancel) return;
            node.Remove();
            (target == null ? Nodes : target.Nodes).Add(node);
            SelectedNode = node;
            DragEnded?.Invoke(this, new RadTreeViewDragEventArgs(node, target));
        }

        RadTreeNode DraggedNode(DragEventArgs e)
        {
            var node = e.Data.GetData(typeof(RadTreeNode)) as RadTreeNode;
            return AllowDragDrop && node != null && node.TreeView == this ? node : null;
        }
    }
}
