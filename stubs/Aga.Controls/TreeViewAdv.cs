// Stand-in for the tree control library Aga.Controls (TreeViewAdv): the control itself, which
// draws the expanded rows, selects the clicked one and tells the node under a drop.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree.NodeControls;

namespace Aga.Controls.Tree
{
    /// <summary>
    /// Only the target node is kept, whereas the library's DropPosition also tells whether the drop
    /// falls before, inside or after that node.
    /// </summary>
    public class DropPosition
    {
        public TreeNodeAdv Node { get; internal set; }
    }

    public class TreeViewAdv : Control
    {
        private TreeModel model;
        private TreeNodeAdv selected;
        private TextBox editor;
        const int Indent = 12;

        public TreeViewAdv()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            Root = new TreeNodeAdv(this, null, null);
            Root.IsExpanded = true;
            Columns = new Collection<TreeColumn>();
            NodeControls = new Collection<NodeControl>();
            DropPosition = new DropPosition();
            RowHeight = 18;
        }

        public event EventHandler<TreeViewRowDrawEventArgs> RowDraw;

        public TreeNodeAdv Root { get; private set; }
        public Collection<TreeColumn> Columns { get; private set; }
        public Collection<NodeControl> NodeControls { get; private set; }
        public DropPosition DropPosition { get; private set; }

        /// <summary>
        /// The row last clicked or moved to.
        /// </summary>
        public TreeNodeAdv CurrentNode { get; private set; }

        public int RowHeight { get; set; }
        /// <summary>
        /// These settings are stored and never read: this stub draws no header, lines, plus and
        /// minus signs, tooltips, drop marks or dragged nodes, and row height comes only from
        /// RowHeight or each row's Height.
        /// </summary>
        public bool AutoRowHeight { get; set; }
        public object DefaultToolTipProvider { get; set; }
        public bool DisplayDraggingNodes { get; set; }
        public Color DragDropMarkColor { get; set; }
        public bool FullRowSelect { get; set; }
        public bool HighlightDropPosition { get; set; }
        public Color LineColor { get; set; }
        public bool ShowHeader { get; set; }
        public bool ShowLines { get; set; }
        public bool ShowPlusMinus { get; set; }
        public bool UseColumns { get; set; }

        public TreeModel Model
        {
            get { return model; }
            set
            {
                if (model != null)
                    model.StructureChanged -= ModelChanged;
                model = value;
                if (model != null)
                    model.StructureChanged += ModelChanged;
                ModelChanged(this, EventArgs.Empty);
            }
        }

        public TreeNodeAdv SelectedNode
        {
            get { return selected; }
            set
            {
                selected = value;
                if (value != null)
                    CurrentNode = value;
                Invalidate();
            }
        }

        private void ModelChanged(object sender, EventArgs e)
        {
            Root.Sync();
            if (selected != null && !Contains(selected))
                selected = null;
            if (CurrentNode != null && !Contains(CurrentNode))
                CurrentNode = selected;
            Invalidate();
        }

        private bool Contains(TreeNodeAdv row)
        {
            var rows = new List<TreeNodeAdv>();
            Collect(Root, rows);
            return rows.Contains(row);
        }

        private static void Collect(TreeNodeAdv row, List<TreeNodeAdv> rows)
        {
            foreach (var child in row.Children)
            {
                rows.Add(child);
                Collect(child, rows);
            }
        }

        private List<TreeNodeAdv> VisibleRows()
        {
            var rows = new List<TreeNodeAdv>();
            Root.Visible(rows);
            return rows;
        }

        private int HeightOf(TreeNodeAdv row)
        {
            return row.Height ?? RowHeight;
        }

        /// <summary>
        /// The row at a point of the control, or null.
        /// </summary>
        public TreeNodeAdv GetNodeAt(Point point)
        {
            // Rows are measured down from the top of the control with no scrolling, since this
            // stub has no scroll bars, and the root row is never among them.
            int y = 0;
            foreach (var row in VisibleRows())
            {
                if (point.Y >= y && point.Y < y + HeightOf(row))
                    return row;
                y += HeightOf(row);
            }
            return null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            var context = new DrawContext { Graphics = e.Graphics };
            int y = 0;
            foreach (var row in VisibleRows())
            {
                var rect = new Rectangle(0, y, Width, HeightOf(row));
                if (row == selected)
                    e.Graphics.FillRectangle(SystemBrushes.ControlLight, rect);
                if (RowDraw != null)
                    RowDraw(this, new TreeViewRowDrawEventArgs(e.Graphics, e.ClipRectangle, row, context, rect));
                int columnX = 0;
                foreach (var column in Columns)
                {
                    // Only the first column is indented, by Indent per level below the root's
                    // children, with no room left for expand buttons.
                    int x = columnX + (column == (Columns.Count > 0 ? Columns[0] : null) ? (row.Level - 1) * Indent : 0);
                    foreach (var control in NodeControls)
                    {
                        if (control.ParentColumn == column || (control.ParentColumn == null && columnX == 0))
                            x += control.Draw(e.Graphics, row, x, rect, Font, ForeColor);
                    }
                    columnX += column.Width;
                }
                y += HeightOf(row);
            }
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            var row = GetNodeAt(e.Location);
            if (row != null)
            {
                CurrentNode = row;
                if (row.IsSelectable)
                    selected = row;
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// A click on no row is not told: there is no current row to act on.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (CurrentNode != null)
                base.OnClick(e);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            DropPosition.Node = GetNodeAt(PointToClient(new Point(e.X, e.Y)));
            base.OnDragOver(e);
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            DropPosition.Node = GetNodeAt(PointToClient(new Point(e.X, e.Y)));
            base.OnDragDrop(e);
            Invalidate();
        }

        /// <summary>
        /// F2 edits the text of the current row, when the text control lets it.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode != Keys.F2 || CurrentNode == null || !(CurrentNode.Tag is Node))
                return;
            foreach (var control in NodeControls)
            {
                var textBox = control as NodeTextBox;
                if (textBox != null && !(textBox is NodeIntegerTextBox) && textBox.CanEdit())
                {
                    BeginEdit(CurrentNode);
                    return;
                }
            }
        }

        private void BeginEdit(TreeNodeAdv row)
        {
            int y = 0;
            foreach (var r in VisibleRows())
            {
                if (r == row)
                    break;
                y += HeightOf(r);
            }
            var node = (Node)row.Tag;
            editor = new TextBox { Text = node.Text, Bounds = new Rectangle(row.Level * Indent + 16, y, Math.Max(60, Width - row.Level * Indent - 40), HeightOf(row)) };
            editor.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                    node.Text = editor.Text;
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                    EndEdit();
            };
            editor.LostFocus += (s, e) => EndEdit();
            Controls.Add(editor);
            editor.Focus();
            editor.SelectAll();
        }

        private void EndEdit()
        {
            if (editor == null)
                return;
            var old = editor;
            editor = null;
            Controls.Remove(old);
            old.Dispose();
            Focus();
        }
    }
}
