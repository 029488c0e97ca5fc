using System;
using System.Diagnostics;
using System.Windows.Forms;
using livewall.GlobalValues;

namespace livewall.Utils
{
    static class Functions
    {
        public static void OpenURLInBrowser(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch (Exception)
            {
                MessageBox.Show(string.Format(Properties.Resources.errorPageOpen, url), Globals.AppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        public static int StrToIntDef(string s, int def)
        {
            int result;
            return int.TryParse(s, out result) ? result : def;
        }

        public static DateTime StrToDateTimeDef(string s, DateTime def)
        {
            DateTime result;
            return DateTime.TryParse(s, out result) ? result : def;
        }
    }
}
