/*
 * Saves, loads and applies the desktop wallpaper as a BMP with a fixed name in the user's Pictures
 * folder. SaveWallpaper and LoadWallpaper both use GetWallpaperPath, so they share one file.
 * SetWallpaper writes the style registry values, then hands the file to SystemParametersInfo
 * through API.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Drawing;
using System.Drawing.Imaging;
namespace livewall.DesktopManager
{
    public class Wallpaper
    {
        const int SPI_SETDESKWALLPAPER = 20;
        const int SPIF_UPDATEINIFILE = 0x01;
        const int SPIF_SENDWININICHANGE = 0x02;

        private static ISetSystemParametersInfo _api;

        /// <summary>
        /// Created on first read. A value assigned here is used by later SetWallpaper calls, and
        /// assigning null brings back a new SystemParameters on the next read.
        /// </summary>
        public static ISetSystemParametersInfo API
        {
            get {
                if (_api == null)
                {
                    _api = new SystemParameters();
                }
                return _api;
            }
            set { _api = value; }
        }
        
        public static string SaveWallpaper(Bitmap bmp)
        {
            string filename = GetWallpaperPath();
            try
            {
                bmp.Save(filename, ImageFormat.Bmp);
            }
            catch (Exception)
            {
                // A failure is not thrown. It is reported by returning an empty filename instead
                // of the path.
                filename = "";
            }

            return filename;
        }

        public static Bitmap LoadWallpaper ()
        {
            string filename = GetWallpaperPath();
            Bitmap bmp = null;

            if (System.IO.File.Exists (filename))
            {
                Bitmap bmp_orig = (Bitmap)System.Drawing.Image.FromFile(filename);
                // Copying and then disposing the original releases the file that Image.FromFile
                // holds open, so the file can be overwritten later.
                bmp = new Bitmap(bmp_orig);
                bmp_orig.Dispose();
            }
            return bmp;
        }


        public static string GetWallpaperPath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), "MagicWallpaper.bmp");
        }

        public static void SetWallpaper(String filename, WallpaperStyle style)
        {
             
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop", true);
            // A style outside these three cases leaves both registry values unchanged, but the
            // wallpaper is still applied.
            switch (style)
            {
                case WallpaperStyle.Stretched:
                    key.SetValue(@"WallpaperStyle", "2");
                    key.SetValue(@"TileWallpaper", "0");
                    
                    break;

                case WallpaperStyle.Centered:
                    key.SetValue(@"WallpaperStyle", "1");
                    key.SetValue(@"TileWallpaper", "0");
                  
                    break;

                case WallpaperStyle.Tiled:
                    key.SetValue(@"WallpaperStyle", "1");
                    key.SetValue(@"TileWallpaper", "1");
                 
                    break;

            }
            key.Close();
           
            // This runs after the registry writes, so the new style is in place. The flags persist
            // the setting and broadcast the change.
            API.SystemParametersInfo_(Wallpaper.SPI_SETDESKWALLPAPER, 0, filename,
                            Wallpaper.SPIF_SENDWININICHANGE | Wallpaper.SPIF_UPDATEINIFILE);
        }
        }
}
