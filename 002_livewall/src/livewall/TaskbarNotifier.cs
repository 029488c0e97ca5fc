/*
 * A borderless, topmost window kept out of the taskbar that paints a title and some text over an
 * optional background bitmap. Show puts it in the bottom-right corner of the primary screen's
 * working area and starts one timer whose Tick hides it; a click hides it sooner. It is bound as a
 * singleton, so the same window is reused and each new Show restarts the countdown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ninject.Modules;

namespace livewall
{
    /// <summary>
    /// The popup over the notification area: it appears, stays a while and hides by itself.
    /// </summary>
    public class TaskbarNotifier : Form
    {
        private Timer timer = new Timer();
        private string title = "";
        private string content = "";

        public TaskbarNotifier()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(200, 100);
            timer.Tick += (sender, e) => Hide();
            Click += (sender, e) => Hide();
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public void SetBitmap(Bitmap bitmap)
        {
            BackgroundImage = bitmap;
            // The window takes the bitmap's size. Show places the window by its current size, so
            // set the bitmap first.
            Size = bitmap.Size;
        }

        /// <summary>
        /// Shows the popup in the corner of the working area for showMs + stayMs, then hides it.
        /// </summary>
        public void Show(string title, string content, int showMs, int stayMs, int hideMs)
        {
            this.title = title;
            this.content = content;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width, area.Bottom - Height);
            timer.Stop();
            // Interval has to be positive: showMs 0 and stayMs 0 give 1 ms.
            timer.Interval = Math.Max(1, showMs + stayMs);
            timer.Start();
            Show();
            Invalidate();
        }

        /// <summary>
        /// Also stops the timer. Because it is declared new rather than override, it runs only when
        /// called through a TaskbarNotifier reference.
        /// </summary>
        public new void Hide()
        {
            timer.Stop();
            base.Hide();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawString(title, new Font(Font, FontStyle.Bold), Brushes.Black, 10, 10);
            e.Graphics.DrawString(content, Font, Brushes.Black, new RectangleF(10, 30, Width - 20, Height - 40));
        }
    }

    public class TaskbarNotifierModule : NinjectModule
    {
        public override void Load()
        {
            Bind<TaskbarNotifier>().ToSelf().InSingletonScope();
        }
    }
}
