using System;
using System.Collections.Generic;
using System.IO;
using livewall.DesktopManager;
using livewall.Sets;

namespace livewall
{
    // This class is intended to provide the path to the image that should appear next,
    // picked either at random or in order from the current set.
    public class RandomImage:IRandomImage
    {
        Random rnd;

        private IValues values;

        /// <summary>
        /// Kept in IValues rather than a field, so GetNextImage resumes from whatever path is
        /// stored there.
        /// </summary>
        private string currentWallpaper
        {
            get
            {
                return values["CurrentWallpaper"];
            }
            set
            {
                values["CurrentWallpaper"] = value;
            }
        }

        /// <summary>
        /// Image ids, most recent first; GetRandomWallpaper keeps at most 100 entries.
        /// </summary>
        private List<int> recentImages = new List<int>();

        public RandomImage(string recentList, IValues values)
        {
            this.values = values;
            rnd = new Random(DateTime.Now.TimeOfDay.Milliseconds);
            FillRecentImages(recentList);
        }

        /// <summary>
        /// Ids keep the order of the list GetRecentList made, so "9,7,5" loads as [9,7,5]; parts
        /// that fail to parse are skipped.
        /// </summary>
        private void FillRecentImages(string recentList)
        {
            // An empty string means there is no history.
            if (recentList == String.Empty)
                return;

            string[] image_ids = recentList.Split(new char[] { ',' });

            foreach(string image_id in image_ids)
            {
                try
                {
                    recentImages.Add(Convert.ToInt32(image_id));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Joins ids in list order with commas, e.g. [9,7,5] gives "9,7,5"; an empty list gives "".
        /// </summary>
        public string GetRecentList()
        {
            string result = "";

            foreach (int id in recentImages)
            {
                result += ( id.ToString() + "," );
            }

            if ( result.Length > 0 )
                result = result.Remove( result.Length - 1 );

            return result;
        }

        public string GetNextWallpaper(bool wide)
        {
            if (values["NextWallpaper"] != "1")
                return GetRandomWallpaper(wide);
            else
                return GetNextImage(wide);
        }

        private string GetRandomWallpaper(bool wide)
        {
            string result = "";
            if (Set.Current.Count == 0)
                return "";


            // At most 20 draws are made to find a file that exists on disk; after that the result
            // is "".
            int acount = 20;
            int index;
            Set current_set = null; 

            Desktop d = Services.Get<Desktop>(); 
            if (wide) current_set = Set.GetWide(d.Width);
            else current_set = Set.Current;

            do
            {
                if (current_set.Count > 1)
                {
                    do
                    {
                        
                        index = rnd.Next(0, current_set.Count);
                        int reindx = recentImages.IndexOf((int)current_set.Get(index).id);
                        // Redraw while the image is among the most recent 45% of the set size:
                        // with 40 images, ids at positions 0 to 18 of the recent list are
                        // rejected.
                        if (reindx < 0 || reindx > current_set.Count*0.45)
                            break;

                    }
                    while (true);
                }
                else
                    index = 0;


                WallpapersDataset.ImageRow row = current_set.Get(index);
                
                if (row != null)
                {
                    result = row.path.ToString();
                    // The drawn id goes to the front and the list is trimmed to 100.
                    recentImages.Insert(0, (int)row.id);
                    try
                    {
                        if (recentImages.Count > 100)
                            recentImages.RemoveRange(100, recentImages.Count - 100);
                    }
                    catch
                    {
                    }
                }
                acount -= 1;
            } while (acount != 0 && !System.IO.File.Exists(result));

            if (!System.IO.File.Exists(result))
                result = "";
            currentWallpaper = result;
            return result;
        }

        private string GetNextImage(bool wide)
        {
            if (Set.Current.Count == 0)
                return "";

            Set showWallpapers;
            Desktop d = Services.Get<Desktop>();
            if (wide)
                showWallpapers = Set.GetWide(d.Width);
            else
                showWallpapers = Set.Current;

            WallpapersDataset.ImageRow nextRow = null;
            // The starting path is remembered so that a walk which comes back to it stops instead
            // of looping; the stored path is then kept if its file exists, else cleared to "".
            string cwall = currentWallpaper;
            do
            {
                // With no stored path the walk starts at the first image of the set.
                if (currentWallpaper != "")
                    nextRow = showWallpapers.GetNext(currentWallpaper);
                else
                    nextRow = showWallpapers.Get(0); 
                // A set with no images (no wide one, say) has nothing to show.
                if (nextRow == null)
                    return "";
                currentWallpaper = nextRow.path;

                if (currentWallpaper == cwall)
                {
                    if (!System.IO.File.Exists(cwall))
                        currentWallpaper = ""; 
                    break;
                }
                // With no stored path, the first image is where the walk would come back to.
                if (cwall == "")
                    cwall = currentWallpaper;
                
            } while (!System.IO.File.Exists(currentWallpaper));
            return currentWallpaper;
        }

    }
}
