/*
 * Tests drive the tray icon and the objects around it much as a user would, with Wallpaper.API
 * swapped for a Recorder so that each wallpaper change is counted rather than applied. Start
 * builds a fresh database through TestSupport.Fresh, then points the registry path at the
 * program's own key and runs Services.Initialize again, as Main does. Field and Call use
 * reflection to reach private fields and click handlers. Dispose clears Wallpaper.API and disposes
 * the NotifyIcon, if a test made one.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using livewall;
using livewall.DesktopManager;
using livewall.GlobalValues;
using livewall.Sets;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class TrayTests : IDisposable
    {
        /// <summary>
        /// Each entry in Calls is one SystemParametersInfo call, so the tests read
        /// recorder.Calls.Count as the number of wallpaper changes.
        /// </summary>
        Recorder recorder = new Recorder();
        NotificationIcon icon;

        public TrayTests()
        {
            // This is set in the constructor, before Start, so a wallpaper change made during
            // Services.Initialize is recorded too.
            Wallpaper.API = recorder;
        }

        public void Dispose()
        {
            Wallpaper.API = null;
            // icon stays null in tests that never call Start, such as the update and mail tests.
            if (icon != null)
                Field<NotifyIcon>(icon, "notifyIcon").Dispose();
        }

        static T Field<T>(object o, string name)
        {
            // GetField returns null for a wrong name, so a misspelt field fails here with a
            // NullReferenceException rather than an assertion.
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        static void Call(object o, string name)
        {
            // Passes (null, EventArgs.Empty), so it only suits handlers with the usual (object,
            // EventArgs) signature.
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        // Starts the program's objects on the program's own registry key, as Main does.
        NotificationIcon Start(bool firstRun)
        {
            TestSupport.Fresh();
            // This replaces the unique key that Fresh chose, so every test using Start shares
            // "Software\livewall-test" and sees what earlier tests left there.
            Globals.RegistryPath = "Software\\" + Globals.AppName;
            if (firstRun)
            {
                // With throwOnMissingSubKey set to false, the delete also works when the key does
                // not exist yet.
                Registry.CurrentUser.DeleteSubKeyTree(Globals.RegistryPath, false);
                using (var key = Registry.CurrentUser.CreateSubKey(Globals.RegistryPath))
                {
                    key.SetValue("firstRun", "true");
                    key.SetValue("ChangeOnStart", "1");
                }
            }
            // This second initialization is what makes the services read the key set just above,
            // not the one Fresh used.
            Services.Initialize();
            icon = Services.Get<NotificationIcon>();
            return icon;
        }

        [Fact]
        public void FirstStartInstallsPicturesAndChangesTheWallpaper()
        {
            string install = Path.Combine(Globals.AppFolder, "InstallWallpapers");
            Directory.CreateDirectory(install);
            // PicFolder lives for the whole test process, so the random name keeps the moved file
            // from clashing with one left by an earlier run.
            string name = "install-" + Guid.NewGuid().ToString("N") + ".png";
            File.Copy(TestSupport.Picture("install.png", 30, 20, Color.Red), Path.Combine(install, name));

            Start(true);

            string moved = Path.Combine(Globals.PicFolder, name);
            Assert.True(File.Exists(moved));
            Assert.NotNull(Set.Main.Get(moved));
            // With ChangeOnStart set to "1", the first start is expected to change the wallpaper
            // exactly once.
            Assert.Equal(1, recorder.Calls.Count);
            using (var key = Registry.CurrentUser.OpenSubKey(Globals.RegistryPath))
                Assert.Equal("false", key.GetValue("firstRun"));
            var menu = Field<ContextMenu>(icon, "notificationMenu");
            // The "-" items are the menu's separators.
            Assert.Equal(new[] { "Wallpapers catalogue", "Collections", "Current album", "Random wallpaper", "-", "Turn off monitor", "-", "Settings", "Check for updates", "About", "-", "Exit" },
                menu.MenuItems.Cast<MenuItem>().Select(m => m.Text).ToArray());
        }

        [Fact]
        public void AlbumMenuSwitchesTheCurrentAlbumForGood()
        {
            Start(true);
            var db = Services.Get<Database>();
            var row = UserSet.AddNewUserSet(db, db);
            row.name = "Sea";
            var groups = Services.Get<SetGroups>();
            var sea = new UserSet(row, db, db);
            groups.UserGroup.Add(sea);
            sea.Add(Set.Main.Add(TestSupport.Picture("sea.png", 10, 10, Color.Blue)));
            var albums = new MenuItem("albums");
            groups.UserGroup.BuildSetMenu(albums);
            // The number in parentheses is the album's picture count, and Main holds only the one
            // sea picture.
            Assert.Equal(new[] { "All wallpapers (1)", "Sea (1)" }, albums.MenuItems.Cast<MenuItem>().Select(m => m.Text).ToArray());
            Assert.True(albums.MenuItems[0].Checked);

            albums.MenuItems[1].PerformClick();
            Assert.Same(sea, Set.Current);
            Assert.True(albums.MenuItems[1].Checked && !albums.MenuItems[0].Checked);

            // Exit saves the state, and the dispose and second Initialize that follow act as a
            // restart on the same registry key, so Current must come back as Sea.
            Call(icon, "menuExitClick");
            Field<NotifyIcon>(icon, "notifyIcon").Dispose();
            Services.Initialize();
            icon = Services.Get<NotificationIcon>();
            Assert.Equal("Sea", Set.Current.Name);
        }

        [Fact]
        public void ClicksShowThePopupAndDoubleClicksChangeTheWallpaperEveryTime()
        {
            Start(true);
            Set.Main.Add(TestSupport.Picture("click.png", 10, 10, Color.Red));
            int before = recorder.Calls.Count;
            var notify = Field<NotifyIcon>(icon, "notifyIcon");
            var notifier = Services.Get<TaskbarNotifier>();
            // Raises the icon's events in Mono's order, then waits out the click timer: after the
            // first DoubleClick a click brings MouseUp but no Click or MouseClick.
            Action<string[]> click = events =>
            {
                foreach (var name in events)
                    typeof(NotifyIcon).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(notify,
                        new[] { name == "OnDoubleClick" ? EventArgs.Empty : new MouseEventArgs(MouseButtons.Left, 1, 12, 12, 0) });
                // The 400 ms loop pumps messages so that the click timer can fire, or be
                // cancelled, before the next sequence starts.
                for (var end = DateTime.Now.AddMilliseconds(400); DateTime.Now < end; )
                    Application.DoEvents();
            };

            click(new[] { "OnMouseUp", "OnMouseClick", "OnDoubleClick", "OnMouseUp" });
            click(new[] { "OnMouseUp", "OnDoubleClick", "OnMouseUp" });
            // Each of the two double-click sequences changes the wallpaper once, and neither one
            // leaves the popup showing.
            Assert.Equal(before + 2, recorder.Calls.Count);
            Assert.False(notifier.Visible);
            // A lone MouseUp, with no double click after it, lets the timer expire and show the
            // popup.
            click(new[] { "OnMouseUp" });
            Assert.True(notifier.Visible);
            notifier.Hide();
        }

        [Fact]
        public void ExitStoresTheRecentListTheCatalogueAndTheSettings()
        {
            Start(true);
            Set.Main.Add(TestSupport.Picture("exit.png", 10, 10, Color.Blue));
            // Setting a wallpaper gives the recent list one image, whose id is then expected as
            // the whole RecentImages value.
            Services.Get<Desktop>().SetRandomWallpaper();
            Call(icon, "menuExitClick");

            Assert.False(Field<NotifyIcon>(icon, "notifyIcon").Visible);
            using (var key = Registry.CurrentUser.OpenSubKey(Globals.RegistryPath))
                Assert.Equal(Set.Main.Get(0).id.ToString(), key.GetValue("RecentImages"));
            // A second Database opened on the same file shows that exit wrote the catalogue to
            // disk.
            Assert.Equal(1, new Database(Globals.DatabasePath).Images.Count);
        }

        [Fact]
        public void UpdatesAreOfferedOnlyForANewerVersion()
        {
            // The lambda reads version on every request, so changing version later changes the
            // server's next answer.
            string version = "9.0.0.0", url;
            var listener = TestSupport.Serve(() => System.Text.Encoding.ASCII.GetBytes(version), out url);
            try
            {
                var site = new Site(url + "version.txt");
                Assert.False(site.UpdateInfoReceived());
                site.RequestUpdates(true);
                Assert.True(site.UpdateInfoReceived() && site.hasUpdates());
                // SetNoUpdates clears the flag even though the last answer reported a newer
                // version.
                site.SetNoUpdates();
                Assert.False(site.hasUpdates());
                version = "1.0.0.0";
                site.RequestUpdates(true);
                Assert.False(site.hasUpdates());
                // Nothing listens on port 1, so the request fails and no update information is
                // recorded.
                var down = new Site("http://127.0.0.1:1/version.txt");
                down.RequestUpdates(true);
                Assert.False(down.UpdateInfoReceived());
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void AnErrorReportIsHandedToTheMailProgram()
        {
            var mail = new MAPI.MapiMailMessage("livewall error report", "Boom\n  at Somewhere");
            mail.Recipients.Add("support@localhost");
            // NativeOutput captures what the native mail code writes to standard output, and
            // ShowDialog is expected to return 0.
            string output = TestSupport.NativeOutput(() => Assert.Equal(0, mail.ShowDialog()));
            Assert.Contains("subject=livewall error report", output);
            Assert.Contains("to support@localhost", output);
            Assert.Contains("body Boom", output);
        }
    }
}
