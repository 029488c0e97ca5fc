/*
 * A typed DataSet built in code. The constructor creates the Image, Set and SetItem tables, adds
 * them, and ties SetItem.image_id and SetItem.setid to the id columns of Image and Set through
 * relations without constraints. Each table caches its DataColumn objects in internal fields and
 * overrides NewRowFromBuilder, so NewRow hands back its typed row class. Each row class keeps its
 * table and reads and writes every column through the shared Read and Write helpers. Deleting a
 * Set row also deletes its SetItem rows, through a RowDeleting handler.
 */
using System;
using System.Data;

namespace livewall
{
    /// <summary>
    /// Typed data set over the three tables that Database.Create makes: images, sets and set
    /// items. A column holding DBNull reads as the type's default value.
    /// </summary>
    public class WallpapersDataset : DataSet
    {
        /// <summary>
        /// Each table is set once in the constructor and is also in Tables, so Tables["Image"] and
        /// Image are the same table object.
        /// </summary>
        public ImageDataTable Image { get; private set; }
        public SetDataTable Set { get; private set; }
        public SetItemDataTable SetItem { get; private set; }

        public WallpapersDataset()
        {
            DataSetName = "WallpapersDataset";
            Image = new ImageDataTable();
            Set = new SetDataTable();
            SetItem = new SetItemDataTable();
            Tables.Add(Image);
            Tables.Add(Set);
            Tables.Add(SetItem);
            // No constraint: an item may still point at an image that is gone.
            Relations.Add(new DataRelation("FK_Image_SetItem", Image.idColumn, SetItem.image_idColumn, false));
            // An album's items go with it, as a relation that cascades deletes takes them, so a new
            // album that gets its id starts empty. No constraint: items of an album already gone
            // still load.
            Relations.Add(new DataRelation("FK_Set_SetItem", Set.idColumn, SetItem.setidColumn, false));
            // RowDeleting fires before the row is marked deleted, so GetChildRows can still find
            // its items. Items match on setid against id alone and parentid plays no part, so
            // every item whose setid equals the deleted row's id is deleted.
            Set.RowDeleting += (sender, e) => Array.ForEach(e.Row.GetChildRows("FK_Set_SetItem"), item => item.Delete());
        }

        static T Read<T>(DataRow row, DataColumn column)
        {
            object value = row[column];
            // E.g. a DBNull id reads 0, deleted reads false and path reads null. Any stored value
            // goes through Convert.ChangeType, which returns it as T.
            return value == DBNull.Value ? default(T) : (T)Convert.ChangeType(value, typeof(T));
        }

        static void Write<T>(DataRow row, DataColumn column, T value)
        {
            // A null string or byte array is stored as DBNull. A boxed value type is never null,
            // so a long or bool is stored as given.
            row[column] = (object)value ?? DBNull.Value;
        }

        static DataColumn Column(DataTable table, string name, Type type)
        {
            // Returns the new column so that the caller can keep it in a field.
            return table.Columns.Add(name, type);
        }

        public class ImageDataTable : TypedTableBase<ImageRow>
        {
            /// <summary>
            /// Filled by the constructor. Row properties use these fields instead of looking
            /// columns up by name, so each column name appears only in the constructor.
            /// </summary>
            internal DataColumn idColumn, pathColumn, infoColumn, deletedColumn, widthColumn, heightColumn, ratingColumn, thumbColumn;

            public ImageDataTable()
            {
                TableName = "Image";
                idColumn = Column(this, "id", typeof(long));
                pathColumn = Column(this, "path", typeof(string));
                infoColumn = Column(this, "info", typeof(string));
                deletedColumn = Column(this, "deleted", typeof(bool));
                // New rows hold false rather than DBNull in deleted.
                deletedColumn.DefaultValue = false;
                widthColumn = Column(this, "width", typeof(long));
                heightColumn = Column(this, "height", typeof(long));
                ratingColumn = Column(this, "rating", typeof(long));
                thumbColumn = Column(this, "thumb", typeof(byte[]));
                // The key on id backs FindByid through Rows.Find. Adding a row whose id is already
                // present throws ConstraintException.
                PrimaryKey = new DataColumn[] { idColumn };
            }

            public int Count { get { return Rows.Count; } }
            /// <summary>
            /// Indexes Rows by position. Rows still holds rows marked Deleted until changes are
            /// accepted, and reading their columns throws.
            /// </summary>
            public ImageRow this[int index] { get { return (ImageRow)Rows[index]; } }
            /// <summary>
            /// The new row is detached; it joins the table only through AddImageRow.
            /// </summary>
            public ImageRow NewImageRow() { return (ImageRow)NewRow(); }
            public void AddImageRow(ImageRow row) { Rows.Add(row); }
            /// <summary>
            /// Null when no row has that id.
            /// </summary>
            public ImageRow FindByid(long id) { return (ImageRow)Rows.Find(id); }
            /// <summary>
            /// Every row the table creates goes through here, so every row is an ImageRow, which
            /// the casts above rely on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ImageRow(builder); }
            protected override Type GetRowType() { return typeof(ImageRow); }
            protected override DataTable CreateInstance() { return new ImageDataTable(); }
        }

        public class ImageRow : DataRow
        {
            private ImageDataTable table;
            /// <summary>
            /// The owning table is cast once, and its cached columns serve every property.
            /// </summary>
            internal ImageRow(DataRowBuilder builder) : base(builder) { table = (ImageDataTable)Table; }

            public long id { get { return Read<long>(this, table.idColumn); } set { Write(this, table.idColumn, value); } }
            public string path { get { return Read<string>(this, table.pathColumn); } set { Write(this, table.pathColumn, value); } }
            public string info { get { return Read<string>(this, table.infoColumn); } set { Write(this, table.infoColumn, value); } }
            public bool deleted { get { return Read<bool>(this, table.deletedColumn); } set { Write(this, table.deletedColumn, value); } }
            public long width { get { return Read<long>(this, table.widthColumn); } set { Write(this, table.widthColumn, value); } }
            public long height { get { return Read<long>(this, table.heightColumn); } set { Write(this, table.heightColumn, value); } }
            public long rating { get { return Read<long>(this, table.ratingColumn); } set { Write(this, table.ratingColumn, value); } }
            public byte[] thumb { get { return Read<byte[]>(this, table.thumbColumn); } set { Write(this, table.thumbColumn, value); } }
        }

        public class SetDataTable : TypedTableBase<SetRow>
        {
            internal DataColumn idColumn, parentidColumn, nameColumn, descriptionColumn, attributesColumn, kindColumn, placeColumn, pictureColumn;

            public SetDataTable()
            {
                TableName = "Set";
                idColumn = Column(this, "id", typeof(long));
                parentidColumn = Column(this, "parentid", typeof(long));
                // A row whose parentid is never set gets 0, so its key is complete.
                parentidColumn.DefaultValue = 0L;
                nameColumn = Column(this, "name", typeof(string));
                descriptionColumn = Column(this, "description", typeof(string));
                // attributes, kind and picture have no SetRow property; they are reached by name,
                // e.g. row["kind"].
                attributesColumn = Column(this, "attributes", typeof(string));
                kindColumn = Column(this, "kind", typeof(long));
                placeColumn = Column(this, "place", typeof(long));
                pictureColumn = Column(this, "picture", typeof(byte[]));
                // The key is the pair, so one id can appear under different parentid values.
                // FindByidparentid needs both values, and nothing keeps Set.id unique on its own.
                PrimaryKey = new DataColumn[] { idColumn, parentidColumn };
            }

            public int Count { get { return Rows.Count; } }
            public SetRow NewSetRow() { return (SetRow)NewRow(); }
            public void AddSetRow(SetRow row) { Rows.Add(row); }
            /// <summary>
            /// E.g. FindByidparentid(5, 0) finds the row with id 5 whose parentid was left at its
            /// default. The result is null when no row has that pair.
            /// </summary>
            public SetRow FindByidparentid(long id, long parentid) { return (SetRow)Rows.Find(new object[] { id, parentid }); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SetRow(builder); }
            protected override Type GetRowType() { return typeof(SetRow); }
            protected override DataTable CreateInstance() { return new SetDataTable(); }
        }

        public class SetRow : DataRow
        {
            private SetDataTable table;
            internal SetRow(DataRowBuilder builder) : base(builder) { table = (SetDataTable)Table; }

            public long id { get { return Read<long>(this, table.idColumn); } set { Write(this, table.idColumn, value); } }
            public long parentid { get { return Read<long>(this, table.parentidColumn); } set { Write(this, table.parentidColumn, value); } }
            public string name { get { return Read<string>(this, table.nameColumn); } set { Write(this, table.nameColumn, value); } }
            public string description { get { return Read<string>(this, table.descriptionColumn); } set { Write(this, table.descriptionColumn, value); } }
            public long place { get { return Read<long>(this, table.placeColumn); } set { Write(this, table.placeColumn, value); } }
        }

        public class SetItemDataTable : TypedTableBase<SetItemRow>
        {
            internal DataColumn idColumn, setidColumn, image_idColumn;

            public SetItemDataTable()
            {
                TableName = "SetItem";
                idColumn = Column(this, "id", typeof(long));
                setidColumn = Column(this, "setid", typeof(long));
                image_idColumn = Column(this, "image_id", typeof(long));
                // Keyed on id alone; this table offers no FindByid.
                PrimaryKey = new DataColumn[] { idColumn };
            }

            public int Count { get { return Rows.Count; } }
            public SetItemRow NewSetItemRow() { return (SetItemRow)NewRow(); }
            public void AddSetItemRow(SetItemRow row) { Rows.Add(row); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SetItemRow(builder); }
            protected override Type GetRowType() { return typeof(SetItemRow); }
            protected override DataTable CreateInstance() { return new SetItemDataTable(); }
        }

        public class SetItemRow : DataRow
        {
            private SetItemDataTable table;
            internal SetItemRow(DataRowBuilder builder) : base(builder) { table = (SetItemDataTable)Table; }

            public long id { get { return Read<long>(this, table.idColumn); } set { Write(this, table.idColumn, value); } }
            /// <summary>
            /// setid matches Set.id through FK_Set_SetItem, and image_id matches Image.id through
            /// FK_Image_SetItem. Neither value is checked when it is written.
            /// </summary>
            public long setid { get { return Read<long>(this, table.setidColumn); } set { Write(this, table.setidColumn, value); } }
            public long image_id { get { return Read<long>(this, table.image_idColumn); } set { Write(this, table.image_idColumn, value); } }

            /// <summary>
            /// The image this item stands for, or null when it is gone.
            /// </summary>
            public ImageRow ImageRow { get { return (ImageRow)GetParentRow(Table.ParentRelations["FK_Image_SetItem"]); } }
        }
    }
}
