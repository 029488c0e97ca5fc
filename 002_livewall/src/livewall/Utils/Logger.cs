using System;
using System.IO;

namespace livewall.Utils
{
    /// <summary>
    /// Appends lines to the file named by the logDirectory setting. The logLevel setting OFF
    /// writes nothing, ERROR only errors, INFO everything.
    /// </summary>
    static class Logger
    {
        public const int ERROR = 1;
        public const int INFO = 2;

        public static void append(string message, int level)
        {
            string setting = Properties.Settings.Default.logLevel;
            int allowed = setting == "INFO" ? INFO : setting == "ERROR" ? ERROR : 0;
            if (level > allowed)
                return;
            try
            {
                File.AppendAllText(Properties.Settings.Default.logDirectory, DateTime.Now.ToString("s") + " " + message + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }
    }
}
