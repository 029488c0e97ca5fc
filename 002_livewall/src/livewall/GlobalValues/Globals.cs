using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace livewall.GlobalValues
{
    /// <summary>
    /// Names, folders and addresses the whole program shares. The folders and addresses are known
    /// from the start, because static fields elsewhere are built from them.
    /// </summary>
    static class Globals
    {
        public static string AppName = Properties.Resources.appName;
        public static string AppFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), AppName);
        public static string PicFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), Properties.Resources.wallpapersFolder);
        public static string DatabasePath = Path.Combine(AppFolder, "wallpapers.db");
        public static string RegistryPath = "Software\\" + AppName;
        // The site's address is a setting, so that a run can point the program at another server.
        public static string SiteURL = Properties.Settings.Default.siteURL != "" ? Properties.Settings.Default.siteURL : Properties.Resources.basesite;
        public static string UpdatesURL = SiteURL + Properties.Resources.updatesSite;
        public static string DownloadURL = SiteURL + "download/";

        /// <summary>
        /// Picture file extensions, lower case with the dot.
        /// </summary>
        public static List<string> extensions = new List<string>(new string[] { ".jpg", ".jpeg", ".bmp", ".png", ".gif", ".tif", ".tiff" });

        public static ComponentResourceManager resources;

        const string RunKey = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";
        const string AdvancedKey = "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced";

        public static void Initialize()
        {
            if (!Directory.Exists(AppFolder))
                Directory.CreateDirectory(AppFolder);
        }

        /// <summary>
        /// Whether the program starts with Windows: its path under the Run key.
        /// </summary>
        public static bool AutoRun
        {
            get
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RunKey))
                    return key.GetValue(AppName) != null;
            }
            set
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RunKey))
                {
                    if (value)
                        key.SetValue(AppName, "\"" + Application.ExecutablePath + "\"");
                    else if (key.GetValue(AppName) != null)
                        key.DeleteValue(AppName);
                }
            }
        }

        /// <summary>
        /// Whether the desktop icon labels are drawn with a shadow on a transparent background.
        /// </summary>
        public static bool ListShadow
        {
            get
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(AdvancedKey))
                    return Convert.ToInt32(key.GetValue("ListviewShadow", 0)) == 1;
            }
            set
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(AdvancedKey))
                    key.SetValue("ListviewShadow", value ? 1 : 0, RegistryValueKind.DWord);
            }
        }
    }
}
