/*
 * Drives the options window through its private fields and handlers, reached by reflection, with a
 * WinForms timer acting as the user at modal dialogs. Each test queues answers before it triggers
 * an action. The timer hands the next answer to each newly visible modal form and logs the form's
 * title in dialogs, so tests can check which dialogs appeared and how many. Open shows a tab,
 * takes the static form OptionForm keeps, and pumps messages before anything is read. The tests
 * cover adding files, removing with confirmation, the list menu, the album tree, the logon page,
 * stored options and downloading a linked picture.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Aga.Controls.Tree;
using livewall;
using livewall.DesktopManager;
using livewall.GlobalValues;
using livewall.Sets;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class OptionsWindowTests : IDisposable
    {
        Database db = TestSupport.Fresh();
        IValues values = Services.Get<IValues>();
        Recorder recorder = new Recorder();
        Form form;
        Queue<Action<Form>> answers = new Queue<Action<Form>>();
        List<string> dialogs = new List<string>();
        /// <summary>
        /// A Forms timer ticks through the UI message loop, so it still runs while a modal dialog's
        /// own loop is pumping, which is when the answers are needed.
        /// </summary>
        System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 50 };

        public OptionsWindowTests()
        {
            Wallpaper.API = recorder;
            // Each modal window that opens gets the next answer, as a user would give it.
            var handled = new HashSet<Form>();
            answerer.Tick += (s, e) =>
            {
                // A dialog shown again (the name dialog after a refused name) is answered again.
                handled.RemoveWhere(f => !f.Visible);
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // handled.Add is false for a form that has already been answered and is still
                    // visible, so each showing gets one answer at most; when the queue is empty,
                    // nothing is done.
                    if (f.Modal && f.Visible && handled.Add(f) && answers.Count > 0)
                    {
                        // The title is logged before the answer runs.
                        dialogs.Add(f.Text);
                        answers.Dequeue()(f);
                    }
                }
            };
            answerer.Start();
        }

        public void Dispose()
        {
            answerer.Stop();
            Wallpaper.API = null;
            if (form != null && !form.IsDisposed)
                form.Close();
        }

        static Action<Form> Click(string text)
        {
            // Posted with BeginInvoke, so the click runs from the dialog's message loop after the
            // tick returns. It clicks the first button, depth-first, whose text matches exactly.
            return f => f.BeginInvoke((MethodInvoker)(() => All(f).OfType<Button>().First(b => b.Text == text).PerformClick()));
        }

        static Action<Form> Type(string text)
        {
            // Fills the first text box found depth-first, then presses OK.
            return f => f.BeginInvoke((MethodInvoker)(() =>
            {
                All(f).OfType<TextBox>().First().Text = text;
                All(f).OfType<Button>().First(b => b.Text == "OK").PerformClick();
            }));
        }

        /// <summary>
        /// Yields every descendant, each parent before its own children.
        /// </summary>
        static IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (var inner in All(child))
                    yield return inner;
            }
        }

        Form Open(livewall.TabPage page)
        {
            OptionForm.ShowOptionsTab(page);
            // The shown window is read from OptionForm's private static field named form.
            form = (Form)typeof(OptionForm).GetField("form", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            // Ten rounds of DoEvents let the window handle its load and show messages before the
            // test touches its controls.
            for (int i = 0; i < 10; i++)
                Application.DoEvents();
            return form;
        }

        T Get<T>(string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        object Call(string name, params object[] args)
        {
            // Overloads are told apart only by parameter count; the first method with a matching
            // name and count is invoked.
            var method = form.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).First(m => m.Name == name && m.GetParameters().Length == args.Length);
            return method.Invoke(form, args);
        }

        void Handler(string name)
        {
            // Event handlers take a sender and EventArgs; null is passed as the sender.
            Call(name, null, EventArgs.Empty);
        }

        UserSet NewAlbum(string name)
        {
            var row = UserSet.AddNewUserSet(db, db);
            row.name = name;
            var album = new UserSet(row, db, db);
            // Added to the shared group the window shows, so the album appears in its tree.
            Services.Get<SetGroups>().UserGroup.Add(album);
            return album;
        }

        [Fact]
        public void CatalogueAddsFilesFromTheDialogAFolderAndADrop()
        {
            string dir = Path.Combine(TestSupport.Temp, "scan-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "deep"));
            File.Copy(TestSupport.Picture("s1.png", 20, 10, Color.Red), Path.Combine(dir, "one.png"));
            File.Copy(TestSupport.Picture("s2.png", 20, 10, Color.Red), Path.Combine(dir, "deep", "two.PNG"));
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "no picture");
            // Earlier tests left previews under the same ids.
            if (Directory.Exists(PreviewHelper.PreviewFolder))
                Directory.Delete(PreviewHelper.PreviewFolder, true);
            // Recreated empty so that only previews written during this test are there.
            Directory.CreateDirectory(PreviewHelper.PreviewFolder);
            var album = NewAlbum("Album");
            Set.Current = album;
            // CurrentSet holds the album id, so the window opens on this album.
            values["CurrentSet"] = album.ID.ToString();
            Open(livewall.TabPage.tabWallpapers);

            Call("AddFiles", (object)new[] { TestSupport.Picture("added.png", 24, 20, Color.Blue) });
            Get<FolderBrowserDialog>("dirbrowse").SelectedPath = dir;
            // The queued OK answers the folder dialog the scan button opens; SelectedPath was set
            // beforehand.
            answers.Enqueue(Click("OK"));
            Handler("ScanDirButtonClick");
            var drop = new DataObject(DataFormats.FileDrop, new[] { TestSupport.Picture("dropped.jpg", 20, 10, Color.Green), Path.Combine(dir, "notes.txt") });
            Call("listView_DragDrop", null, new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

            // One file from AddFiles, two from the folder scan (including the nested one with an
            // upper-case extension) and one from the drop, with the text file skipped: 4 in all,
            // in both the catalogue and the current album.
            Assert.Equal(4, Set.Main.Count);
            Assert.Equal(4, album.Count);
            Assert.Equal("Wallpapers: 4", Get<Label>("wallpaperCountLabel").Text);
            Assert.Equal(4, Get<ListView>("listView").VirtualListSize);
            var first = Get<ListView>("listView").Items[0];
            // Previews are made on another thread, so this polls for the first one up to 100
            // times, 50 ms apart.
            for (int i = 0; i < 100 && !PreviewHelper.ExistsPreview(album.Get(0)); i++)
                Thread.Sleep(50);
            Assert.True(PreviewHelper.ExistsPreview(album.Get(0)));
            // A picture a little wider than tall fits whole into the box, with a margin each side.
            using (var preview = new Bitmap(PreviewHelper.GetPreviewPath(album.Get(0))))
            {
                // An alpha of 0 at x 2 shows that the side margin is transparent.
                Assert.Equal(0, preview.GetPixel(2, 60).A);
                Assert.Equal(Color.Blue.ToArgb(), preview.GetPixel(80, 60).ToArgb());
            }
            // What the generator reports from its own thread, before the logon list was ever
            // shown and after the window closed.
            Call("OnPreviewGenerated", null, new PreviewGenerator.PreviewEventArgs(album.Get(0)));
            form.Close();
            // Both calls must return without throwing, the second after the window has closed.
            Call("OnPreviewGenerated", null, new PreviewGenerator.PreviewEventArgs(album.Get(0)));
        }

        [Fact]
        public void RemovingAsksAndTheCheckBoxDecidesAboutOtherAlbums()
        {
            var a = Set.Main.Add(TestSupport.Picture("rm1.png", 10, 10, Color.Red));
            var b = Set.Main.Add(TestSupport.Picture("rm2.png", 10, 10, Color.Red));
            var c = Set.Main.Add(TestSupport.Picture("rm3.png", 10, 10, Color.Red));
            var album = NewAlbum("Remove");
            album.Add(a);
            album.Add(b);
            Open(livewall.TabPage.tabWallpapers);
            var list = Get<ListView>("listView");

            // The list now shows the album, so index 0 is a.
            Call("SwitchToSet", album);
            list.SelectedIndices.Add(0);
            // Yes with the check box left clear removes a from the album only; the catalogue keeps
            // 3.
            answers.Enqueue(Click("Yes"));
            Handler("RemoveButtonClick");
            Assert.Equal(1, album.Count);
            Assert.Equal(3, Set.Main.Count);

            list.SelectedIndices.Clear();
            list.SelectedIndices.Add(0);
            // Ticking the box before Yes removes b from the catalogue as well, leaving 2 there and
            // none in the album.
            answers.Enqueue(f => f.BeginInvoke((MethodInvoker)(() => { All(f).OfType<CheckBox>().First().Checked = true; Click("Yes")(f); })));
            Handler("RemoveButtonClick");
            Assert.Equal(0, album.Count);
            Assert.Equal(2, Set.Main.Count);

            Call("SwitchToSet", Set.Main);
            list.SelectedIndices.Clear();
            list.SelectedIndices.Add(0);
            // In the main set, No keeps everything. The next try with Yes removes the selected a,
            // which leaves only c.
            answers.Enqueue(Click("No"));
            Handler("RemoveButtonClick");
            Assert.Equal(2, Set.Main.Count);
            answers.Enqueue(Click("Yes"));
            Handler("RemoveButtonClick");
            Assert.Equal(new[] { c }, new[] { Set.Main.Get(0) });
            // Four confirmations: two for the album and two for the main set.
            Assert.Equal(4, dialogs.Count);
        }

        [Fact]
        public void ListMenuSetsShowsAndOpens()
        {
            string wide = TestSupport.Picture("menu-wide.png", SystemInformation.VirtualScreen.Width, 20, Color.Red);
            string small = TestSupport.Picture("menu-small.png", 20, 20, Color.Red);
            Set.Main.Add(wide);
            Set.Main.Add(small);
            Open(livewall.TabPage.tabWallpapers);
            var list = Get<ListView>("listView");
            var wideItem = Get<ToolStripMenuItem>("menuItemSetupWide");

            // Item 0 is the screen-wide picture, so the menu offers its wide entry.
            list.FocusedItem = list.Items[0];
            Call("listMenu_Opening", null, new System.ComponentModel.CancelEventArgs());
            Assert.True(wideItem.Available || wideItem.Visible);
            Handler("menuItemSetupWide_Click");
            Handler("menuItemSetup_Click");
            // Setting the picture as wide and setting it normally each hand one call to the
            // recorder.
            Assert.Equal(2, recorder.Calls.Count);
            answers.Enqueue(Click("OK"));
            Handler("menuItemInform_Click");
            Assert.Equal(new[] { "About the picture" }, dialogs.ToArray());
            // The stub folder goes first on PATH so that the open-folder command starts the stub
            // explorer, whose printed arguments are checked. The sleep gives that process time to
            // print.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(TestSupport.Root, "stubs", "bin") + ":" + Environment.GetEnvironmentVariable("PATH"));
            string output = TestSupport.NativeOutput(() => { Handler("menuItemOpenFolder_Click"); Thread.Sleep(1000); });
            Assert.Contains("explorer: /select, " + wide, output);

            list.FocusedItem = list.Items[1];
            Call("listMenu_Opening", null, new System.ComponentModel.CancelEventArgs());
            // The small picture is not screen-wide, so the wide entry is hidden.
            Assert.False(wideItem.Visible);
            // With its file deleted, setting the picture shows a message that OK dismisses and
            // makes no call to the recorder, so the count stays 2.
            File.Delete(small);
            answers.Enqueue(Click("OK"));
            Handler("menuItemSetup_Click");
            Assert.Equal(2, recorder.Calls.Count);
        }

        [Fact]
        public void AlbumTreeNamesDeletesMovesAndSwitches()
        {
            NewAlbum("Sea");
            Open(livewall.TabPage.tabWallpapers);
            var tree = Get<TreeViewAdv>("treeView");
            var groups = Services.Get<SetGroups>();

            // AddSet keeps asking for a name until one is taken. The empty name is refused and OK
            // closes that message; Sea is refused because it exists and OK closes that message
            // too; Lake is taken, so the album list under All wallpapers reads Sea, Lake.
            answers.Enqueue(Type(""));
            answers.Enqueue(Click("OK"));
            answers.Enqueue(Type("Sea"));
            answers.Enqueue(Click("OK"));
            answers.Enqueue(Type("Lake"));
            Call("AddSet");
            Assert.Equal(new[] { "All wallpapers", "Sea", "Lake" }, tree.Root.Children[0].Children.Select(n => ((Node)n.Tag).Text).ToArray());

            // Child 2 of the first root node is Lake. Both moves up leave it at group index 1, so
            // the second move changes nothing.
            tree.SelectedNode = tree.Root.Children[0].Children[2];
            Handler("toolStripMoveSetUp_Click");
            Assert.Equal("Lake", groups.UserGroup.Get(1).Name);
            Handler("toolStripMoveSetUp_Click");
            Assert.Equal("Lake", groups.UserGroup.Get(1).Name);

            // The album at tree child 1 is renamed to Pond and marked as a favourite; Pond is then
            // expected at group index 1.
            tree.SelectedNode = tree.Root.Children[0].Children[1];
            answers.Enqueue(Type("Pond"));
            Call("RenameSet");
            Assert.Equal("Pond", groups.UserGroup.Get(1).Name);
            Handler("toolStripMarkFavourite_Click");
            Assert.Contains(groups.UserGroup.Get(1), Set.Favourite);

            // A click on the selected node makes Pond current. Deleting the current album,
            // confirmed with Yes, falls back to the main set.
            Handler("treeView_Click");
            Assert.Equal("Pond", Set.Current.Name);
            answers.Enqueue(Click("Yes"));
            Handler("toolStripDeleteSet_Click");
            Assert.Null(groups.UserGroup.GetByName("Pond"));
            Assert.Same(Set.Main, Set.Current);

            // Root child 1 holds the folder albums: clicking it loads the folder group and expands
            // the node.
            tree.SelectedNode = tree.Root.Children[1];
            Handler("treeView_Click");
            Assert.True(groups.FolderGroup.Loaded && tree.Root.Children[1].IsExpanded);
        }

        [Fact]
        public void AFolderAlbumPickedReopensOnAllWallpapers()
        {
            NewAlbum("Sea");
            string path = TestSupport.Picture("folder-album.png", 20, 10, Color.Green);
            Set.Main.Add(path);
            Open(livewall.TabPage.tabWallpapers);
            var tree = Get<TreeViewAdv>("treeView");
            tree.SelectedNode = tree.Root.Children[1];
            Handler("treeView_Click");
            // The folder node is picked by the picture's directory, so folders left by other tests
            // do not matter.
            tree.SelectedNode = tree.Root.Children[1].Children.First(n => ((FolderSet)((Node)n.Tag).Tag).FolderPath == Path.GetDirectoryName(path));
            Handler("treeView_Click");
            Assert.IsType<FolderSet>(Set.Current);
            form.Close();

            // Reopened after a folder album was current, the window is expected to start on the
            // main set.
            Open(livewall.TabPage.tabWallpapers);
            Assert.Same(Set.Main, Set.Current);
        }

        [Fact]
        public void LogonPageAppliesDefaultsAndCancels()
        {
            const string key = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Authentication\LogonUI\Background";
            string path = TestSupport.Picture("logon-page.png", 64, 48, Color.Red);
            Set.Main.Add(path);
            Open(livewall.TabPage.tabLogon);
            var tabs = Get<TabControl>("tabControl1");
            // The tab's Selected handler is called directly so the logon list fills; one
            // catalogued picture gives one item.
            Call("tabControl1_Selected", null, new TabControlEventArgs(Get<System.Windows.Forms.TabPage>("tabLogon"), 2, TabControlAction.Selected));
            Assert.Equal(1, Get<ListView>("logonsView").VirtualListSize);

            // logonFilename is a private property, and setting it loads the preview box.
            form.GetType().GetProperty("logonFilename", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, path);
            Assert.NotNull(Get<PictureBox>("pictureBoxPreview").Image);
            Handler("buttonLogonApply_Click");
            using (var k = Registry.LocalMachine.OpenSubKey(key))
                Assert.Equal(1, k.GetValue("OEMBackground"));
            // Apply disables itself once the setting is written.
            Assert.False(Get<Button>("buttonLogonApply").Enabled);
            answers.Enqueue(Click("OK"));
            // Default asks for confirmation, answered OK, then sets the flag back to 0; Cancel
            // then returns to the first tab.
            Handler("buttonLogonDefault_Click");
            using (var k = Registry.LocalMachine.OpenSubKey(key))
                Assert.Equal(0, k.GetValue("OEMBackground"));
            Get<Button>("buttonLogonCancel").PerformClick();
            Assert.Equal(0, tabs.SelectedIndex);
        }

        [Fact]
        public void PictureAddedAfterTheLogonListWasShownJoinsItNextTime()
        {
            // The logon list is first shown empty, as in a new catalogue.
            Open(livewall.TabPage.tabLogon);
            var tabs = Get<TabControl>("tabControl1");
            // The tab is left before the picture is added, so the list has to pick it up when the
            // tab is shown again.
            tabs.SelectedIndex = 0;
            string path = TestSupport.Picture("logon-new.png", 20, 10, Color.Blue);
            Call("AddFiles", (object)new[] { path });
            // What the preview generator reports, from its own thread, once the preview is made.
            Call("OnPreviewGenerated", null, new PreviewGenerator.PreviewEventArgs(Set.Main.Get(path)));

            // Shown as a click on the tab shows it, so the list asks for its items.
            tabs.SelectedTab = Get<System.Windows.Forms.TabPage>("tabLogon");
            var logonsView = Get<ListView>("logonsView");
            // The picture added while the tab was hidden is now the single item, tagged with its
            // path.
            Assert.Equal(1, logonsView.VirtualListSize);
            Assert.Equal(path, logonsView.Items[0].Tag);
        }

        [Fact]
        public void OptionsAreStoredAndComeBack()
        {
            Open(livewall.TabPage.tabOptions);
            Get<CheckBox>("onStartChange").Checked = true;
            Get<CheckBox>("useInterval").Checked = true;
            Get<NumericUpDown>("changeValue").Value = 3;
            Get<ComboBox>("changeType").SelectedIndex = 1;
            Get<RadioButton>("radioNext").Checked = true;
            Get<CheckBox>("showNews").Checked = true;
            // The Color property is set through reflection on whatever type the colour control
            // has.
            Get<Control>("backgroundColor").GetType().GetProperty("Color").SetValue(Get<Control>("backgroundColor"), Color.Navy);
            Get<Button>("placeTile").PerformClick();
            // The size is stored when the window closes, in the text form the Size type prints.
            form.Size = new Size(700, 500);
            Set.Main.Add(TestSupport.Picture("apply.png", 20, 20, Color.Red));
            values["CurrentWallpaper"] = Set.Main.Get(0).path;
            Handler("applyButton_Click");
            Assert.Equal(1, recorder.Calls.Count);
            Assert.False(Get<Button>("applyButton").Enabled);
            form.Close();

            // Interval 3 with unit index 1 is stored as 180, so that unit counts 60: 3 x 60 = 180.
            Assert.Equal(new[] { "1", "1", "180", "1", "1", Color.Navy.ToArgb().ToString(), "{Width=700, Height=500}" },
                new[] { values["ChangeOnStart"], values["UseInterval"], values["Interval"], values["NextWallpaper"], values["ShowNews"], values["BackColor"], values["optFormSize"] });
            Assert.Equal(ResizeType.Tile, Services.Get<Desktop>().Resize);
            Open(livewall.TabPage.tabOptions);
            Assert.True(Get<CheckBox>("onStartChange").Checked && Get<CheckBox>("useInterval").Checked && Get<RadioButton>("radioNext").Checked);
            // Reopened, the window reads the same 180 back through ChangeInterval and restores the
            // stored size.
            Assert.Equal(180, (int)form.GetType().GetProperty("ChangeInterval").GetValue(form));
            Assert.Equal(new Size(700, 500), form.Size);
        }

        [Fact]
        public void CollectionLinkToAPictureIsDownloadedIntoTheCatalogue()
        {
            var picture = File.ReadAllBytes(TestSupport.Picture("site.png", 30, 20, Color.Red));
            string url;
            // The local server answers with the picture's bytes and gives back its base url.
            var listener = TestSupport.Serve(() => picture, out url);
            string name = "download-" + Guid.NewGuid().ToString("N") + ".png";
            Open(livewall.TabPage.tabWallpapers);
            try
            {
                var page = new ExtendedWebBrowser2.BrowserExtendedNavigatingEventArgs(new Uri(url + "page.html"));
                // A link to a page passes through: Cancel stays false.
                Call("browser_StartNewWindow", null, page);
                Assert.False(page.Cancel);
                var link = new ExtendedWebBrowser2.BrowserExtendedNavigatingEventArgs(new Uri(url + "wallpapers/" + name));
                // A picture link under wallpapers/ asks whether to download it. Yes saves the
                // picture under Globals.PicFolder with the link's file name, adds it to the
                // catalogue and cancels the navigation.
                answers.Enqueue(Click("Yes"));
                Call("browser_StartNewWindow", null, link);
                Assert.True(link.Cancel);
            }
            finally
            {
                // Stopped in finally, so a failed assertion does not leave the listener running.
                listener.Stop();
            }
            string saved = Path.Combine(Globals.PicFolder, name);
            Assert.Equal(picture, File.ReadAllBytes(saved));
            Assert.NotNull(Set.Main.Get(saved));
        }
    }
}
