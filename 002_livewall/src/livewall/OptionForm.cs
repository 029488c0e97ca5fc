using System.Windows.Forms;
using Ninject.Modules;

namespace livewall
{
    /// <summary>
    /// The pages of the options window; the values are the pages' Tags.
    /// </summary>
    public enum TabPage { tabWallpapers = 0, tabCollections = 1, tabOptions = 2, tabLogon = 3 }

    /// <summary>
    /// Binds the options window and keeps the one that is open.
    /// </summary>
    public class OptionForm : NinjectModule
    {
        private static optForm form;

        public override void Load()
        {
            Bind<optForm>().ToSelf();
        }

        /// <summary>
        /// Opens the options window on the page, or brings the open one up on it.
        /// </summary>
        public static void ShowOptionsTab(TabPage page)
        {
            if (form == null || form.IsDisposed)
            {
                form = Services.Get<optForm>();
                form.FormClosed += (sender, e) => form = null;
                form.Show();
            }
            if (form.WindowState == FormWindowState.Minimized)
                form.WindowState = FormWindowState.Normal;
            form.setTab(page);
            form.Activate();
        }
    }
}
