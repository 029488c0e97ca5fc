/*
 * Represents one user album whose membership is stored as rows of the sets database's SetItems
 * table. The constructor binds a set row. Init then copies the name and description, builds a
 * DataView of this set's items sorted by image_id, and loads their image ids into the base list.
 * Add, Delete, Get, GetNext and Count all work through that view, so its image_id order is the
 * album order.
 */
using System;
using System.Linq;
using livewall;
using System.Data;

namespace livewall.Sets
{
    public class UserSet : Set
    {
        WallpapersDataset.SetItemDataTable setitems;
        WallpapersDataset.SetRow SetRow;
        ISetsDatabase _setsDB;
        DataView SetItemsView = null;

        public class SetNotFoundException : Exception
        {
            public SetNotFoundException() { }
        }

        /// <summary>
        /// The id and the item table are stored before Init, because InitView needs both to build
        /// the filtered view.
        /// </summary>
        public UserSet (WallpapersDataset.SetRow setRow , IImagesDatabase imagesDB, ISetsDatabase setsDB) : base(imagesDB)
        {
            m_id = (int)setRow.id;
            setitems = setsDB.SetItems;
            SetRow = setRow;
            _setsDB = setsDB;
            this.Init();
        }

        /// <summary>
        /// Adds a set row with the next free id, parentid 0, a default name and an empty
        /// description. The caller builds the UserSet from the returned row.
        /// </summary>
        public static WallpapersDataset.SetRow AddNewUserSet(IImagesDatabase imagesDB, ISetsDatabase setsDB)
        {
          
            int newid = setsDB.NextSetId();
            WallpapersDataset.SetRow SetRow = setsDB.Sets.NewSetRow();
            SetRow.name = "Новый альбом";
            SetRow.description = "";
            SetRow.id = newid;
            SetRow.parentid = 0;
            setsDB.Sets.AddSetRow(SetRow);
            return SetRow;
        }

        public void Init()
        {
            this.Name = SetRow.name;
            this.Description = SetRow.description;
            this.InitView();
            this.Load();
        }

        private void InitView()
        {
            // Builds the view once, and only when an item table exists. CurrentRows hides rows
            // marked deleted. Sorting on image_id is what lets Find(image.id) search by image.
            if (this.SetItemsView == null & this.setitems != null)
            {
                SetItemsView = new DataView(setitems);
                SetItemsView.RowFilter = string.Format("setid={0}", ID);
                SetItemsView.RowStateFilter = DataViewRowState.CurrentRows;
                SetItemsView.Sort = "image_id";
            }
        }

        public override void Load()
        {
            foreach (DataRowView s in this.SetItemsView)
            {
                // Each item of this set adds its image id to the base list, in image_id order.
                items.Add((s.Row as WallpapersDataset.SetItemRow).image_id);
            }
        }

        public override void Save()
        {
        }

        protected override void OnRename()
        {
            this.SetRow.name = Name;
        }

        public override void Add(WallpapersDataset.ImageRow image)
        {
            // An image already in the set is ignored, so each image appears at most once per set.
            if (SetItemsView.Find(image.id) >= 0)
            {
                return;
            }

            base.Add(image);
            
            WallpapersDataset.SetItemRow setitem = setitems.NewSetItemRow();
            setitem.id = _setsDB.NextSetItemId();
            setitem.setid = ID;
            setitem.image_id = image.id;
            
            _setsDB.SetItems.AddSetItemRow(setitem);
        }

        public override WallpapersDataset.ImageRow Get(int index)
        {
            // The index counts positions in the image_id-sorted view, not insertion order.
            long image_id =  ((WallpapersDataset.SetItemRow)SetItemsView[index].Row).image_id;
            return Images.FindByid(image_id);
        }

        public override bool Delete(WallpapersDataset.ImageRow image)
        {
            int index = SetItemsView.Find(image.id);
            if (index >= 0)
            {
                // A row marked deleted drops out of the CurrentRows view at once, so Count falls
                // before base.Delete runs.
                this.SetItemsView[index].Row.Delete();
            }

            return base.Delete(image);
        }

        public override WallpapersDataset.ImageRow GetNext(string path)
        {
            // An empty album has no next image.
            if (SetItemsView.Count == 0)
                return null;
            int i = this.viewPath.Find(path);
            WallpapersDataset.ImageRow image = null;
            if (i >= 0)
            {
                image = (WallpapersDataset.ImageRow)this.viewPath[i].Row;
            }

            // Example: take a set with image ids 3, 7 and 9 and a path matching image 9. This
            // gives index 2, and 3 is not below Count 3, so the else branch wraps to image 3. An
            // unknown path, or an image outside the set, also yields the first image.
            int index = image == null ? -1 : SetItemsView.Find(image.id);

            WallpapersDataset.SetItemRow setItem = null;

            if (index >= 0 && index + 1 < SetItemsView.Count)
            {
                setItem = (WallpapersDataset.SetItemRow)this.SetItemsView[index + 1].Row;
            }
            else
            {
                setItem = (WallpapersDataset.SetItemRow)this.SetItemsView[0].Row;
            }
            return setItem.ImageRow;
        }

        public int Place
        {
            get { return (int)this.SetRow.place; }
            set { SetRow.place = value; }
        }

        public override int Count
        {
            get { return SetItemsView.Count; }
        }

        


    }
}
