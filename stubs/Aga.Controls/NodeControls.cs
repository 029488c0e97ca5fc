// Stand-in for the tree control library Aga.Controls (TreeViewAdv): the controls that draw one
// value of a row in a column, with only what the options window uses.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Aga.Controls.Tree
{
    public enum ImageScaleMode { Clip, Fit, ScaleDown, ScaleUp, AlwaysScale }

    public class TreeColumn : Component
    {
        public TreeColumn()
        {
            Width = 50;
        }

        public string Header { get; set; }
        public int Width { get; set; }
        public int MinColumnWidth { get; set; }
        public SortOrder SortOrder { get; set; }
        public string TooltipText { get; set; }
    }

    public class DrawContext
    {
        public Graphics Graphics { get; internal set; }
        public Rectangle Bounds { get; internal set; }
    }

    public class TreeViewRowDrawEventArgs : PaintEventArgs
    {
        public TreeViewRowDrawEventArgs(Graphics graphics, Rectangle clip, TreeNodeAdv node, DrawContext context, Rectangle rowRect)
            : base(graphics, clip)
        {
            Node = node;
            Context = context;
            RowRect = rowRect;
        }

        public TreeNodeAdv Node { get; private set; }
        public DrawContext Context { get; private set; }
        public Rectangle RowRect { get; private set; }
    }
}

namespace Aga.Controls.Tree.NodeControls
{
    public class NodeControlValueEventArgs : EventArgs
    {
        public NodeControlValueEventArgs(TreeNodeAdv node)
        {
            Node = node;
        }

        public TreeNodeAdv Node { get; private set; }
        public object Value { get; set; }
    }

    public class DrawEventArgs : EventArgs
    {
        public DrawEventArgs(TreeNodeAdv node, Font font, Color textColor)
        {
            Node = node;
            Font = font;
            TextColor = textColor;
        }

        public TreeNodeAdv Node { get; private set; }
        public Font Font { get; set; }
        public Color TextColor { get; set; }
    }

    /// <summary>
    /// Draws one value of a row. In VirtualMode the value is asked through ValueNeeded,
    /// otherwise it is the DataPropertyName property of the row's Node.
    /// </summary>
    public abstract class NodeControl : Component
    {
        public TreeColumn ParentColumn { get; set; }
        public int LeftMargin { get; set; }
        public bool VirtualMode { get; set; }
        public string DataPropertyName { get; set; }

        public event EventHandler<NodeControlValueEventArgs> ValueNeeded;

        public object GetValue(TreeNodeAdv node)
        {
            if (VirtualMode)
            {
                var args = new NodeControlValueEventArgs(node);
                if (ValueNeeded != null)
                    ValueNeeded(this, args);
                return args.Value;
            }
            if (string.IsNullOrEmpty(DataPropertyName) || node.Tag == null)
                return null;
            var property = node.Tag.GetType().GetProperty(DataPropertyName);
            return property == null ? null : property.GetValue(node.Tag, null);
        }

        /// <summary>
        /// Draws the value at x and returns the width it took.
        /// </summary>
        internal abstract int Draw(Graphics g, TreeNodeAdv node, int x, Rectangle row, Font font, Color color);
    }

    public class NodeIcon : NodeControl
    {
        public ImageScaleMode ScaleMode { get; set; }

        internal override int Draw(Graphics g, TreeNodeAdv node, int x, Rectangle row, Font font, Color color)
        {
            var image = GetValue(node) as Image;
            // Every icon is drawn in a square of at most 16 pixels, two less than the row height
            // when that is smaller, whatever the image's own size. ScaleMode only chooses between
            // clipping and stretching, whereas the library sizes the icon from the image according
            // to the mode.
            int size = Math.Min(16, row.Height - 2);
            if (image != null)
            {
                if (ScaleMode == ImageScaleMode.Clip)
                    g.DrawImageUnscaledAndClipped(image, new Rectangle(x + LeftMargin, row.Y + (row.Height - size) / 2, size, size));
                else
                    g.DrawImage(image, new Rectangle(x + LeftMargin, row.Y + (row.Height - size) / 2, size, size));
            }
            return LeftMargin + (image != null ? size : 0);
        }
    }

    public class NodeTextBox : NodeControl
    {
        /// <summary>
        /// Only stored: this stub has no incremental search.
        /// </summary>
        public bool IncrementalSearchEnabled { get; set; }

        public event CancelEventHandler EditorShowing;
        public event EventHandler<DrawEventArgs> DrawText;

        /// <summary>
        /// Asks whether the row may be edited; false when a handler cancels.
        /// </summary>
        internal bool CanEdit()
        {
            var args = new CancelEventArgs();
            if (EditorShowing != null)
                EditorShowing(this, args);
            return !args.Cancel;
        }

        protected virtual string Text(TreeNodeAdv node)
        {
            var value = GetValue(node);
            return value == null ? "" : value.ToString();
        }

        internal override int Draw(Graphics g, TreeNodeAdv node, int x, Rectangle row, Font font, Color color)
        {
            var args = new DrawEventArgs(node, font, color);
            if (DrawText != null)
                DrawText(this, args);
            string text = Text(node);
            var size = TextRenderer.MeasureText(g, text, args.Font);
            TextRenderer.DrawText(g, text, args.Font, new Point(x + LeftMargin, row.Y + (row.Height - size.Height) / 2), args.TextColor);
            return LeftMargin + size.Width;
        }
    }

    public class NodeIntegerTextBox : NodeTextBox
    {
        /// <summary>
        /// Only stored: this stub opens no editor for integer cells, so the library's refusal of a
        /// minus sign while editing never happens here.
        /// </summary>
        public bool AllowNegativeSign { get; set; }

        protected override string Text(TreeNodeAdv node)
        {
            var value = GetValue(node);
            return value == null ? "" : Convert.ToInt32(value).ToString();
        }
    }
}
