using System.Data;

namespace livewall.Sets
{
    /// <summary>
    /// The whole catalogue: every image, in the order it was added.
    /// </summary>
    public class MainSet : Set
    {
        protected DataView view;
        private ISetsDatabase setsDB;

        [Ninject.Inject]
        public MainSet(IImagesDatabase imagesDB, ISetsDatabase setsDB)
            : base(imagesDB)
        {
            this.setsDB = setsDB;
            m_id = -1;
            Name = Properties.Resources.mainSetName;
            view = new DataView(Images, "", "id", DataViewRowState.CurrentRows);
        }

        public override int Count
        {
            get { return view.Count; }
        }

        public override WallpapersDataset.ImageRow Get(int index)
        {
            if (index < 0 || index >= view.Count)
                return null;
            return (WallpapersDataset.ImageRow)view[index].Row;
        }

        public override int IndexOf(WallpapersDataset.ImageRow image)
        {
            return image == null ? -1 : view.Find(image.id);
        }

        /// <summary>
        /// Adds the file to the catalogue and returns its new row, or null when the path is
        /// already there.
        /// </summary>
        public WallpapersDataset.ImageRow Add(string path)
        {
            if (viewPath.Find(path) >= 0)
                return null;
            var info = PreviewHelper.GetImageInfo(path);
            var row = Images.NewImageRow();
            row.id = imagesDB.NextImageId();
            row.path = path;
            row.info = info.info ?? "";
            row.width = info.size.Width;
            row.height = info.size.Height;
            row.rating = 0;
            row.deleted = false;
            Images.AddImageRow(row);
            return row;
        }

        public override void Add(WallpapersDataset.ImageRow image)
        {
        }

        /// <summary>
        /// Removes the image from the catalogue and so from every album.
        /// </summary>
        public override bool Delete(WallpapersDataset.ImageRow image)
        {
            if (image == null || image.RowState == DataRowState.Deleted || image.RowState == DataRowState.Detached)
                return false;
            foreach (WallpapersDataset.SetItemRow item in setsDB.SetItems.Select(string.Format("image_id={0}", image.id)))
                item.Delete();
            PreviewHelper.DeletePreview(image);
            image.Delete();
            return true;
        }
    }

    /// <summary>
    /// The pictures offered on the logon tab: the catalogue's images, read-only.
    /// </summary>
    public class LogonSet : MainSet
    {
        public LogonSet(IImagesDatabase imagesDB, ISetsDatabase setsDB)
            : base(imagesDB, setsDB)
        {
        }

        public override bool ReadOnly
        {
            get { return true; }
        }

        public override bool Delete(WallpapersDataset.ImageRow image)
        {
            return false;
        }
    }

    /// <summary>
    /// The catalogue images that lie in one folder; read-only.
    /// </summary>
    public class FolderSet : Set
    {
        public string FolderPath { get; private set; }

        public FolderSet(IImagesDatabase imagesDB, string folderPath)
            : base(imagesDB)
        {
            // A folder album has no row of its own: it takes the main set's -1, so the CurrentSet it
            // stores is never an album's id and brings back "All wallpapers".
            m_id = -1;
            FolderPath = folderPath;
            Name = System.IO.Path.GetFileName(folderPath.TrimEnd(System.IO.Path.DirectorySeparatorChar));
            if (Name == "")
                Name = folderPath;
        }

        public override bool ReadOnly
        {
            get { return true; }
        }
    }
}
