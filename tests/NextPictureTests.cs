/*
 * Checks how IRandomImage picks the next wallpaper from Set.Current: NextWallpaper "0" picks in
 * random order and "1" walks the album in order. The Album helper builds a UserSet from paths,
 * adding each one to the catalogue or reusing its existing row, and makes it current. Empty albums
 * and files that do not exist give an empty string. The recent list that random order uses to
 * avoid repeats keeps the newest hundred ids.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using livewall;
using livewall.Sets;
using Xunit;

namespace Tests
{
    public class NextPictureTests
    {
        Database db = TestSupport.Fresh();
        IValues values = Services.Get<IValues>();

        UserSet Album(params string[] paths)
        {
            var album = new UserSet(UserSet.AddNewUserSet(db, db), db, db);
            foreach (var path in paths)
                album.Add(Set.Main.Add(path) ?? Set.Main.Get(path));
            Set.Current = album;
            return album;
        }

        [Fact]
        public void RandomOrderPicksFromTheAlbumAvoidingRecentOnes()
        {
            var paths = Enumerable.Range(0, 6).Select(i => TestSupport.Picture("r" + i + ".png", 8, 8, Color.Red)).ToArray();
            Album(paths);
            values["NextWallpaper"] = "0";
            var random = Services.Get<IRandomImage>();
            // Three picks in a row, each expected to be one of the album's files.
            var picked = Enumerable.Range(0, 3).Select(i => random.GetNextWallpaper(false)).ToArray();
            Assert.All(picked, p => Assert.Contains(p, paths));
            // With 6 images, the last two shown are among the most recent 45% and never come back at once.
            Assert.NotEqual(picked[1], picked[2]);
            Assert.NotEqual(picked[0], picked[1]);
        }

        [Fact]
        public void InOrderWalksTheAlbumAndWraps()
        {
            var paths = Enumerable.Range(0, 3).Select(i => TestSupport.Picture("o" + i + ".png", 8, 8, Color.Red)).ToArray();
            Album(paths);
            values["NextWallpaper"] = "1";
            values["CurrentWallpaper"] = "";
            var random = Services.Get<IRandomImage>();
            // An empty CurrentWallpaper starts at the first picture; after the third picture the
            // walk wraps back to the first.
            Assert.Equal(new[] { paths[0], paths[1], paths[2], paths[0] }, Enumerable.Range(0, 4).Select(i => random.GetNextWallpaper(false)).ToArray());
            // A stored picture that the catalogue does not hold starts the walk at the first one.
            values["CurrentWallpaper"] = Path.Combine(TestSupport.Temp, "elsewhere.png");
            Assert.Equal(paths[0], random.GetNextWallpaper(false));
        }

        [Fact]
        public void MissingFilesOrAnEmptyAlbumGiveNothing()
        {
            var random = Services.Get<IRandomImage>();
            // An empty album's GetNext gives null, while GetNextWallpaper reports the same case as
            // an empty string.
            Assert.Null(Album().GetNext(""));
            Assert.Equal("", random.GetNextWallpaper(false));
            Album(Path.Combine(TestSupport.Temp, "gone1.png"), Path.Combine(TestSupport.Temp, "gone2.png"));
            values["NextWallpaper"] = "1";
            values["CurrentWallpaper"] = "";
            // The album holds paths with no files behind them, and in-order, wide-only and random
            // picks all give an empty string.
            Assert.Equal("", random.GetNextWallpaper(false));
            // None of them is as wide as the desktop.
            Assert.Equal("", random.GetNextWallpaper(true));
            values["NextWallpaper"] = "0";
            Assert.Equal("", random.GetNextWallpaper(false));
        }

        [Fact]
        public void RecentListKeepsTheNewestHundred()
        {
            // Built from a comma list of 120 ids, more than the 100 it is expected to keep.
            var random = new RandomImage(string.Join(",", Enumerable.Range(1, 120)), values);
            // Entries that are not numbers, such as x, are dropped when the list is read.
            Assert.Equal("1,2,3", new RandomImage("1,2,x,3", values).GetRecentList());
            Set.Current = Set.Main;
            Set.Main.Add(TestSupport.Picture("recent.png", 8, 8, Color.Red));
            values["NextWallpaper"] = "0";
            random.GetNextWallpaper(false);
            var list = random.GetRecentList().Split(',');
            Assert.Equal(100, list.Length);
            // After one pick the list still has 100 entries and "1" sits second, so the new id
            // goes to the front and the oldest entry is dropped from the end.
            Assert.Equal("1", list[1]);
        }
    }
}
