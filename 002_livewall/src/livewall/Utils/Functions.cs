/*
 * Helpers for opening a web address in the default browser, or through xdg-open on Mono, and for
 * parsing text with a fallback value.
 */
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
                // Mono opens no address through the shell: it asks the desktop's opener.
                if (Type.GetType("Mono.Runtime") != null)
                    Process.Start("xdg-open", url);
                else
                    Process.Start(url);
            }
            catch (Exception)
            {
                // Any failure to start the browser ends in a warning box that names the address.
                MessageBox.Show(string.Format(Properties.Resources.errorPageOpen, url), Globals.AppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        public static int StrToIntDef(string s, int def)
        {
            int result;
            // E.g. "15" gives 15, while null, "" or "abc" gives def.
            return int.TryParse(s, out result) ? result : def;
        }

        public static DateTime StrToDateTimeDef(string s, DateTime def)
        {
            DateTime result;
            // The text is parsed with the current culture.
            return DateTime.TryParse(s, out result) ? result : def;
        }
    }
}
