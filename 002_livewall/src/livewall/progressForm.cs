/*
 * Defines a fixed, centered progress window with no close box, and a Ninject module that binds the
 * database UpgradeManager to itself. SetProgress may be called from any thread: off the UI thread
 * it posts itself back through BeginInvoke and returns without waiting.
 */
using System.Windows.Forms;

namespace livewall
{
    /// <summary>
    /// A small window with a progress bar, shown while the database is upgraded.
    /// </summary>
    public class progressForm : Form
    {
        private ProgressBar bar = new ProgressBar();

        public progressForm()
        {
            Text = GlobalValues.Globals.AppName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ClientSize = new System.Drawing.Size(320, 40);
            bar.SetBounds(10, 10, 300, 20);
            Controls.Add(bar);
        }

        public void SetMaximum(int maximum)
        {
            bar.Maximum = maximum;
        }

        public void SetProgress(int value)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => SetProgress(value)));
                return;
            }
            // A ProgressBar throws when Value is above Maximum, so a count past the maximum is
            // shown as a full bar.
            bar.Value = System.Math.Min(value, bar.Maximum);
        }
    }

    sealed class DatabaseUpgradeModule : Ninject.Modules.NinjectModule
    {
        public override void Load()
        {
            Bind<Database.UpgradeManager>().ToSelf();
        }
    }
}
