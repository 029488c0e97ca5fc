using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ninject;
using Ninject.Modules;

namespace livewall.DesktopManager
{
    /// <summary>
    /// Composes the desktop picture over all screens and hands it to Windows. One picture per
    /// screen (Copy, Mix) or one across them (Wide), each drawn as ResizeType says on BackColor.
    /// </summary>
    public class Desktop
    {
        private IValues values;
        private static Random rnd = new Random();

        [Inject]
        public Desktop(IValues values)
        {
            this.values = values;
        }

        /// <summary>
        /// The whole desktop: the rectangle around every screen.
        /// </summary>
        private static Rectangle Bounds
        {
            get { return SystemInformation.VirtualScreen; }
        }

        public int Width
        {
            get { return Bounds.Width; }
        }

        public bool HasMonitor(int number)
        {
            return Screen.AllScreens.Length >= number;
        }

        public PlaceType Placement
        {
            get { return (PlaceType)Utils.Functions.StrToIntDef(values["Placement"], (int)PlaceType.Copy); }
            set { values["Placement"] = ((int)value).ToString(); }
        }

        public ResizeType Resize
        {
            get { return (ResizeType)Utils.Functions.StrToIntDef(values["Resize"], (int)ResizeType.Fill); }
            set { values["Resize"] = ((int)value).ToString(); }
        }

        private Color BackColor
        {
            get { return Color.FromArgb(Convert.ToInt32(values["BackColor"])); }
        }

        /// <summary>
        /// The next picture of the current set, on every screen; with Mix, one for each screen.
        /// </summary>
        public void SetRandomWallpaper()
        {
            // The instance whose recent list is stored at exit.
            var random = Services.Get<RandomImage>();
            if (Placement == PlaceType.Wide)
            {
                string path = random.GetNextWallpaper(true);
                if (path != "")
                    SetWideWallpaper(path);
                return;
            }
            if (Placement == PlaceType.Mix && Screen.AllScreens.Length > 1)
            {
                var paths = Screen.AllScreens.Select(s => random.GetNextWallpaper(false)).ToArray();
                if (paths.All(p => p != ""))
                    Apply(Compose(paths), paths[0]);
                return;
            }
            string next = random.GetNextWallpaper(false);
            if (next != "")
                SetWallpaper(next);
        }

        public bool SetWallpaper(string path)
        {
            if (!File.Exists(path))
                return false;
            return Apply(Compose(Screen.AllScreens.Select(s => path).ToArray()), path);
        }

        public bool SetWideWallpaper(string path)
        {
            Bitmap picture = GraphicUtils.LoadBitmap(path);
            if (picture == null)
                return false;
            var desktop = NewDesktop();
            using (Graphics g = Graphics.FromImage(desktop))
                Draw(g, picture, new Rectangle(Point.Empty, desktop.Size));
            picture.Dispose();
            return Apply(desktop, path);
        }

        /// <summary>
        /// Puts the picture on one screen and keeps what the others show.
        /// </summary>
        public bool SetWallpaperToScreen(string path, int index)
        {
            if (!File.Exists(path) || index < 0 || index >= Screen.AllScreens.Length)
                return false;
            Bitmap desktop = ShownDesktop();
            Bitmap picture = GraphicUtils.LoadBitmap(path);
            if (picture == null)
                return false;
            using (Graphics g = Graphics.FromImage(desktop))
                Draw(g, picture, ScreenRect(Screen.AllScreens[index]));
            picture.Dispose();
            return Apply(desktop, path);
        }

        /// <summary>
        /// Draws the current picture again with the settings as they are now.
        /// </summary>
        public void UpdateDesktopImage()
        {
            string path = values["CurrentWallpaper"];
            if (Placement == PlaceType.Wide)
                SetWideWallpaper(path);
            else
                SetWallpaper(path);
        }

        public void TurnOff()
        {
            Win32.User32.SendMessage(new IntPtr(Win32.User32.HWND_BROADCAST), Win32.User32.WM_SYSCOMMAND, Win32.User32.SC_MONITORPOWER, Win32.User32.MONITOR_OFF);
        }

        /// <summary>
        /// Drops the framed photo at a random place of the current desktop picture.
        /// </summary>
        public void DropPhoto(string path)
        {
            Image photo = Frame().FramePhoto(path);
            if (photo == null)
                return;
            Bitmap desktop = ShownDesktop();
            using (Graphics g = Graphics.FromImage(desktop))
                g.DrawImage(photo, rnd.Next(Math.Max(1, desktop.Width - photo.Width)), rnd.Next(Math.Max(1, desktop.Height - photo.Height)));
            photo.Dispose();
            Apply(desktop, path);
        }

        /// <summary>
        /// Runs the logon helper, elevated, with the picture ("" puts back the standard one).
        /// </summary>
        public bool SetLogonWallpaper(string path)
        {
            string helper = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logonmod.exe");
            var info = new ProcessStartInfo(helper, "\"" + path + "\"");
            info.Verb = "runas";
            // Mono runs an .exe through itself; there the user is asked nothing.
            if (Type.GetType("Mono.Runtime") != null)
                info = new ProcessStartInfo("mono", "\"" + helper + "\" \"" + path + "\"") { UseShellExecute = false };
            try
            {
                using (Process p = Process.Start(info))
                {
                    p.WaitForExit();
                    if (p.ExitCode != 0)
                        return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            values["LogonPic"] = path;
            return true;
        }

        /// <summary>
        /// The picture on the desktop now, or a new one when it is missing or of another size.
        /// </summary>
        private Bitmap ShownDesktop()
        {
            Bitmap desktop = Wallpaper.LoadWallpaper();
            return desktop != null && desktop.Size == Bounds.Size ? desktop : NewDesktop();
        }

        private Bitmap NewDesktop()
        {
            var bmp = new Bitmap(Bounds.Width, Bounds.Height);
            using (Graphics g = Graphics.FromImage(bmp))
                g.Clear(BackColor);
            return bmp;
        }

        private static Rectangle ScreenRect(Screen screen)
        {
            return new Rectangle(screen.Bounds.X - Bounds.X, screen.Bounds.Y - Bounds.Y, screen.Bounds.Width, screen.Bounds.Height);
        }

        private Bitmap Compose(string[] paths)
        {
            var desktop = NewDesktop();
            var screens = Screen.AllScreens;
            using (Graphics g = Graphics.FromImage(desktop))
            {
                for (int i = 0; i < screens.Length; i++)
                {
                    Bitmap picture = GraphicUtils.LoadBitmap(paths[i]);
                    if (picture == null)
                        continue;
                    Draw(g, picture, ScreenRect(screens[i]));
                    picture.Dispose();
                }
            }
            return desktop;
        }

        /// <summary>
        /// The frame whose ID values["Frame"] holds, or the first one.
        /// </summary>
        private PhotoFrame Frame()
        {
            var frames = Services.GetAll<IPhotoFrame>().ToList();
            return (PhotoFrame)(frames.FirstOrDefault(f => f.ID.ToString() == values["Frame"]) ?? frames.First());
        }

        /// <summary>
        /// Draws one picture into the rectangle of a screen, as the resize mode says.
        /// </summary>
        private void Draw(Graphics g, Bitmap picture, Rectangle dst)
        {
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            using (var back = new SolidBrush(BackColor))
                g.FillRectangle(back, dst);
            g.SetClip(dst);
            switch (Resize)
            {
                case ResizeType.Original:
                    g.DrawImage(picture, dst.X + (dst.Width - picture.Width) / 2, dst.Y + (dst.Height - picture.Height) / 2, picture.Width, picture.Height);
                    break;
                case ResizeType.Stretch:
                    g.DrawImage(picture, dst);
                    break;
                case ResizeType.Fill:
                    g.DrawImage(picture, dst, GraphicUtils.GetSrcSizeForDst(picture, dst), GraphicsUnit.Pixel);
                    break;
                case ResizeType.Tile:
                    using (var brush = new TextureBrush(picture))
                    {
                        brush.TranslateTransform(dst.X, dst.Y);
                        g.FillRectangle(brush, dst);
                    }
                    break;
                case ResizeType.Polaroid:
                    using (Image framed = Frame().FrameBitmap(picture))
                    {
                        // A framed photo larger than the screen is scaled down to fit it.
                        float scale = Math.Min(1f, Math.Min((float)dst.Width / framed.Width, (float)dst.Height / framed.Height));
                        int w = (int)(framed.Width * scale), h = (int)(framed.Height * scale);
                        g.DrawImage(framed, dst.X + (dst.Width - w) / 2, dst.Y + (dst.Height - h) / 2, w, h);
                    }
                    break;
            }
            g.ResetClip();
        }

        private bool Apply(Bitmap desktop, string path)
        {
            string file = Wallpaper.SaveWallpaper(desktop);
            desktop.Dispose();
            if (file == "")
                return false;
            Wallpaper.SetWallpaper(file, Screen.AllScreens.Length > 1 ? WallpaperStyle.Tiled : WallpaperStyle.Stretched);
            values["CurrentWallpaper"] = path;
            values["LastChanged"] = DateTime.Now.ToString();
            return true;
        }
    }

    public class DesktopModule : NinjectModule
    {
        public override void Load()
        {
            Bind<Desktop>().ToSelf().InSingletonScope();
        }
    }
}
