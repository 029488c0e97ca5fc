/*
 * Drives the Desktop service with a Recorder in place of Wallpaper.API, then reads the composed
 * wallpaper back through Wallpaper.LoadWallpaper to check its pixels. The constructor sets a lime
 * back colour and Copy placement, so any part of the desktop a picture leaves bare has a known
 * colour; Dispose clears Wallpaper.API again. The tests cover random choice, each resize mode, the
 * Fill crop arithmetic, the wide and per-screen commands, redrawing after a setting changes,
 * monitor power and the logon picture.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using livewall;
using livewall.DesktopManager;
using livewall.Sets;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class DesktopTests : IDisposable
    {
        /// <summary>
        /// Field initialisers run in order, so the fresh database exists before the services below
        /// are fetched.
        /// </summary>
        Database db = TestSupport.Fresh();
        IValues values = Services.Get<IValues>();
        Desktop desktop = Services.Get<Desktop>();
        Recorder recorder = new Recorder();
        /// <summary>
        /// The virtual screen spans all monitors, and composed wallpapers are expected to be
        /// exactly this size.
        /// </summary>
        Rectangle screen = SystemInformation.VirtualScreen;

        public DesktopTests()
        {
            // The recorder takes the place of the system wallpaper call, so its Calls list shows
            // what would have been handed to Windows.
            Wallpaper.API = recorder;
            // The back colour is stored as a decimal ARGB string.
            values["BackColor"] = Color.Lime.ToArgb().ToString();
            desktop.Placement = PlaceType.Copy;
        }

        public void Dispose()
        {
            Wallpaper.API = null;
        }

        // A picture whose left half is red and right half blue.
        static string TwoColours(string name, int width, int height)
        {
            // The file starts all blue; the left half is then painted red on a copy.
            string path = TestSupport.Picture(name, width, height, Color.Blue);
            using (var bmp = new Bitmap(path))
            using (var copy = new Bitmap(bmp))
            {
                using (var g = Graphics.FromImage(copy))
                    g.FillRectangle(Brushes.Red, 0, 0, width / 2, height);
                // A Bitmap loaded from a file keeps that file locked, so the original is disposed
                // before the copy is saved over the same path.
                bmp.Dispose();
                copy.Save(path);
            }
            return path;
        }

        static Bitmap Result()
        {
            return Wallpaper.LoadWallpaper();
        }

        [Fact]
        public void RandomWallpaperIsComposedAndHandedToWindows()
        {
            Set.Main.Add(TwoColours("random.png", 64, 48));
            // LastChanged is cleared, so the check below passes only if this call stamped the
            // time.
            values["LastChanged"] = "";
            desktop.SetRandomWallpaper();

            // Exactly one call is expected: the text 20 followed by the path of the composed file.
            Assert.Equal(new[] { "20 " + Wallpaper.GetWallpaperPath() }, recorder.Calls.ToArray());
            using (var bmp = Result())
                Assert.Equal(screen.Size, bmp.Size);
            Assert.True(DateTime.Now - DateTime.Parse(values["LastChanged"]) < TimeSpan.FromMinutes(1));
        }

        [Fact]
        public void EachResizeModeDrawsItsOwnPicture()
        {
            string path = TwoColours("modes.png", 200, 100);
            int lime = Color.Lime.ToArgb(), red = Color.Red.ToArgb(), blue = Color.Blue.ToArgb();
            // The centre of the virtual screen, which Original and Fill centre the picture on.
            int cx = screen.Width / 2, cy = screen.Height / 2;

            desktop.Resize = ResizeType.Original;
            Assert.True(desktop.SetWallpaper(path));
            using (var bmp = Result())
            {
                // Original leaves the corner bare, so it is lime. The 200-pixel picture spans
                // cx-100 to cx+100, so 50 pixels either side of the centre falls in the red and
                // the blue half.
                Assert.Equal(lime, bmp.GetPixel(2, 2).ToArgb());
                Assert.Equal(red, bmp.GetPixel(cx - 50, cy).ToArgb());
                Assert.Equal(blue, bmp.GetPixel(cx + 50, cy).ToArgb());
            }
            desktop.Resize = ResizeType.Stretch;
            desktop.SetWallpaper(path);
            using (var bmp = Result())
            {
                // Stretch covers the whole screen: the top-left corner comes from the red half and
                // the bottom-right from the blue half.
                Assert.Equal(red, bmp.GetPixel(2, 2).ToArgb());
                Assert.Equal(blue, bmp.GetPixel(screen.Width - 3, screen.Height - 3).ToArgb());
            }
            desktop.Resize = ResizeType.Fill;
            desktop.SetWallpaper(path);
            using (var bmp = Result())
            {
                // 200x100 on a 4:3 screen keeps the middle 133 pixels: a third of the screen each side of the cut is red.
                Assert.Equal(red, bmp.GetPixel(cx - 20, cy).ToArgb());
                Assert.Equal(blue, bmp.GetPixel(cx + 20, cy).ToArgb());
                Assert.NotEqual(lime, bmp.GetPixel(2, 2).ToArgb());
            }
            desktop.Resize = ResizeType.Tile;
            desktop.SetWallpaper(path);
            using (var bmp = Result())
            {
                // Tile repeats the 200x100 picture from the origin. The second tile spans x 200 to
                // 400, so x 210 lies in its red half and x 350 in its blue half.
                Assert.Equal(red, bmp.GetPixel(210, 110).ToArgb());
                Assert.Equal(blue, bmp.GetPixel(350, 210).ToArgb());
            }
            desktop.Resize = ResizeType.Polaroid;
            desktop.SetWallpaper(path);
            using (var bmp = Result())
            {
                // Polaroid leaves the lime back colour at the corner and covers the centre.
                Assert.Equal(lime, bmp.GetPixel(2, 2).ToArgb());
                Assert.NotEqual(lime, bmp.GetPixel(cx, cy).ToArgb());
            }
        }

        [Fact]
        public void FillCropsToTheScreenProportions()
        {
            // A 1920x1080 picture cropped for a square keeps a 1080-wide middle: x = (1920-1080)/2
            // = 420.
            using (var bmp = new Bitmap(1920, 1080))
                Assert.Equal(new Rectangle(420, 0, 1080, 1080), GraphicUtils.GetSrcSizeForDst(bmp, new Rectangle(0, 0, 500, 500)));
            // A 1000x2000 picture cropped for a square keeps a 1000-high middle: y = (2000-1000)/2
            // = 500.
            using (var bmp = new Bitmap(1000, 2000))
                Assert.Equal(new Rectangle(0, 500, 1000, 1000), GraphicUtils.GetSrcSizeForDst(bmp, new Rectangle(0, 0, 300, 300)));
            // A 4:3 picture on a 2:1 screen keeps its full width and loses height.
            using (var bmp = new Bitmap(1600, 1200))
                Assert.Equal(new Rectangle(0, 200, 1600, 800), GraphicUtils.GetSrcSizeForDst(bmp, new Rectangle(0, 0, 800, 400)));
        }

        [Fact]
        public void ListCommandsSetWideOnScreenAndRefuseMissingFiles()
        {
            string narrow = TestSupport.Picture("narrow.png", 100, 50, Color.Red);
            // Only the picture as wide as the desktop is expected in the wide set; the 100-pixel
            // one is left out.
            string wide = TestSupport.Picture("wide.png", screen.Width, 50, Color.Blue);
            Set.Main.Add(narrow);
            Set.Main.Add(wide);
            var wideSet = Set.GetWide(desktop.Width);
            Assert.Equal(1, wideSet.Count);
            Assert.Equal(wide, wideSet.Get(0).path);

            // The wide command covers the screen with the blue picture, so the centre pixel is
            // blue.
            Assert.True(desktop.SetWideWallpaper(wide));
            using (var bmp = Result())
                Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(screen.Width / 2, screen.Height / 2).ToArgb());
            desktop.Resize = ResizeType.Stretch;
            // Screen 0 succeeds and stores the path as CurrentWallpaper. Screen 5 is expected to
            // be refused, as is a missing file.
            Assert.True(desktop.SetWallpaperToScreen(narrow, 0));
            Assert.Equal(narrow, values["CurrentWallpaper"]);
            Assert.False(desktop.SetWallpaper(Path.Combine(TestSupport.Temp, "none.png")));
            Assert.False(desktop.SetWallpaperToScreen(narrow, 5));
        }

        [Fact]
        public void ApplyRedrawsTheCurrentPictureWithNewSettings()
        {
            string path = TwoColours("apply.png", 100, 100);
            desktop.Resize = ResizeType.Original;
            desktop.SetWallpaper(path);
            // The new colour is set only in values; UpdateDesktopImage must redraw the stored
            // picture with it, which makes the second recorded call.
            values["BackColor"] = Color.Yellow.ToArgb().ToString();
            desktop.UpdateDesktopImage();
            using (var bmp = Result())
                Assert.Equal(Color.Yellow.ToArgb(), bmp.GetPixel(2, 2).ToArgb());
            Assert.Equal(2, recorder.Calls.Count);
        }

        [Fact]
        public void TurnOffAsksForMonitorPower()
        {
            string output = TestSupport.NativeOutput(() => desktop.TurnOff());
            // The exact call text is matched, so the handle, message and both parameters must all
            // stay as they are.
            Assert.Contains("SendMessage hwnd=0xffff msg=0x112 wParam=0xf170 lParam=2", output);
        }

        [Fact]
        public void LogonPictureRunsTheHelper()
        {
            const string key = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Authentication\LogonUI\Background";
            string path = TwoColours("logon.png", 64, 48);
            // A relative path: the picture lands under the working folder. It is deleted first so
            // that its existence afterwards proves this call wrote it.
            string written = Path.Combine("oobe\\Info\\Backgrounds", "backgroundDefault.jpg");
            if (File.Exists(written)) File.Delete(written);

            // A picture sets OEMBackground to 1 and stores its path as LogonPic; an empty path
            // sets the flag back to 0.
            Assert.True(desktop.SetLogonWallpaper(path));
            using (var k = Registry.LocalMachine.OpenSubKey(key))
                Assert.Equal(1, k.GetValue("OEMBackground"));
            Assert.True(File.Exists(written));
            Assert.Equal(path, values["LogonPic"]);
            Assert.True(desktop.SetLogonWallpaper(""));
            using (var k = Registry.LocalMachine.OpenSubKey(key))
                Assert.Equal(0, k.GetValue("OEMBackground"));
        }
    }
}
