/*
 * Three small WinForms controls: a picture button that can be shown as pushed, a colour swatch
 * button that opens a colour dialog, and a modal question box built at run time with a check box.
 * The two buttons keep their state in a field and redraw through Invalidate whenever it changes.
 * The question box returns the pressed button and leaves the check box's state in Check after it
 * closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace livewall.Controls
{
    /// <summary>
    /// A picture button that stays pushed while its choice is the selected one.
    /// </summary>
    public class TransButton : Button
    {
        private bool pushed;

        public bool Pushed
        {
            get { return pushed; }
            // Invalidate makes the highlight frame appear or disappear at once.
            set { pushed = value; Invalidate(); }
        }

        /// <summary>
        /// Moves the picture from the button's centre.
        /// </summary>
        public Point AdjustImageLocation { get; set; }

        public void SetBitmap(Bitmap bitmap)
        {
            Image = bitmap;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (pushed)
            {
                // A 3-pixel frame inset by 2: on a 40-pixel-wide button it runs from x=2 to x=37.
                using (var pen = new Pen(SystemColors.Highlight, 3))
                    e.Graphics.DrawRectangle(pen, 2, 2, Width - 5, Height - 5);
            }
        }
    }

    /// <summary>
    /// A button showing a colour; a click lets the user pick another, and Changed follows.
    /// </summary>
    public class ColorButton : Button
    {
        private Color color = Color.Black;

        public event EventHandler Changed;

        public Color Color
        {
            get { return color; }
            set { color = value; Invalidate(); }
        }

        /// <summary>
        /// The texts of the automatic colour and of the full colour dialog.
        /// </summary>
        public string Automatic { get; set; }
        public string MoreColors { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (var dialog = new ColorDialog { Color = color, FullOpen = true })
            {
                // Changed fires only when the user confirms a colour that differs from the current
                // one; Cancel or the same colour leaves everything as it is.
                if (dialog.ShowDialog(this) == DialogResult.OK && dialog.Color != color)
                {
                    Color = dialog.Color;
                    if (Changed != null)
                        Changed(this, EventArgs.Empty);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The swatch covers x from 6 to Width-7; the border is one pixel smaller in size, so
            // it lies on the swatch's outer pixels.
            using (var brush = new SolidBrush(color))
                e.Graphics.FillRectangle(brush, 6, 6, Width - 12, Height - 12);
            e.Graphics.DrawRectangle(Pens.Gray, 6, 6, Width - 13, Height - 13);
        }
    }

    /// <summary>
    /// A question box with a check box under the text; Check tells how the user left it.
    /// </summary>
    public class MessageBox
    {
        public bool Check { get; private set; }

        public DialogResult Show(IWin32Window owner, Image picture, DialogResult defaultResult, string checkText, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            using (var form = new Form())
            {
                form.Text = caption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.ClientSize = new Size(380, 140);
                var label = new Label { Text = text, Bounds = new Rectangle(12, 12, 356, 56) };
                var check = new CheckBox { Text = checkText, Bounds = new Rectangle(12, 72, 356, 24) };
                form.Controls.Add(label);
                form.Controls.Add(check);
                // Only YesNo and OKCancel get two buttons; any other choice falls back to a single
                // OK.
                var results = buttons == MessageBoxButtons.YesNo ? new[] { DialogResult.Yes, DialogResult.No }
                    : buttons == MessageBoxButtons.OKCancel ? new[] { DialogResult.OK, DialogResult.Cancel }
                    : new[] { DialogResult.OK };
                // Buttons are 75 wide with a 6-pixel gap and end 12 pixels before the right edge
                // of the last slot: for two buttons x starts at 380-12-162=206, giving 206 and
                // 287.
                int x = form.ClientSize.Width - 12 - results.Length * 81;
                foreach (var result in results)
                {
                    // The caption is the enum name, such as Yes or OK.
                    var button = new Button { Text = result.ToString(), DialogResult = result, Bounds = new Rectangle(x, 105, 75, 25) };
                    form.Controls.Add(button);
                    // Enter presses the button that matches defaultResult; when none matches, no
                    // accept button is set.
                    if (result == defaultResult)
                        form.AcceptButton = button;
                    x += 81;
                }
                var answer = form.ShowDialog(owner);
                // The check box is read here, before the form is disposed at the end of the using
                // block.
                Check = check.Checked;
                return answer;
            }
        }
    }
}
