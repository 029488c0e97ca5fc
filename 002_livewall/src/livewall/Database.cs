/*
 * Keeps wallpaper images, sets and set items in an in-memory typed data set that is loaded from a
 * SQLite file and saved back to it. On construction the file and its tables are created if absent,
 * an older images table gets its missing column, and each table is filled through its adapter.
 * Update runs ImmediateUpdate on a background worker, and a mutex lets WaitUpdateComplete block
 * until a running save ends. New ids come from static counters that are seeded from each adapter
 * and table and cleared after every save. UpgradeManager moves thumbnail blobs out to PNG files
 * behind a progress dialog, and DatabaseModule gives both interfaces one shared Database through
 * Ninject.
 */
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using Ninject;
using livewall.GlobalValues;

namespace livewall
{
    public sealed class Database : IImagesDatabase, ISetsDatabase, IDisposable
    {
        /// <summary>
        /// Set once by the constructor; Create, Vacuum and every connection string open this same
        /// file.
        /// </summary>
        private string DBPath;
        /// <summary>
        /// Holds the three tables; the properties below return these same table objects, which
        /// ImmediateUpdate also uses as lock objects.
        /// </summary>
        private WallpapersDataset wallpapers; 

        #region Wallpapers
        public WallpapersDataset.ImageDataTable Images
        {
            get
            {
                return this.wallpapers.Image;
            }
        }

        #endregion
        #region Folders
        public WallpapersDataset.SetDataTable Sets
        {
            get
            {
                return this.wallpapers.Set;
            }
        }

        #endregion
        #region FolderItem
        public WallpapersDataset.SetItemDataTable SetItems
        {
            get
            {
                return this.wallpapers.SetItem;
            }
        } 
        #endregion 


        /// <summary>
        /// Create must run before the Fill calls, because Fill reads tables that only Create
        /// guarantees exist. adapterManager is a static field, so each constructed Database
        /// replaces the adapters that the Next*Id methods use.
        /// </summary>
        public Database(string path)
        {
            this.DBPath = path;
            this.Create();

            this.wallpapers = new WallpapersDataset();

            adapterManager = new WallpapersDatasetTableAdapters.TableAdapterManager();
            adapterManager.ImageTableAdapter = new WallpapersDatasetTableAdapters.ImageTableAdapter();
            adapterManager.SetTableAdapter = new WallpapersDatasetTableAdapters.SetTableAdapter();
            adapterManager.SetItemTableAdapter = new WallpapersDatasetTableAdapters.SetItemTableAdapter();

            // New=False in the connection string opens the file that Create has already made.
            adapterManager.ImageTableAdapter.Connection.ConnectionString = String.Format("Data Source={0};Version=3;New=False;Compress=True", this.DBPath);
            adapterManager.SetTableAdapter.Connection.ConnectionString = String.Format("Data Source={0};Version=3;New=False;Compress=True", this.DBPath);
            adapterManager.SetItemTableAdapter.Connection.ConnectionString = String.Format("Data Source={0};Version=3;New=False;Compress=True", this.DBPath);

            adapterManager.ImageTableAdapter.Fill(this.wallpapers.Image);
            adapterManager.SetTableAdapter.Fill(this.wallpapers.Set);
            adapterManager.SetItemTableAdapter.Fill(this.wallpapers.SetItem);

            // Lets Update run the save away from the calling thread.
            this.updateWorker.DoWork += new DoWorkEventHandler(DoUpdateWork);
        }

        /// <summary>
        /// UpgradeManager.Start shows a modal dialog, so this call blocks until the upgrade worker
        /// finishes.
        /// </summary>
        public void Initialize()
        {
            var upgrades = Services.Get<UpgradeManager>();
            if (upgrades.Needed())
                upgrades.Start();
        }
        
        #region Database_communication
        private void DoUpdateWork(object sender,DoWorkEventArgs e)
        {
            this.ImmediateUpdate();
        }
        private Mutex updateMutex = new Mutex();

        private BackgroundWorker updateWorker = new BackgroundWorker();

        public void ImmediateUpdate()
        {
            // Held for all three table writes, so WaitUpdateComplete blocks until the whole save
            // ends. A write that fails ends the save with its error; its rows stay changed, so
            // the next save writes them again.
            this.updateMutex.WaitOne();
            try
            {
                // Locking each table object keeps out any other code that locks the same table
                // while its rows are written.
                lock (Images)
                {
                    adapterManager.ImageTableAdapter.Update(Images);
                }

                lock (Sets)
                {
                    adapterManager.SetTableAdapter.Update(Sets);
                }

                lock (SetItems)
                {
                    adapterManager.SetItemTableAdapter.Update(SetItems);
                }
            }
            finally
            {
                this.updateMutex.ReleaseMutex();
            }

            // The counters are cleared after the save, so the next Next*Id call asks the adapter
            // again and counts from the rows now in the file and in the data set.
            Database.id = -1;
            Database.setid = -1;
            Database.setitemid = -1;
        }
        #endregion

        /// <summary>
        /// Every statement uses IF NOT EXISTS, so running this against an existing file changes
        /// nothing except adding the info column when it is missing.
        /// </summary>
        private void Create()
        {
            bool dbcreating = !File.Exists(DBPath);
            
            if(dbcreating) SQLiteConnection.CreateFile(DBPath);

            SQLiteConnection con = new SQLiteConnection(String.Format("Data Source={0};Version=3;New=False;Compress=True", DBPath));
            con.Open();
            con.GetSchema();

            // The id here has no AUTOINCREMENT; new ids come from NextImageId.
            string img = @"CREATE TABLE IF NOT EXISTS [images] ( 
              [id] INTEGER  NOT NULL PRIMARY KEY,
              [path] VARCHAR(1024)  UNIQUE NOT NULL,
              [info] VARCHAR(1024),
              [deleted] BOOLEAN DEFAULT 'FALSE' NOT NULL,
              [width] INTEGER  NULL,
              [height] INTEGER  NULL,
              [rating] INTEGER  NULL,
              [thumb] BLOB NULL
               )";

            string set = @"CREATE TABLE IF NOT EXISTS [sets] (
              [id] INTEGER  NOT NULL PRIMARY KEY AUTOINCREMENT,
              [parentid] INTEGER DEFAULT '0' NOT NULL,
              [name] VARCHAR(255)  NULL,
              [description] VARCHAR(255)  NULL,
              [attributes] VARCHAR(512)  NULL,
              [kind] INTEGER  NULL,
              [place] INTEGER  NULL,
              [picture] BLOB  NULL
              )";

            string setitem = @"CREATE TABLE IF NOT EXISTS[setitems] (
              [id] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
              [setid] INTEGER NOT NULL,
              [image_id] INTEGER  NULL
              )";

            // The second index lets an image appear at most once in each set.
            string indexes = @"CREATE UNIQUE INDEX IF NOT EXISTS [images_path] ON [images](
            [path]  ASC);
            CREATE UNIQUE INDEX IF NOT EXISTS [setitems_setid] ON [setitems](
            [setid]  ASC,
            [image_id]  ASC
            );";

            SQLiteCommand img_cmd = new SQLiteCommand(img, con);
            SQLiteCommand set_cmd = new SQLiteCommand(set, con);
            SQLiteCommand setitem_cmd = new SQLiteCommand(setitem, con);
            SQLiteCommand i_cmd = new SQLiteCommand(indexes, con);

            img_cmd.ExecuteNonQuery();
            set_cmd.ExecuteNonQuery();
            setitem_cmd.ExecuteNonQuery();
            i_cmd.ExecuteNonQuery();

            // The reader's field names are available even when the table has no rows, so this
            // check also works on a new file.
            SQLiteCommand test = new SQLiteCommand("select * from [images]", con);
            SQLiteDataReader r = test.ExecuteReader();

            // Stays true unless some column is named info, and in that case the column is added
            // below.
            var nfound = true;
            for (int i = 0; i < r.FieldCount; i++)
            {
                if(r.GetName(i)=="info")
                    nfound=false;
            }
            r.Close();
            var alters = "";
            if (nfound)
                alters = "ALTER TABLE [images] ADD COLUMN [info] VARCHAR(1024)";


            if (alters != "")
            {
                var cmd = new SQLiteCommand(alters, con);
                cmd.ExecuteNonQuery();
            }

            con.Close();
        }

        /// <summary>
        /// Vacuum opens its own connection, so it still works after the data set and adapters are
        /// disposed; it rebuilds the file to reclaim space, such as the space freed by cleared
        /// thumb blobs.
        /// </summary>
        public void Dispose()
        {
            wallpapers.Dispose();
            adapterManager.Dispose();
            Vacuum();
        }

        /// <summary>
        /// Takes the mutex and gives it back at once, so this returns immediately when no save is
        /// running and otherwise waits for that save to finish.
        /// </summary>
        public void WaitUpdateComplete()
        {
            updateMutex.WaitOne();
            updateMutex.ReleaseMutex();
        }

        /// <summary>
        /// While a save is running this call does nothing, so changes made after that save has
        /// written their table are saved only by a later call.
        /// </summary>
        public void Update()
        {
            if (!this.updateWorker.IsBusy)
                this.updateWorker.RunWorkerAsync();
        }

        public void Vacuum()
        {
            SQLiteConnection con = new SQLiteConnection(String.Format("Data Source={0};Version=3;New=False;Compress=True", DBPath));
            con.Open();
            SQLiteCommand vcomand = con.CreateCommand();
            vcomand.CommandText = "vacuum";
            vcomand.ExecuteNonQuery();
            con.Close();

        }

        /// <summary>
        /// -1 means the counter is not yet seeded; the next call seeds it from the adapter and the
        /// table.
        /// </summary>
        static int id = -1;
        
        static int setid = -1;

        static int setitemid = -1;

        static livewall.WallpapersDatasetTableAdapters.TableAdapterManager adapterManager=null;

        /// <summary>
        /// Example: if the adapter's NextID is 5 and the highest id in the table is 7, Above
        /// returns 8, and the following calls return 9 and 10. If the seed comes out as 0, 1 is
        /// returned instead.
        /// </summary>
        public int NextImageId()
        {
            if (Database.id < 0)
                Database.id = Above(Images, Database.adapterManager.ImageTableAdapter.NextID());
            else Database.id++;

            if (Database.id == 0)
                Database.id = 1;

            return Database.id;
        }

        public int NextSetId()
        {
            // Unlike NextImageId, this has no zero check, so a seed of 0 is returned as it is.
            if (Database.setid < 0)
                Database.setid = Above(Sets, Database.adapterManager.SetTableAdapter.NextID());
            else Database.setid++;

            return Database.setid;
        }

        public int NextSetItemId()
        {
            if (Database.setitemid < 0)
                Database.setitemid = Above(SetItems, Database.adapterManager.SetItemTableAdapter.NextID());
            else Database.setitemid++;

            return Database.setitemid;
        }

        /// <summary>
        /// The file's next id, raised above every id the table holds: rows added while a save ran
        /// are not in the file yet.
        /// </summary>
        static int Above(System.Data.DataTable table, object nextID)
        {
            // On an empty table Compute gives DBNull, which counts as 0. Example: with nextID 3
            // and a highest id of 9, the result is 10.
            var max = table.Compute("max(id)", "");
            return Math.Max(Convert.ToInt32(nextID), max == DBNull.Value ? 0 : Convert.ToInt32(max) + 1);
        }

        #region Manage the evolution of the database
        public class UpgradeManager
        {
            Database database;

            /// <summary>
            /// The upgrade counts as needed while the previews folder under the application folder
            /// is missing.
            /// </summary>
            public Boolean Needed()
            {
                var preview_folder = Path.Combine(Globals.AppFolder, "previews");

                return !Directory.Exists(preview_folder);
            }

            BackgroundWorker upgradeWorker = new BackgroundWorker();

            progressForm progress = new progressForm();

            /// <summary>
            /// Ninject calls this constructor and passes the singleton Database bound in
            /// DatabaseModule.
            /// </summary>
            [Inject]
            public UpgradeManager(Database database)
            {
                this.database = database;
                this.upgradeWorker.DoWork+=new DoWorkEventHandler(DoUpgradeWork);
                this.upgradeWorker.ProgressChanged += new ProgressChangedEventHandler(upgradeWorker_ProgressChanged);
                this.upgradeWorker.WorkerReportsProgress = true;
                this.upgradeWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(upgradeWorker_RunWorkerCompleted);
            }

            /// <summary>
            /// ShowDialog blocks the caller until RunWorkerCompleted closes the form.
            /// </summary>
            public void Start()
            {
                progress.SetMaximum(100);
                this.upgradeWorker.RunWorkerAsync(progress);
                progress.ShowDialog();
            }

            void upgradeWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
            {
                progress.Close();
            }

            void upgradeWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
            {
                progress.SetProgress(e.ProgressPercentage);
            }
            
            /// <summary>
            /// Writes each row's thumb blob to a file named after its id and leaves any existing
            /// file in place. When a write fails, continue skips both the blob clearing and the
            /// progress report, so that row keeps its blob.
            /// </summary>
            private void DoUpgradeWork(object sender, DoWorkEventArgs e)
            {
                var previews_folder = PreviewHelper.PreviewFolder;

                if(!Directory.Exists(previews_folder))
                    Directory.CreateDirectory(previews_folder);
            
                for (int i = 0; i < database.Images.Rows.Count; i++)
                {
                    var row = database.Images.Rows[i];
                    if (row["thumb"] != DBNull.Value)
                    {
                        var b = (byte[])row["thumb"];
                        // Example: id 42 gives 0000042.png, padded with zeros to seven digits.
                        var filename = Path.Combine(previews_folder,String.Format("{0,7:D7}.png", Convert.ToInt32(row["id"])));
                        if (!File.Exists(filename))
                        {
                            try
                            {
                                // CreateNew throws if the file exists by now, and the catch below
                                // handles that.
                                var fs = new FileStream(filename, FileMode.CreateNew);
                                fs.Write(b, 0, b.Length);
                                fs.Close();
                                fs.Dispose();
                            }
                            catch(Exception){ continue; }
                        }
                    }
                    // The blob is cleared on every row whose preview file is there. The final
                    // Update writes these cleared columns back.
                    row["thumb"] = DBNull.Value;

                    (sender as BackgroundWorker).ReportProgress((int)(100*i/(float)database.Images.Count));
                }

                // This only starts the background save and returns at once, so the dialog can
                // close while the save is still running.
                database.Update();
            }
        }
        #endregion
    }
    #region IoC Module
    sealed class DatabaseModule :Ninject.Modules.NinjectModule
    {
        string _path;

        public DatabaseModule(string path)
        {
            this._path = path;
        }

        public override void Load()
        {
            // The path string is supplied only to the Database constructor.
            Bind<string>().ToConstant(_path).WhenInjectedInto<Database>();

            Bind<Database>().ToSelf().InSingletonScope();

            // Both interfaces resolve through the kernel to the one singleton Database.
            Bind<ISetsDatabase>().ToMethod(x => x.Kernel.Get<Database>());

            Bind<IImagesDatabase>().ToMethod(x => x.Kernel.Get<Database>());
        }
    }
    #endregion
}
