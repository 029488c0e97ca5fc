/*
 * Wraps the user32 SystemParametersInfo call behind ISetSystemParametersInfo, so Wallpaper reaches
 * the Win32 API through a replaceable interface.
 */
using System;
using System.Runtime.InteropServices;

namespace livewall.DesktopManager
{
    public class SystemParameters : ISetSystemParametersInfo
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern int SystemParametersInfo(int uAction, int uParam,
            String lpvParam, int fuWinIni);

        
        #region ISetSystemParametersInfo Members

        public int SystemParametersInfo_(int uAction, int uParam, string lpvParam, int fuWinIni)
        {
           // Passes all four arguments through unchanged and returns the native result.
           return SystemParametersInfo(uAction, uParam, lpvParam, fuWinIni);

        }

        #endregion
    }
}
