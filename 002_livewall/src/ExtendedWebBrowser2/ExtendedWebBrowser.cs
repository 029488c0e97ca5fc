using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ExtendedWebBrowser2
{
    /// <summary>
    /// The browser's commands that can be on or off.
    /// </summary>
    [Flags]
    public enum BrowserCommands
    {
        None = 0,
        Home = 1,
        Back = 2,
        Forward = 4,
        Stop = 8,
        Reload = 16
    }

    /// <summary>
    /// A link about to open in a new window; Cancel keeps it from opening.
    /// </summary>
    public class BrowserExtendedNavigatingEventArgs : CancelEventArgs
    {
        public Uri Url { get; private set; }

        public BrowserExtendedNavigatingEventArgs(Uri url)
        {
            Url = url;
        }
    }

    /// <summary>
    /// A WebBrowser that tells which address a new window is about to open.
    /// </summary>
    public class ExtendedWebBrowser : WebBrowser
    {
        public event EventHandler<BrowserExtendedNavigatingEventArgs> StartNewWindow;

        protected override void OnNewWindow(CancelEventArgs e)
        {
            // The link that asks for the window is the element that has the focus.
            var element = Document == null ? null : Document.ActiveElement;
            string href = element == null ? null : element.GetAttribute("href");
            if (!string.IsNullOrEmpty(href) && StartNewWindow != null)
            {
                var args = new BrowserExtendedNavigatingEventArgs(new Uri(Url, href));
                StartNewWindow(this, args);
                e.Cancel = args.Cancel;
            }
            if (!e.Cancel)
                base.OnNewWindow(e);
        }
    }
}
