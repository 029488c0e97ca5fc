// Stand-in for the tree control library Aga.Controls (TreeViewAdv): the model side, with only
// what the options window and the album sets use.
using System;
using System.Collections.ObjectModel;

namespace Aga.Controls.Tree
{
    public class TreeModelEventArgs : EventArgs
    {
        public object[] Children { get; private set; }

        public TreeModelEventArgs(object[] children)
        {
            Children = children;
        }
    }

    /// <summary>
    /// The children of a node or of the model; every change is told to the model.
    /// </summary>
    public class NodeCollection : Collection<Node>
    {
        private Node owner;
        private TreeModel model;

        internal NodeCollection(Node owner, TreeModel model)
        {
            this.owner = owner;
            this.model = model;
        }

        internal TreeModel Model
        {
            get { return owner != null ? owner.Model : model; }
        }

        protected override void InsertItem(int index, Node item)
        {
            base.InsertItem(index, item);
            item.Parent = owner;
            item.Model = Model;
            // An insert raises StructureChanged in this stub, whereas the library raises
            // NodesInserted with the parent path and the index.
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            // The removed node keeps its Parent here, whereas the library clears it and raises
            // NodesRemoved.
            base.RemoveItem(index);
            Changed();
        }

        protected override void SetItem(int index, Node item)
        {
            base.SetItem(index, item);
            item.Parent = owner;
            item.Model = Model;
            Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed();
        }

        private void Changed()
        {
            if (Model != null)
                Model.OnStructureChanged();
        }
    }

    public class Node
    {
        private string text;
        private TreeModel model;

        public Node()
        {
            Nodes = new NodeCollection(this, null);
        }

        public Node(string text) : this()
        {
            this.text = text;
        }

        public NodeCollection Nodes { get; private set; }
        public Node Parent { get; internal set; }
        public object Tag { get; set; }

        internal TreeModel Model
        {
            get { return model; }
            set
            {
                model = value;
                foreach (Node child in Nodes)
                    child.Model = value;
            }
        }

        public string Text
        {
            get { return text; }
            set
            {
                if (text == value)
                    return;
                text = value;
                if (model != null)
                    model.OnNodesChanged(this);
            }
        }
    }

    public class TreeModel
    {
        public TreeModel()
        {
            Nodes = new NodeCollection(null, this);
        }

        public NodeCollection Nodes { get; private set; }

        public event EventHandler<TreeModelEventArgs> NodesChanged;
        public event EventHandler StructureChanged;

        internal void OnNodesChanged(Node node)
        {
            if (NodesChanged != null)
                NodesChanged(this, new TreeModelEventArgs(new object[] { node }));
            // A text change also raises StructureChanged here, which the library does not do, and
            // NodesChanged carries only the node, with no parent path or index.
            if (StructureChanged != null)
                StructureChanged(this, EventArgs.Empty);
        }

        internal void OnStructureChanged()
        {
            if (StructureChanged != null)
                StructureChanged(this, EventArgs.Empty);
        }
    }
}
