/*
 * A set keeps image ids in items and turns them into rows through the shared Images table.
 * Get(path), GetNext and the base IndexOf all call the virtual Count, Get and IndexOf, so they
 * follow overrides such as MainSet's, which works from its own view instead of items. Get(path)
 * looks the path up in viewPath, which is sorted over the whole catalogue, and keeps the row only
 * if this set holds it. The static fields are program-wide; Main is assigned by the SetGroups
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace livewall.Sets
{
    /// <summary>
    /// A list of catalogue images: an album, the whole catalogue or a folder of it.
    /// </summary>
    public abstract class Set
    {
        public static Set Current;
        public static MainSet Main;
        public static List<Set> Favourite = new List<Set>();

        protected int m_id;
        private string name;

        /// <summary>
        /// Image ids, in the set's order.
        /// </summary>
        protected List<long> items = new List<long>();
        protected IImagesDatabase imagesDB;
        protected WallpapersDataset.ImageDataTable Images;

        /// <summary>
        /// Every catalogue image, sorted by path, so that a path can be found.
        /// </summary>
        protected DataView viewPath;

        public Set(IImagesDatabase imagesDB)
        {
            this.imagesDB = imagesDB;
            // With a null imagesDB, Images and viewPath stay null, so only the members that touch
            // neither can be used.
            if (imagesDB != null)
            {
                Images = imagesDB.Images;
                viewPath = new DataView(Images, "", "path", DataViewRowState.CurrentRows);
            }
        }

        public int ID
        {
            get { return m_id; }
        }

        public string Name
        {
            get { return name; }
            set
            {
                // The first assignment, from null, is not a rename, so a constructor that sets
                // Name never calls OnRename; assigning the same name again does not call it
                // either.
                bool renamed = name != null && name != value;
                name = value;
                if (renamed)
                    OnRename();
            }
        }

        public string Description { get; set; }

        public virtual bool ReadOnly
        {
            get { return false; }
        }

        public virtual int Count
        {
            get { return items.Count; }
        }

        public virtual void Load()
        {
        }

        public virtual void Save()
        {
        }

        protected virtual void OnRename()
        {
        }

        public virtual void Add(WallpapersDataset.ImageRow image)
        {
            if (image != null && !items.Contains(image.id))
                items.Add(image.id);
        }

        public virtual WallpapersDataset.ImageRow Get(int index)
        {
            if (index < 0 || index >= items.Count)
                return null;
            // Null when the listed id no longer has a row in Images.
            return Images.FindByid(items[index]);
        }

        public virtual WallpapersDataset.ImageRow Get(string path)
        {
            int i = viewPath.Find(path);
            if (i < 0)
                return null;
            var row = (WallpapersDataset.ImageRow)viewPath[i].Row;
            return IndexOf(row) >= 0 ? row : null;
        }

        public virtual bool Delete(WallpapersDataset.ImageRow image)
        {
            return image != null && items.Remove(image.id);
        }

        /// <summary>
        /// The image after the one at path, wrapping to the first.
        /// </summary>
        public virtual WallpapersDataset.ImageRow GetNext(string path)
        {
            if (Count == 0)
                return null;
            int index = IndexOf(Get(path));
            // E.g. with Count 3 and the path at index 2, 3 is not below 3, so the result is
            // Get(0). A path outside the set gives -1 and also ends in Get(0).
            return Get(index >= 0 && index + 1 < Count ? index + 1 : 0);
        }

        public virtual int IndexOf(WallpapersDataset.ImageRow image)
        {
            if (image == null)
                return -1;
            for (int i = 0; i < Count; i++)
            {
                if (Get(i) == image)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// The images of the current set that are at least width pixels wide.
        /// </summary>
        public static Set GetWide(int width)
        {
            // Main and Current have to be set first. With an empty folder path the result's Name
            // is empty; FolderSet inherits Set.Add, so the wide rows fill its items list.
            var wide = new FolderSet(Main.imagesDB, "");
            for (int i = 0; i < Current.Count; i++)
            {
                var row = Current.Get(i);
                if (row != null && row.width >= width)
                    wide.Add(row);
            }
            return wide;
        }
    }
}
