using System;
using System.Net;
using System.Reflection;
using System.Threading;
using Microsoft.Win32;
using livewall.GlobalValues;
using Ninject.Modules;

namespace livewall
{
    /// <summary>
    /// Talks to the wallpaper site: the newest version of the program (a version string at the
    /// updates address) and the install report.
    /// </summary>
    public class Site
    {
        private string url;
        private Version newest;
        private bool received;

        public Site(string url)
        {
            this.url = url;
        }

        /// <summary>
        /// Tells the site about a new install: only on the first run.
        /// </summary>
        public void ReportInstall()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\" + Globals.AppName))
            {
                if (key == null || Convert.ToString(key.GetValue("firstRun")) != "true")
                    return;
            }
            ThreadPool.QueueUserWorkItem(state => Fetch(Globals.SiteURL + "install?version=" + CurrentVersion));
        }

        /// <summary>
        /// Asks the site for the newest version; wait says whether to wait for the answer.
        /// </summary>
        public void RequestUpdates(bool wait)
        {
            if (!wait)
            {
                ThreadPool.QueueUserWorkItem(state => RequestUpdates(true));
                return;
            }
            string answer = Fetch(url);
            Version version;
            if (answer != null && Version.TryParse(answer.Trim(), out version))
            {
                newest = version;
                received = true;
            }
        }

        public bool UpdateInfoReceived()
        {
            return received;
        }

        public bool hasUpdates()
        {
            return newest != null && newest > CurrentVersion;
        }

        public void SetNoUpdates()
        {
            newest = null;
        }

        private static Version CurrentVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version; }
        }

        private static string Fetch(string address)
        {
            try
            {
                using (var client = new WebClient())
                    return client.DownloadString(address);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    public class SiteConnectionModule : NinjectModule
    {
        private string url;

        public SiteConnectionModule(string url)
        {
            this.url = url;
        }

        public override void Load()
        {
            Bind<Site>().ToSelf().InSingletonScope().WithConstructorArgument("url", url);
        }
    }
}
