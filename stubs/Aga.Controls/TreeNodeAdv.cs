// Stand-in for the tree control library Aga.Controls (TreeViewAdv): a row of the tree, made for
// each node of the model.
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace Aga.Controls.Tree
{
    public class TreeNodeAdv
    {
        private TreeViewAdv tree;
        private List<TreeNodeAdv> children = new List<TreeNodeAdv>();
        private bool expanded;

        internal TreeNodeAdv(TreeViewAdv tree, Node node, TreeNodeAdv parent)
        {
            this.tree = tree;
            Tag = node;
            Parent = parent;
            IsSelectable = true;
        }

        /// <summary>
        /// The model's Node of this row.
        /// </summary>
        public object Tag { get; private set; }
        public TreeNodeAdv Parent { get; private set; }
        public ReadOnlyCollection<TreeNodeAdv> Children { get { return children.AsReadOnly(); } }
        public bool IsSelectable { get; set; }

        /// <summary>
        /// The row height in pixels; null takes the tree's.
        /// </summary>
        public int? Height { get; set; }

        public int Level
        {
            get { return Parent == null ? 0 : Parent.Level + 1; }
        }

        public int Index
        {
            get { return Parent == null ? -1 : Parent.children.IndexOf(this); }
        }

        public bool IsExpanded
        {
            get { return expanded; }
            set
            {
                expanded = value;
                tree.Invalidate();
            }
        }

        public void Expand()
        {
            IsExpanded = true;
        }

        public void Collapse()
        {
            IsExpanded = false;
        }

        /// <summary>
        /// Makes the children match the node's children again, keeping the rows of the nodes
        /// that stay.
        /// </summary>
        internal void Sync()
        {
            var node = Tag as Node;
            var old = children;
            children = new List<TreeNodeAdv>();
            IEnumerable<Node> nodes = node != null ? (IEnumerable<Node>)node.Nodes : tree.Model != null ? (IEnumerable<Node>)tree.Model.Nodes : new Node[0];
            foreach (Node child in nodes)
            {
                var row = old.Find(r => r.Tag == child) ?? new TreeNodeAdv(tree, child, this);
                row.Sync();
                children.Add(row);
            }
        }

        internal void Visible(List<TreeNodeAdv> rows)
        {
            foreach (var child in children)
            {
                rows.Add(child);
                if (child.expanded)
                    child.Visible(rows);
            }
        }

        internal bool Contains(TreeNodeAdv row)
        {
            for (var r = row; r != null; r = r.Parent)
            {
                if (r == this)
                    return true;
            }
            return false;
        }
    }
}
