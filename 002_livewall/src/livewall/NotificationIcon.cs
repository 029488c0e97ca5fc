/*
 * Runs the tray part of the application. Main allows one running instance through a named signal,
 * resolves NotificationIcon through Services and runs a message loop with no main form. The
 * constructor loads stored values, opens the database and sets, runs the first-run install, starts
 * three timers and builds the tray icon and its context menu. A 100 ms timer polls for named
 * signals left by later processes, and a 200 ms timer tells single left clicks from double ones. A
 * one-minute timer checks for updates, trims memory every fifth minute and changes the wallpaper
 * once the configured interval has passed. Exiting from the menu saves the recent images, the
 * database and the values before the loop ends.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using livewall.DesktopManager;
using livewall.GlobalValues;
using livewall.Sets;
using livewall.Utils;
using VistaMenu = livewall.Controls.VistaMenu;

namespace livewall
{
    /// <summary>
    /// This class builds the notification icon and performs the work loop of the livewall application.
    /// Specifically, this is the main matter in monitoring and processing the user's settings
    /// for wallpaper rotation.
    /// </summary>
    class NotificationIcon
    {
        #region Notification Menu Members

        NewsAgent news = new NewsAgent();

        /// <summary>
        /// The notification icon
        /// </summary>
        /// 
        private NotifyIcon notifyIcon;

        /// <summary>
        /// The context menu for the notification icon
        /// </summary>
        ContextMenu notificationMenu;

        #endregion

        #region Timers

        /// <summary>
        /// changeTimer drives the once-a-minute work loop. clickTimer waits 200 ms to separate
        /// single from double clicks. loveKillsTimer polls every 100 ms for the exit and show
        /// signals.
        /// </summary>
        System.Windows.Forms.Timer changeTimer, clickTimer, loveKillsTimer;

        #endregion

        #region Balloon Members

        /// <summary>
        /// Tray window shown on a single left click and hidden whenever the context menu opens.
        /// </summary>
        TaskbarNotifier notifier; 

        VistaMenu vmenu ; 

        /// <summary>
        /// Set the first time notifyIcon_MouseMove shows the balloon tip and never cleared in this
        /// class, so the tip is shown at most once.
        /// </summary>
        bool balloonVisible = false;

        #endregion
            

        #region Forms

        /// <summary>
        /// Incremented once per changeTimer tick, so it counts minutes since start. It delays the
        /// update prompt past 30 minutes and triggers a memory trim every fifth minute.
        /// </summary>
        int minutesSinceStart = 0;
        /// <summary>
        /// Set by IconDoubleClick and read and cleared by the clickTimer tick.
        /// </summary>
        bool isDoubleClick = false;

        /// <summary>
        /// Current-album menu item created by InitializeMenu, handed to the user set group and
        /// refilled with the sets on every menu popup.
        /// </summary>
        MenuItem albums;

        /// <summary>
        /// Named signals between processes: another process that creates one tells
        /// the running instance to exit or to show its collections tab.
        /// </summary>
        private static string _exitMutex = "LoveKills" + Globals.AppName;
        private static string _showMutex = "ShowMagic" + Globals.AppName;

        #endregion

        [System.Runtime.InteropServices.DllImport("User32.dll", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int ShowWindowAsync(IntPtr hWnd, int swCommand);

        /// <summary>
        /// SaveMemory calls this to ask Windows to trim the process's working set.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("psapi.dll")]
        private static extern int EmptyWorkingSet(IntPtr hwProc);

        /// <summary>
        /// Result of firstRun(), kept because reading the registry flag also clears it;
        /// FirstRunShow reads it after the icon is visible.
        /// </summary>
        bool firstrun = false;
        private IValues values;
        private Desktop desktop;
        private Database database;

        #region Constructors and Initialization

        /// <summary>
        /// The order of steps matters. Values are stored and loaded before anything reads them, and
        /// the picture folder exists before the install moves files into it. The database is
        /// initialized before the set groups load and the current set is chosen. The sets exist
        /// before doInstall adds pictures to Set.Main, and vmenu and albums exist before the menu
        /// is wired up.
        /// </summary>
        [Ninject.InjectAttribute]
        public NotificationIcon( IValues values, Database database, Desktop desktop)
        {
            Logger.append("Creating NotificationIcon", Logger.INFO);
            this.values = values;
            this.database = database;
            this.desktop = desktop;

            // Runs on every start: it also reports the install to the site and turns AutoRun on.
            InitValues();
            Logger.append("Values inited created", Logger.INFO);

            // Pins resources and this thread to en-US, so later parsing and formatting, such as
            // the LastChanged date and version strings, do not depend on the machine's culture.
            Properties.Resources.Culture = new CultureInfo("en-US", false);
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US", false);

            // report unhandled exceptions of the UI thread
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

            if (!Directory.Exists(Globals.PicFolder))
            {
                Directory.CreateDirectory(Globals.PicFolder);
            }
            Logger.append("Directory created", Logger.INFO);


            // resource manager
            Globals.resources = new ComponentResourceManager(typeof(NotificationIcon));

            Logger.append(String.Format( "DB path is {0}", Globals.DatabasePath ), Logger.INFO);
            database.Initialize();
            Logger.append("Database started", Logger.INFO);

            SetGroups sg = Services.Get<SetGroups>();
            sg.FastInit();
            // select the stored set as current, falling back to Main
            Set findedSet = sg.UserGroup.GetByID(Convert.ToInt32(values["CurrentSet"]));
            if (findedSet != null)
                Set.Current = findedSet; 
            else
                Set.Current = Set.Main ;  

            // Called once only, because a true result also rewrites the registry flag to "false".
            firstrun = firstRun();

            if (firstrun)
            {
                doInstall();
            }
            Logger.append("Install things", Logger.INFO);

            InitTimers();
            Logger.append("Timers started", Logger.INFO);
            // build the form that is the notification icon menu
            // and assign this to the notification icon
            vmenu = new VistaMenu();

            notifyIcon = new NotifyIcon();
            notifyIcon.Text = Globals.AppName;
            // InitializeMenu creates albums and sets an image through vmenu, so vmenu must exist
            // first and its EndInit must follow.
            notificationMenu = new ContextMenu(this.InitializeMenu() );    
            ((ISupportInitialize)vmenu).EndInit();
            notifyIcon.DoubleClick += new EventHandler(this.IconDoubleClick);
            notifyIcon.MouseUp += new MouseEventHandler(this.IconClick);
            notifyIcon.Icon = Properties.Resources.mainIcon;

            // The albums submenu is rebuilt on each popup rather than once at start.
            notificationMenu.Popup += new EventHandler(MenuPopup);

            notifyIcon.ContextMenu = notificationMenu;

            // Gives the user set group the menu item under which it lists the sets.
            sg.UserGroup.SetMenu = albums;

            notifier = Services.Get<TaskbarNotifier>();
            notifier.SetBitmap(Properties.Resources.traywindow);
 
            Logger.append("UI inited", Logger.INFO);
            // change the wallpaper on startup only when the user asked for it
            if (values["ChangeOnStart"] == "1")
                desktop.SetRandomWallpaper();
            Logger.append("Everything is up and running", Logger.INFO);
        }

        /// <summary>
        /// Hides the tray window so it does not overlap the menu, then refills albums so the
        /// submenu reflects the current sets.
        /// </summary>
        private void MenuPopup(object sender, EventArgs e)
        {
            notifier.Hide();
            Services.Get<SetGroups>().UserGroup.BuildSetMenu(albums);
        }

        /// <summary>
        /// Returns true if it's the applikation first run
        /// </summary>
        /// <returns></returns>
        public bool firstRun()
        {
            // Returns true only when the key exists and its firstRun value reads exactly "true";
            // it then writes "false", so a second call returns false. A missing key or value
            // counts as not the first run.
            RegistryKey reg = Registry.CurrentUser.OpenSubKey("Software\\" + Globals.AppName, true);
            if (reg == null)
                return false;

            object firstRunValue = reg.GetValue("firstRun");
            if (firstRunValue == null)
            {
                reg.Close();
                return false;
            }

            string first_run = firstRunValue.ToString();
            if (first_run != "true")
            {
                reg.Close();
                return false;
            }
            reg.SetValue("firstRun", "false");
            reg.Close();

            return true;
        }

        /// <summary>
        /// These are WinForms timers, so their ticks run on the UI thread once Application.Run is
        /// pumping messages.
        /// </summary>
        private void InitTimers()
        {
            loveKillsTimer = new System.Windows.Forms.Timer();
            loveKillsTimer.Interval = 100;
            loveKillsTimer.Tick += new EventHandler(loveKillsTimer_Tick);
            loveKillsTimer.Start();

            clickTimer = new System.Windows.Forms.Timer();
            // Fires 200 ms after a left-button MouseUp started it. If IconDoubleClick set the flag
            // during that time the wallpaper changes; otherwise the tray window appears for 10
            // seconds. The flag is cleared either way.
            clickTimer.Tick += (object sender, EventArgs eArgs) =>
                {
                    clickTimer.Stop();
                    if (isDoubleClick)
                        desktop.SetRandomWallpaper();
                    else
                        notifier.Show("", "", 100, 10000, 200);
                    isDoubleClick = false;
                    
                };
            clickTimer.Interval = 200;

            changeTimer = new System.Windows.Forms.Timer();
            // 60000 ms is one minute, which is why Timer_Tick treats each tick as one elapsed
            // minute.
            changeTimer.Interval = 60000;
            changeTimer.Tick += new EventHandler(Timer_Tick);
            changeTimer.Start();
        }


        /// <summary>
        /// Writes the current values and then loads them, before the constructor reads CurrentSet
        /// or ChangeOnStart.
        /// </summary>
        private void InitValues()
        {
            values.StoreValues();
            values.Initialize();
            Services.Get<Site>().ReportInstall();
            Globals.AutoRun = true;
        }

        #endregion

#region Wallpaper info on toolbar

        /// <summary>
        /// Exits when another instance signals the exit mutex,
        /// and shows the collections tab when another instance signals the show mutex.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void loveKillsTimer_Tick(object sender, EventArgs e)
        {
            NamedSignal mutex = null;
            try
            {
                // A failed open is caught and leaves mutex null, which means no signal is waiting.
                mutex = NamedSignal.OpenExisting(_exitMutex);
            }
            catch (Exception)
            {
            }

            if (mutex != null)
            {
                // Another process created the exit signal, as Main does for the -exit argument.
                Application.Exit();
            }

            mutex = null;
            try
            {
                mutex = NamedSignal.OpenExisting(_showMutex);
            }
            catch (Exception)
            {
            }
            if (mutex != null)
            {
                // The handle is closed after use, so this process keeps no hold of its own on the
                // show signal.
                mutex.Close();
                // The show signal comes from a second start of the program, which brings up the
                // collections tab here.
                OptionForm.ShowOptionsTab(TabPage.tabCollections);
            }
        }

/// <summary>
/// Displays notification tip with file information.
/// </summary>
/// <param name="sender"></param>
/// <param name="e"></param>
        private void notifyIcon_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!balloonVisible)
            {
                balloonVisible = true;
                notifyIcon.ShowBalloonTip(100);
            }
        }

#endregion

        /// <summary>
        /// Offers to mail the exception message and stack trace through MAPI, with the subject
        /// holding the assembly version. The application keeps running whichever answer is chosen.
        /// </summary>
        private void Application_ThreadException(Object sender, ThreadExceptionEventArgs e)
        {
            if (MessageBox.Show(Properties.Resources.errorSendToDevelopers,
                Properties.Resources.errorOccured + Globals.AppName , MessageBoxButtons.YesNo)
                == DialogResult.Yes)
            {
               var m = new MAPI.MapiMailMessage(Globals.AppName +' ' +
                    System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()
                    + " error report",
                    e.Exception.Message + '\n' + e.Exception.StackTrace);
                m.Recipients.Add(Properties.Resources.email);
                m.ShowDialog();
            }
        }

        /// <summary>
        /// -addurl shows the arguments and quits at once. -exit creates the exit signal, waits and
        /// skips startup. Otherwise the named signal on AppName decides whether this process runs
        /// the application or only asks the running one to show itself.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            // Set here too because Globals.Initialize and the logging below run before the
            // constructor sets the culture.
            Properties.Resources.Culture = new CultureInfo("en-US", false);
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US", false);

            Globals.Initialize();
            bool init = true;

            Logger.append("MagicWall starts", Logger.INFO);

            if (args.Length > 0)
            {
                foreach (string s in args)
                {
                    if (s == "-addurl")
                    {
                        MessageBox.Show(String.Join(" ",args));
                        Application.ExitThread();
                        // No message loop runs yet, so the program ends here.
                        return;
                    }


                    if (s == "-exit")
                    {
                        init = false;
                        // The 200 ms pause keeps this process, and with it the signal, alive
                        // across at least one 100 ms poll of the running instance.
                        var mutex = new NamedSignal(true, _exitMutex);
                        System.Threading.Thread.Sleep(200);
                    }
                }
            }

            if (init)
            {
                bool configOk;
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // configOk false means another instance already holds the signal, which the else
                // branch handles. The using keeps this instance's signal held until the message
                // loop ends.
                using (NamedSignal mutex = new NamedSignal(true, Globals.AppName, out configOk))
                {
                    if (configOk)
                    {
                        Logger.append( "Creating main object", Logger.INFO );
                        // Use Ninject for resolving dependencies

                        Services.Initialize();

                        // Resolving NotificationIcon runs its constructor, which does all the
                        // startup work described there.
                        NotificationIcon noti = Services.Get<NotificationIcon>();
                        Logger.append("Main object created", Logger.INFO);

                        // The icon is made visible before FirstRunShow, so it is present when the
                        // options window opens.
                        noti.notifyIcon.Visible = true;
                        noti.FirstRunShow();
                        // Runs with no form until Application.Exit is called from the exit menu
                        // item or on an exit signal.
                        Application.Run();
                        Logger.append("Exiting", Logger.INFO);
                        // Disposing removes the icon from the tray at once rather than when the
                        // mouse next passes over it.
                        noti.notifyIcon.Dispose();
                    }
                    else
                    {
                        // Another instance is already running;
                        // signal it to show its options window.
                        new NamedSignal(true, _showMutex);
                        // Waits 300 ms so the running instance's 100 ms poll can see the show
                        // signal before this process ends.
                        System.Threading.Thread.Sleep(300);

                    }
                }

                Logger.append("MagicWall finished", Logger.INFO);
            }
        }



        /// <summary>
        /// Opens the wallpapers tab only on the first run; Main calls this once the icon is
        /// visible.
        /// </summary>
        private void FirstRunShow()
        {
            if (firstrun)
                OptionForm.ShowOptionsTab(TabPage.tabWallpapers); 
        }


        private void doInstall()
        {
            Version prevVer = new Version("1.0.0.0");

            Version currentVer = new Version(values["CurrentVersion"]);
            
            if ( currentVer < prevVer)
            {
                values["CurrentVersion"] = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                //Images are installed from directory InstallWallpapers
                try
                {
                    var d = new DirectoryInfo(Path.Combine(Globals.AppFolder,"InstallWallpapers"));
                    var fis = d.GetFiles("*.*");
                    foreach (FileInfo fi in fis)
                    {
                        // The name is compared in lower case, so wallpaper.bmp is skipped whatever
                        // its case.
                        if (Path.GetFileName(fi.FullName).ToLower() == "wallpaper.bmp")
                            continue;

                        string ext = fi.Extension.ToLower();
                        // Only files whose lower-cased extension is in Globals.extensions count as
                        // pictures.
                        if (Globals.extensions.Contains(ext))
                        {
                            string dest = Path.Combine(Globals.PicFolder, Path.GetFileName(fi.FullName));
                            // An existing destination is not overwritten and a failed move is
                            // ignored. The destination path is still added to Set.Main in both
                            // cases.
                            if (!File.Exists(dest))
                            {
                                try
                                {
                                    File.Move(fi.FullName, dest);
                                }
                                catch
                                { }
                            }
                            Set.Main.Add(dest);
                        }
                    }
                }
                catch
                {
                }

                // Runs even when listing the folder failed, saving whatever was added to Set.Main.
                database.Update();
            }
            else
            { 
                try
                {
                    DirectoryInfo d = new DirectoryInfo(Path.Combine(Globals.AppFolder, "InstallWallpapers"));
                    var fis = d.GetFiles("*.*");
                    foreach (FileInfo fi in fis)
                    {
                        string ext = fi.Extension.ToLower();
                        // Only picture files are removed; other files in the folder stay.
                        if (Globals.extensions.Contains(ext))
                        {
                            try
                            {
                                System.IO.File.Delete(fi.FullName);
                            }
                            catch
                            { }
                        }
                    }
                }
                catch
                {
                }
            }

        }


#region Build Icon Context Menu

        /// <summary>
        /// Items captioned "-" become separators. The catalogue item is the default item and gets
        /// the application icon through vmenu; albums is kept in its field so its submenu can be
        /// filled later.
        /// </summary>
        private MenuItem[] InitializeMenu()
        {
            albums = new MenuItem( Properties.Resources.currentAlbum);
                MenuItem[] menu = new MenuItem[] {
                new MenuItem(Properties.Resources.wallpapersCatalogue, new EventHandler(menuOptionsClick)),
                new MenuItem(Properties.Resources.collections, new EventHandler(menuCollectionClick)),
                albums,
            new MenuItem(Properties.Resources.randomWallpapers, 
                new System.EventHandler(this.menuChangeNow)),
            new MenuItem("-"),
            new MenuItem( Properties.Resources.turnoffMonitor,new EventHandler(this.menuTurnOff)),
            new MenuItem("-"),
            new MenuItem( Properties.Resources.settings, 
                new System.EventHandler(this.menuSetupClick)),
	    new MenuItem(Properties.Resources.checkUpdates,
                 new System.EventHandler(this.menuUpdateClick)),
           new MenuItem( Properties.Resources.about, 
                new System.EventHandler(this.menuAboutClick)), 
            new MenuItem("-"),
            new MenuItem( Properties.Resources.exit, new EventHandler(this.menuExitClick))};
            menu[0].DefaultItem = true;
            Icon icon = Properties.Resources.mainIcon;
            vmenu.SetImage(menu[0], icon.ToBitmap() );
            return menu; 
        }
#endregion 
#region Main Menu Commands

        private void menuSetupClick(object sender, EventArgs e)
        {
            OptionForm.ShowOptionsTab(TabPage.tabOptions);
        }

        private void menuChangeNow(object sender, EventArgs e)
        {
            desktop.SetRandomWallpaper();
        }

        private void menuTurnOff(object sender, EventArgs e)
        {
            // Sometimes wallpaper doesn't set quick enough 
            // so we cannot turn off screen without seeing 
            // previous wallpaper
            Thread.Sleep(1000);
            
            desktop.TurnOff();
        }

        private void menuSetRating(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the about box
        /// </summary>
        private void menuAboutClick(object sender, EventArgs e)
        {
            AboutBox ab = new AboutBox();
            ab.ShowDialog();
        }

        private void menuUpdateClick(object sender, EventArgs e)
        {
            // Asks the site for updates, then either offers to open the download page or says that
            // none were found.
            Services.Get<Site>().RequestUpdates(true);
            if (Services.Get<Site>().hasUpdates())
            {
                if (MessageBox.Show(Properties.Resources.updateFound,
                    Globals.AppName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    Functions.OpenURLInBrowser(Globals.DownloadURL );
            }
            else
            { 
                MessageBox.Show(Properties.Resources.updateNotFound,
                    Globals.AppName);
            }
        }

        public void menuOptionsClick(object sender, EventArgs e)
        {
            OptionForm.ShowOptionsTab(TabPage.tabWallpapers);
        }

        public void menuNewCatalog(object sender, EventArgs e)
        {

        }


        public void menuCollectionClick(object sender, EventArgs e)
        {
            OptionForm.ShowOptionsTab(TabPage.tabCollections);
        }

        public void menuNewCollectionClick(object sender, EventArgs e)
        {
            // Shows news only when NewsAgent reports some.
            if (news.gotNews())
                news.ShowNews();
        }
#endregion

        private void menuExitClick(object sender, EventArgs e)
        {

            // Hidden first, so the icon disappears while the saving below takes time.
            notifyIcon.Visible = false;

            RandomImage randomImage = Services.Get<RandomImage>();
            // Put into values before StoreValues below, so the next start's RandomImagesModule
            // receives the list.
            values["RecentImages"] = randomImage.GetRecentList();

            // The save waits for one already running and then writes everything, so nothing is
            // lost before Vacuum runs; values are stored last, just before the message loop ends.
            database.ImmediateUpdate();
            database.WaitUpdateComplete();
            database.Vacuum();

            values.StoreValues();
            Application.Exit();
        }


#region Icon Events


        private void IconDoubleClick(object sender, EventArgs e)
        {
            // Only sets the flag; the clickTimer tick acts on it.
            isDoubleClick = true;
        }

        /// <summary>
        /// Starts the click timer on a left click, so that single and double clicks can be told apart
        /// </summary>
        private void IconClick(object sender, EventArgs e)
        {
            // MouseUp delivers MouseEventArgs for every click on every runtime (Mono stops raising
            // MouseClick after a DoubleClick); only the left button starts the single/double
            // click timer.
            MouseEventArgs me = (MouseEventArgs)e;
            if (me.Button == MouseButtons.Left)
            {
                clickTimer.Start();
            }
        }
#endregion
#region Work Loops

/// <summary>
/// Checks for updates, trims memory and rotates the wallpaper
/// when the chosen interval has passed
/// </summary>
        public void Timer_Tick(object sender, EventArgs eArgs)
        {
            // Sets the main icon again on every tick.
            notifyIcon.Icon = Properties.Resources.mainIcon;

            minutesSinceStart++;
            Site site = Services.Get<Site>();

            // Until the site has answered, each tick asks again. Once it answers with updates, the
            // prompt waits until more than 30 minutes have passed, and SetNoUpdates keeps it from
            // appearing again.
            if (!site.UpdateInfoReceived())
            {
                site.RequestUpdates(false);
            }
            else if (site.hasUpdates() & minutesSinceStart > 30)
            {
                site.SetNoUpdates();
                if (MessageBox.Show(Properties.Resources.updateFound,
                    Globals.AppName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    Functions.OpenURLInBrowser(Globals.DownloadURL);
            }

            // True on minutes 5, 10, 15 and so on.
            if (minutesSinceStart % 5 == 0)
            {
                SaveMemory();
            }

           if (values["UseInterval"] == "1")
            {

                // A missing or unparsable LastChanged becomes 1 Jan 1999, so the elapsed time is
                // huge and the wallpaper changes.
                DateTime last = Functions.StrToDateTimeDef ( values["LastChanged"], new DateTime(1999, 1, 1));
                TimeSpan delta = DateTime.Now.Subtract(last);

                string interval = values["Interval"];
                // A non-numeric Interval counts as 15 minutes. For example, LastChanged 10:00 and
                // now 10:16 with Interval "15" gives 16 ≥ 15, so the wallpaper changes.
                if (delta.TotalMinutes >= Functions.StrToIntDef(interval, 15))
                    desktop.SetRandomWallpaper();
            }
        }

        /// <summary>
        /// Trims the working set, then caps the maximum working set at the current minimum; any
        /// failure is ignored.
        /// </summary>
        private void SaveMemory()
        {
            try
            {
                EmptyWorkingSet(Process.GetCurrentProcess().Handle);
                Process.GetCurrentProcess().MaxWorkingSet = Process.GetCurrentProcess().MinWorkingSet;
            }
            catch
            {
            }

        }
#endregion



    }
}
