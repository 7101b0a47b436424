using System.Collections;
using System.Linq;
using System.Text.RegularExpressions;
using Telerik.WinControls.UI;

namespace NORVIDOR.gui.common
{
    /// <summary>
    /// Category tree helpers. A category node shows its name followed by its counters,
    /// "Name [ devices / devices with sub-categories ]", and, while devices in it have alarms,
    /// " ( alarms ! )". Category paths (as stored with the devices) are the names without
    /// counters joined by the tree's path separator.
    /// </summary>
    public class TreeViewHelper
    {
        private const string NewCategoryName = "New Category";
        private static readonly Regex NodeText = new Regex(@"^(?<name>.*?)(?: \[ (?<count>\d+) / (?<sub>\d+) \])?(?: \( (?<alarms>\d+) ! \))?$", RegexOptions.Singleline);
        private readonly string pathSeparator;

        public TreeViewHelper(string pathSeparator)
        {
            this.pathSeparator = pathSeparator;
        }

        public static string GetCategoryWithoutCounters(string nodeText)
        {
            return NodeText.Match(nodeText ?? string.Empty).Groups["name"].Value;
        }

        public string GetCategoryFullPathWithoutCounters(string fullPath)
        {
            return string.Join(pathSeparator, (fullPath ?? string.Empty).Split(new[] { pathSeparator }, System.StringSplitOptions.None).Select(GetCategoryWithoutCounters));
        }

        public string GetTreeViewCategoryNameWithCounters(string nodeText, int count, int countWithSubCategories, int alarms)
        {
            return string.Format("{0} [ {1} / {2} ]{3}", GetCategoryWithoutCounters(nodeText), count, countWithSubCategories,
                alarms > 0 ? string.Format(" ( {0} ! )", alarms) : string.Empty);
        }

        /// <summary>
        /// The node text with its alarm number replaced; the counters stay.
        /// </summary>
        public string GetTreeViewCategoryNameWithNewAlarm(string nodeText, int alarms)
        {
            var match = NodeText.Match(nodeText ?? string.Empty);
            if (!match.Groups["count"].Success)
                return match.Groups["name"].Value + (alarms > 0 ? string.Format(" ( {0} ! )", alarms) : string.Empty);
            return GetTreeViewCategoryNameWithCounters(nodeText, int.Parse(match.Groups["count"].Value), int.Parse(match.Groups["sub"].Value), alarms);
        }

        public int GetNumberAlarmsFromNodeText(string nodeText)
        {
            var alarms = NodeText.Match(nodeText ?? string.Empty).Groups["alarms"];
            return alarms.Success ? int.Parse(alarms.Value) : 0;
        }

        /// <summary>
        /// The node whose path without counters is the given one, searched in the whole tree below
        /// nodes; null if there is none.
        /// </summary>
        public RadTreeNode FindNode(RadTreeNodeCollection nodes, string fullPathWithoutCounters)
        {
            foreach (RadTreeNode node in nodes)
            {
                if (GetCategoryFullPathWithoutCounters(node.FullPath) == fullPathWithoutCounters)
                    return node;
                var found = FindNode(node.Nodes, fullPathWithoutCounters);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Adds the path without counters of every node below nodes to list (key and value).
        /// </summary>
        public void GetTreeNodeFullpathList(RadTreeNodeCollection nodes, Hashtable list)
        {
            foreach (RadTreeNode node in nodes)
            {
                var path = GetCategoryFullPathWithoutCounters(node.FullPath);
                list[path] = path;
                GetTreeNodeFullpathList(node.Nodes, list);
            }
        }

        /// <summary>
        /// Adds the categories of source to target: a category already in target (same name at the
        /// same place) is kept and its sub-categories merged, the others are added.
        /// </summary>
        public void MergeTreeNodes(RadTreeNodeCollection source, RadTreeNodeCollection target)
        {
            foreach (RadTreeNode sourceNode in source)
            {
                var name = GetCategoryWithoutCounters(sourceNode.Text);
                var targetNode = target.FirstOrDefault(n => GetCategoryWithoutCounters(n.Text) == name);
                if (targetNode == null)
                {
                    targetNode = target.Add(name);
                    targetNode.ImageIndex = 0;
                }
                MergeTreeNodes(sourceNode.Nodes, targetNode.Nodes);
            }
        }

        /// <summary>
        /// A name for a new root category that no root category has yet.
        /// </summary>
        public static string GetNextCategoryName(RadTreeView treeView)
        {
            return GetNextCategoryName(treeView.Nodes);
        }

        /// <summary>
        /// A name for a new sub-category of node that none of its sub-categories has yet.
        /// </summary>
        public static string GetNextCategoryName(RadTreeNode node)
        {
            return GetNextCategoryName(node.Nodes);
        }

        private static string GetNextCategoryName(RadTreeNodeCollection nodes)
        {
            var names = nodes.Select(n => GetCategoryWithoutCounters(n.Text)).ToList();
            var name = NewCategoryName;
            for (int i = 1; names.Contains(name); i++)
                name = string.Format("{0} {1}", NewCategoryName, i);
            return name;
        }
    }
}
