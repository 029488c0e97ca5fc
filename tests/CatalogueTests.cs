/*
 * Tests the picture catalogue and its albums. Each test adds pictures to the main set, or builds,
 * renames, moves and deletes albums in a UserSetGroup, saves with ImmediateUpdate, and then opens
 * a second Database on Globals.DatabasePath to check what reached the file. A save must therefore
 * run before each reopen. Other tests cover ids handed out while a save runs on another thread, a
 * failed save that is retried, the preview upgrade done by Initialize, folder albums built from
 * image paths, and small plural and parsing helpers.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using livewall;
using livewall.Sets;
using livewall.Utils;
using Xunit;

namespace Tests
{
    public class CatalogueTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts from the database
        /// TestSupport.Fresh returns.
        /// </summary>
        Database db = TestSupport.Fresh();

        /// <summary>
        /// Collects album names in the group's index order, 0 to Count-1, so assertions check order
        /// as well as membership.
        /// </summary>
        static string[] Names(UserSetGroup group)
        {
            return Enumerable.Range(0, group.Count).Select(i => group.Get(i).Name).ToArray();
        }

        [Fact]
        public void CatalogueAndAlbumsComeBackAfterReload()
        {
            var a = Set.Main.Add(TestSupport.Picture("a.png", 40, 30, Color.Red));
            var b = Set.Main.Add(TestSupport.Picture("b.png", 40, 30, Color.Blue));
            // Adding a path that is already in the catalogue returns null instead of making a
            // second row; a.path was added two lines above.
            Assert.Null(Set.Main.Add(a.path));
            // Reading a picture's size and comment leaves its file closed.
            Assert.DoesNotContain(b.path, TestSupport.OpenFiles());
            var group = new UserSetGroup(db, db);
            group.Init();
            foreach (var name in new[] { "one", "two", "three" })
            {
                // The row is created and named first, then wrapped in a UserSet and added to the
                // group.
                var row = UserSet.AddNewUserSet(db, db);
                row.name = name;
                group.Add(new UserSet(row, db, db));
            }
            var album = group.GetByName("one");
            album.Add(a);
            album.Add(b);
            // Adding a a second time must not make a duplicate item: after the reload the album
            // holds exactly a then b, with a count of 2.
            album.Add(a);
            album.Name = "first";
            // With one, two, three at places 0, 1, 2, moving one to place 2 gives two, three,
            // first. Deleting three then leaves two, first, and the stored places are expected to
            // be renumbered to 0 and 1.
            group.Move(album, 2);
            group.Delete(group.GetByName("three"));
            // Nothing below is read from db: the new Database opens the file on disk, so it sees
            // only what this save wrote.
            db.ImmediateUpdate();

            var again = new Database(livewall.GlobalValues.Globals.DatabasePath);
            // The images come back in insertion order a, b, with no row for the refused duplicate.
            Assert.Equal(new[] { a.path, b.path }, again.Images.Select(r => r.path).ToArray());
            var reloaded = new UserSetGroup(again, again);
            reloaded.Init();
            Assert.Equal(new[] { "two", "first" }, Names(reloaded));
            // Places are sorted before the comparison, so the check is on the values and not on
            // row order.
            Assert.Equal(new long[] { 0, 1 }, again.Sets.Select(r => r.place).OrderBy(p => p).ToArray());
            var first = reloaded.GetByName("first");
            Assert.Equal(2, first.Count);
            Assert.Equal(new[] { a.path, b.path }, new[] { first.Get(0).path, first.Get(1).path });
        }

        [Fact]
        public void DeletingTheMiddleAlbumRenumbersPlaces()
        {
            var group = new UserSetGroup(db, db);
            for (int i = 0; i < 3; i++)
                group.Add(new UserSet(UserSet.AddNewUserSet(db, db), db, db));
            // Deleting index 1 from places 0, 1, 2 leaves the album that was at place 2, which
            // must move to place 1 so the places stay contiguous.
            group.Delete(group.Get(1));
            Assert.Equal(new[] { 0, 1 }, new[] { ((UserSet)group.Get(0)).Place, ((UserSet)group.Get(1)).Place });
        }

        [Fact]
        public void ANewAlbumDoesNotGetTheItemsOfADeletedOne()
        {
            var group = new UserSetGroup(db, db);
            var old = new UserSet(UserSet.AddNewUserSet(db, db), db, db);
            group.Add(old);
            old.Add(Set.Main.Add(TestSupport.Picture("deleted-album1.png", 10, 10, Color.Red)));
            old.Add(Set.Main.Add(TestSupport.Picture("deleted-album2.png", 10, 10, Color.Blue)));
            // Saved before the delete so the items exist in the file; the second save must then
            // remove them.
            db.ImmediateUpdate();
            group.Delete(old);
            db.ImmediateUpdate();

            var fresh = new UserSet(UserSet.AddNewUserSet(db, db), db, db);
            // The new album takes the deleted album's id, so items left under that id would join
            // it. Zero items in memory and in the file shows they were removed, while both images
            // stay.
            Assert.Equal(old.ID, fresh.ID);
            Assert.Equal(0, fresh.Count);
            var again = new Database(livewall.GlobalValues.Globals.DatabasePath);
            Assert.Equal(2, again.Images.Count);
            Assert.Equal(0, again.SetItems.Count);
        }

        [Fact]
        public void APictureAddedAfterTheCatalogueIsOpenedAgainIsSaved()
        {
            var a = Set.Main.Add(TestSupport.Picture("restart-a.png", 10, 10, Color.Red));
            db.ImmediateUpdate();
            // Opened again on the same file, as a restart does.
            var again = new Database(livewall.GlobalValues.Globals.DatabasePath);
            // A MainSet over the reopened database adds b; after its save, the file must hold a
            // then b.
            var b = new MainSet(again, again).Add(TestSupport.Picture("restart-b.png", 10, 10, Color.Blue));
            again.ImmediateUpdate();
            Assert.Equal(new[] { a.path, b.path }, new Database(livewall.GlobalValues.Globals.DatabasePath).Images.Select(r => r.path).ToArray());
        }

        [Fact]
        public void AFailedSaveIsReportedAndTheNextSaveWritesItsRows()
        {
            // a is added but not saved before the file is removed.
            var a = Set.Main.Add(TestSupport.Picture("unsaved.png", 10, 10, Color.Red));
            // The catalogue file is gone: the empty one the save opens has no tables.
            File.Delete(livewall.GlobalValues.Globals.DatabasePath);
            // The failed save surfaces to the caller as a DbException.
            Assert.ThrowsAny<System.Data.Common.DbException>(() => db.ImmediateUpdate());
            // WaitUpdateComplete runs on a background thread, so a wait that never ends shows as a
            // failed 5-second Join instead of blocking the run; it has to return after a failed
            // save too.
            var wait = new Thread(db.WaitUpdateComplete) { IsBackground = true };
            wait.Start();
            Assert.True(wait.Join(5000));

            // Opening a Database on the just-deleted path leaves a file that the next save from db
            // can write into.
            File.Delete(livewall.GlobalValues.Globals.DatabasePath);
            new Database(livewall.GlobalValues.Globals.DatabasePath);
            // The rows the failed save did not write must still be pending, so this save writes a.
            db.ImmediateUpdate();
            Assert.Equal(new[] { a.path }, new Database(livewall.GlobalValues.Globals.DatabasePath).Images.Select(r => r.path).ToArray());
        }

        [Fact]
        public void PicturesAndAlbumsAddedWhileASaveRunsKeepDistinctIds()
        {
            var a = Set.Main.Add(TestSupport.Picture("saving-a.png", 10, 10, Color.Red));
            var first = UserSet.AddNewUserSet(db, db);
            WallpapersDataset.ImageRow b;
            WallpapersDataset.SetRow second;
            // The save runs on its own thread so that this test can hold the SetItems lock and add
            // rows while the save is partway through.
            var save = new Thread(db.ImmediateUpdate);
            // The save writes the images, then the albums, then waits here for the set items.
            lock (db.SetItems)
            {
                save.Start();
                // first turns Unchanged once the save has written the albums.
                while (first.RowState != DataRowState.Unchanged)
                    Thread.Sleep(1);
                // Taking and at once releasing the Sets lock waits until the save has let go of
                // it, so the adds below happen while the save is blocked on SetItems.
                lock (db.Sets) { }
                b = Set.Main.Add(TestSupport.Picture("saving-b.png", 10, 10, Color.Green));
                second = UserSet.AddNewUserSet(db, db);
            }
            save.Join();
            var c = Set.Main.Add(TestSupport.Picture("saving-c.png", 10, 10, Color.Blue));
            var third = UserSet.AddNewUserSet(db, db);

            // Ids handed out during and after the save must not repeat earlier ones: three
            // pictures and three albums each give a Distinct count of 3.
            Assert.Equal(3, new[] { a.id, b.id, c.id }.Distinct().Count());
            Assert.Equal(3, new[] { first.id, second.id, third.id }.Distinct().Count());
            // A final save and reopen checks that every row reached the file.
            db.ImmediateUpdate();
            var again = new Database(livewall.GlobalValues.Globals.DatabasePath);
            Assert.Equal(3, again.Images.Count);
            Assert.Equal(3, again.Sets.Count);
        }

        [Fact]
        public void PreviewsUpgradeWritesThumbsToFiles()
        {
            var row = Set.Main.Add(TestSupport.Picture("thumb.png", 40, 30, Color.Green));
            // A thumb kept in the image row is what Initialize is expected to move out into a
            // preview file.
            row.thumb = new byte[] { 1, 2, 3 };
            db.ImmediateUpdate();
            // The preview folder is removed so that the file checked below can only have come from
            // Initialize.
            if (Directory.Exists(PreviewHelper.PreviewFolder))
                Directory.Delete(PreviewHelper.PreviewFolder, true);

            db.Initialize();

            // Preview names are the id zero-padded to seven digits, for example id 42 gives
            // 0000042.png.
            string preview = Path.Combine(PreviewHelper.PreviewFolder, string.Format("{0:D7}.png", row.id));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(preview));
            // After TestSupport.WaitForSave and one more explicit save, no reopened row may keep a
            // thumb.
            TestSupport.WaitForSave(db);
            db.ImmediateUpdate();
            Assert.True(new Database(livewall.GlobalValues.Globals.DatabasePath).Images.All(r => r.thumb == null));
        }

        [Fact]
        public void FolderAlbumsFollowTheImages()
        {
            // The sub folder must exist before a picture can be written into it.
            Directory.CreateDirectory(Path.Combine(TestSupport.Temp, "sub"));
            var a = Set.Main.Add(TestSupport.Picture("fa.png", 10, 10, Color.Red));
            var b = Set.Main.Add(TestSupport.Picture(Path.Combine("sub", "fb.png"), 10, 10, Color.Red));
            var folders = new FolderSetGroup(db);
            // LoadImages builds one folder album for each folder among the catalogued paths, which
            // gives two here.
            folders.LoadImages();

            Assert.Equal(2, folders.Count);
            // No folder order is assumed: the sub album is found as the one whose first picture is
            // b.
            var sub = (FolderSet)Enumerable.Range(0, 2).Select(folders.Get).First(s => s.Get(0) == b);
            Assert.Equal(Path.Combine(TestSupport.Temp, "sub"), sub.FolderPath);
            // Delete takes an image row; removing the only picture in sub drops that folder album,
            // leaving the one that holds a.
            folders.Delete(b);
            Assert.Equal(1, folders.Count);
            Assert.Equal(a, folders.Get(0).Get(0));
        }

        [Fact]
        public void PluralFormsAndFallbacks()
        {
            // Expected choices: 1 and 21 take the first form, 3 and 102 the second, and 5 and 12
            // the third, so 12 does not follow its last digit.
            Assert.Equal(new[] { "one", "few", "many", "many", "one", "few" },
                new[] { 1, 3, 5, 12, 21, 102 }.Select(n => Padej.Get(n, "one", "few", "many")).ToArray());
            // Text that does not parse gives the default, and so does an empty date string.
            Assert.Equal(7, Functions.StrToIntDef("x", 7));
            Assert.Equal(42, Functions.StrToIntDef("42", 7));
            Assert.Equal(new DateTime(1999, 1, 1), Functions.StrToDateTimeDef("", new DateTime(1999, 1, 1)));
        }
    }
}
