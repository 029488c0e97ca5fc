namespace livewall.DesktopManager
{
    /// <summary>
    /// How the pictures go on several screens: the same on each, a different one on each, or one
    /// across all of them. The values are the designer's button Tags.
    /// </summary>
    public enum PlaceType { Copy = 0, Mix = 1, Wide = 2 }

    /// <summary>
    /// How a picture fills its screen. The values are the designer's button Tags.
    /// </summary>
    public enum ResizeType { Original = 0, Stretch = 1, Fill = 2, Tile = 3, Polaroid = 4 }

    public enum WallpaperStyle { Stretched, Centered, Tiled }

    public interface ISetSystemParametersInfo
    {
        int SystemParametersInfo_(int uAction, int uParam, string lpvParam, int fuWinIni);
    }

    public interface IPhotoFrame
    {
        int ID { get; }
        string Name { get; }
        System.Drawing.Bitmap Pic { get; }
    }
}

namespace livewall
{
    public interface IRandomImage
    {
        string GetNextWallpaper(bool wide);
    }
}

namespace Win32
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The user32 calls the desktop code makes.
    /// </summary>
    public static class User32
    {
        public const int HWND_BROADCAST = 0xFFFF;
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MONITORPOWER = 0xF170;
        public const int MONITOR_OFF = 2;

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
    }
}
