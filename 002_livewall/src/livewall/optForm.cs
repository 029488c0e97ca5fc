/*
 * Runs the wallpaper catalogue and settings window. The left tree lists set groups and their sets,
 * and the right virtual list shows the images of the static Set.Current, with previews built on a
 * background PreviewGenerator. Other tabs hold a web collection browser, a logon picture chooser
 * and the change and placement options. The constructor loads option values and placement into the
 * controls; Shown then restores size and position, builds the tree and switches to the stored set.
 * Options return to IValues through SaveValues on Apply and on closing. Clearing a slot in
 * itemCache or itemCacheLogons makes RetrieveVirtualItem rebuild that item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Linq;

using Ninject;
using Ninject.Parameters;

using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;

using livewall.DesktopManager;
using livewall.GlobalValues;
using livewall.Plugins;
using livewall.Sets;
using livewall.Utils;

namespace livewall
{
	internal partial class optForm : Form
	{
		/// <summary>
		/// Declared with uint arguments so an all-ones lParam can be passed; AddShieldToButton is
		/// its only caller here.
		/// </summary>
		[DllImport("user32")]
		public static extern uint SendMessage(IntPtr hWnd, uint msg, uint wParam, uint lParam);

		/// <summary>
		/// Applied to listView with the "explorer" class name so the list takes the Explorer visual
		/// style.
		/// </summary>
		[DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
		public static extern int SetWindowTheme(IntPtr hWnd, string pszSubAppName, string pszSubIdList);

		internal const int BCM_FIRST = 0x1600;
		/// <summary>
		/// 0x1600 + 0x000C gives 0x160C, the Win32 button message that turns the elevation shield
		/// icon on or off.
		/// </summary>
		internal const int BCM_SETSHIELD = (BCM_FIRST + 0x000C);
		/// <summary>
		/// FlatStyle.System must be set first, because the shield is drawn by the native button and
		/// ignored under the WinForms-drawn styles. A nonzero lParam turns the shield on. Shown
		/// calls this after the handles exist.
		/// </summary>
		internal static void AddShieldToButton(Button b)
		{
			b.FlatStyle = FlatStyle.System;
			SendMessage(b.Handle, BCM_SETSHIELD, 0, 0xFFFFFFFF);
		}

		/// <summary>
		/// Base page of the online collection, used by OpenCollection and by the wide-wallpaper
		/// prompt in SetPlace.
		/// </summary>
		private static string collectionSite = Globals.SiteURL + "wallpapers/";

		/// <summary>
		/// Option store shared with the rest of the program; every value is read and written as a
		/// string.
		/// </summary>
		private IValues values;
		private Desktop desktop;
		private Database database;
		private SetGroups groups;
		/// <summary>
		/// Set behind the logon tab, built in the constructor from the image and set databases
		/// resolved through Services.
		/// </summary>
		private Set logons;
		
        /// <summary>
        /// Combines the number box and the unit combo. Index 1 multiplies by 60 and index 2 by
        /// 1440, so 5 at index 2 gives 7200; any other index, including -1 with nothing chosen,
        /// gives 0.
        /// </summary>
        public int ChangeInterval
        {
            get
            {
                switch (changeType.SelectedIndex)
                {
                    case 0: return (int)changeValue.Value;
                    case 1: return (int)changeValue.Value * 60;
                    case 2: return (int)changeValue.Value * 1440;
                    default: return 0;
                }
            }
            // Chooses the largest unit that fits. Integer division drops the remainder: 90 becomes
            // 1 at index 1, which reads back as 60, and 3000 becomes 2 at index 2, which reads
            // back as 2880.
            set
            {
                if (value < 60)
                {
                    changeValue.Value = value;
                    changeType.SelectedIndex = 0;
                }
                else if (value >= 60 & value < 1440)
                {
                    changeValue.Value = value / 60;
                    changeType.SelectedIndex = 1;

                }
                else if (value >= 1440)
                {
                    changeValue.Value = value / 1440;
                    changeType.SelectedIndex = 2;                    
                }
            }
        }

		/// <summary>
		/// The getter reads the live count of Set.Current, while the setter only rewrites the
		/// label. So "wallCount += 1" shows the current count plus one and stores nothing.
		/// </summary>
		private int wallCount
		{
			get { return Set.Current.Count; }
			set { wallpaperCountLabel.Text = string.Format(Properties.Resources.wallpapers, value); }
		}

		/// <summary>
		/// Set when a different logon file is chosen and cleared by a successful Apply or by
		/// Cancel; tabControl1_Selected uses it to enable the Apply button.
		/// </summary>
		private bool _logonChanged = false;
		private bool logonChanged
		{
			get { return _logonChanged; }
		}

		private string _logonFilename = "";
		/// <summary>
		/// Assigning the same name does nothing. A new name marks the logon as changed and redraws
		/// the preview at once.
		/// </summary>
		private string logonFilename
		{
			get
			{
				return _logonFilename;
			}
			set
			{
				if (_logonFilename != value)
				{
					_logonFilename = value;
					_logonChanged = true;
					DrawPreview(_logonFilename);
				}
			}
		}
		
		/// <summary>
		/// Places the file inside the settings_logon_320 frame at the rectangle (26, 22, 318, 202).
		/// The old image is disposed only after the new one is assigned, so the picture box never
		/// holds a disposed image.
		/// </summary>
		private void DrawPreview(string _logonFilename)
        {
            var frame = new PhotoFrame("settings", 0, Properties.Resources.settings_logon_320, null, new Rectangle(26, 22, 318, 202), false, false);
            frame.SimpleResize = true;
            var old = pictureBoxPreview.Image;
            pictureBoxPreview.Image = frame.FramePhoto(_logonFilename);
            if (old != null) old.Dispose();
        }

        /// <summary>
        /// Same framing for an in-memory bitmap, such as the logon_default resource.
        /// </summary>
        private void DrawPreview(Bitmap image)
        {
            var frame = new PhotoFrame("settings", 0, Properties.Resources.settings_logon_320, null, new Rectangle(26, 22, 318, 202), false, false);
            frame.SimpleResize = true;
            var old = pictureBoxPreview.Image;
            pictureBoxPreview.Image = frame.FrameBitmap(image);
            if (old != null) old.Dispose();
        }

		/// <summary>
		/// Its finished previews arrive in OnPreviewGenerated; RemoveButtonClick sets it Inactive
		/// while rows are being deleted.
		/// </summary>
		private PreviewGenerator previewGenerator = new PreviewGenerator();
		private List<IPlugin> loadedPlugins = new List<IPlugin>();
		
		#region Инициализация диалога настроек
		/// <summary>
		/// Ninject calls this constructor. InitializeComponent has to run before any control is
		/// read or set.
		/// </summary>
		[Inject]
		public optForm(IValues values, Database database, Desktop desktop, SetGroups groups)
		{
			this.values = values;
			this.database = database;
			this.desktop = desktop;
			this.groups = groups;

			InitializeComponent();
            this.Icon = Properties.Resources.mainIcon;

			Text = Properties.Resources.wallpapersCatalogue + " - " + Globals.AppName;
			// Flags are stored as "1" or "0", and anything else counts as unchecked.
			onStartChange.Checked = values["ChangeOnStart"] == "1";
			useInterval.Checked = values["UseInterval"] == "1";
			autorunBox.Checked = Globals.AutoRun;
			showNews.Checked = values["ShowNews"] == "1";
			// Random is the default when NextWallpaper is missing, matching SaveValues, which
			// writes "0" for random.
			radioRandom.Checked = values["NextWallpaper"] == "0" | !values.ValueExists("NextWallpaper");
			radioNext.Checked = values["NextWallpaper"] == "1";
			transparentIcons.Checked = Globals.ListShadow;

			// BackColor holds the signed ARGB integer written by Color.ToArgb in SaveValues.
			backgroundColor.Color = Color.FromArgb(Convert.ToInt32(values["BackColor"]));
			// 15 is the fallback given to Functions.StrToIntDef when the stored Interval cannot be
			// used.
			ChangeInterval = Functions.StrToIntDef(values["Interval"], 15);
			RestorePlacement();


			browser.StartNewWindow += new EventHandler<ExtendedWebBrowser2.BrowserExtendedNavigatingEventArgs>(browser_StartNewWindow);
			browser.CanGoForwardChanged += new EventHandler(browser_CanGoForwardChanged);
			browser.CanGoBackChanged += new EventHandler(browser_CanGoBackChanged);

			// Hides or shows the two per-screen menu items for the present monitor and placement
			// setup.
			mixModeSetup(this.listMenu);
			// Setting the check boxes above and calling SetResize all turn Apply on; disabling it
			// here leaves it off until the user makes a real change.
			applyButton.Enabled = false;
			SetupPlacePanel();

			// Reading listView.Handle creates the native window here, before the form is shown.
			SetWindowTheme(listView.Handle, "explorer", null);
			// The "empty" key is the placeholder RetrieveVirtualItem uses while a preview is
			// missing or pending.
			previewIcons.Images.Add("empty", Properties.Resources.no_image);
			previewGenerator.OnPreviewGenerated += new PreviewGenerator.PreviewGeneratedEvent(OnPreviewGenerated);
			previewGenerator.Inactive = false;
			LoadPlugins();
	
			// The 10pt regular font is for group rows and the 8pt bold font is for the current
			// set; both are used by the DrawText handlers.
			_font = new Font(treeView.Font.FontFamily, 10, FontStyle.Regular);
			_fontBold = new Font(treeView.Font.FontFamily, 8, FontStyle.Bold);

			logons = new LogonSet(Services.Get<IImagesDatabase>(), Services.Get<ISetsDatabase>());
			
		}

		private void OnPreviewGenerated(object sender, PreviewGenerator.PreviewEventArgs e)
		{
			// Clearing the cached item in either list makes RetrieveVirtualItem rebuild it with
			// the finished preview on the next refresh.
			// A cache is null until its list is shown and after the window closes. The logon cache
			// keeps the size of its list when its tab was shown, so a picture added since lies past it.
			// Each cache is read once, so that closing on the UI thread between the check and the
			// write cannot hand the write a null array.
			ListViewItem[] cache = itemCache, cacheLogons = itemCacheLogons;
			// IndexOf gives -1 when the row belongs to neither list, and that case leaves both
			// caches untouched.
			int pos = Set.Current.IndexOf((WallpapersDataset.ImageRow)e.Row);
			if (pos >= 0 && cache != null)
			{
				cache[pos] = null;
			}
			pos = logons.IndexOf((WallpapersDataset.ImageRow)e.Row);
			if (pos >= 0 && cacheLogons != null && pos < cacheLogons.Length)
			{
				cacheLogons[pos] = null;
			}
			// The generator raises this event off the UI thread, so the repaint is queued with
			// BeginInvoke and the generator does not wait for it.
			if (InvokeRequired)
			{
                this.BeginInvoke(new System.Windows.Forms.MethodInvoker(ItemUpdate));
				return;
			}
			ItemUpdate();
		}

		/// <summary>
		/// Repaints both lists, so any slot cleared in OnPreviewGenerated is requested again from
		/// RetrieveVirtualItem.
		/// </summary>
		private void ItemUpdate()
		{
			listView.Refresh();
			logonsView.Refresh();
		}

		/// <summary>
		/// The item's Tag holds the image path that RetrieveVirtualItem set, and that path is
		/// passed on to the desktop.
		/// </summary>
		private void DropPolaroid(ListViewItem item)
		{
			var tag = item.Tag.ToString();
			desktop.DropPhoto(tag);
		}

		/// <summary>
		/// Items 2 and 3 are menuItemSetupNo1 and menuItemSetupNo2 in the designer's order, so
		/// reordering listMenu changes what this hides. They appear only when a second monitor
		/// exists and placement is Mix.
		/// </summary>
		private void mixModeSetup(ContextMenuStrip menu)
		{
			if (desktop.HasMonitor(2) & desktop.Placement == PlaceType.Mix)
			{
				menu.Items[2].Visible = true;
				menu.Items[3].Visible = true;				
			}
			else
			{
                menu.Items[2].Visible = false;
                menu.Items[3].Visible = false;					
			}
		}

		public void OpenCollection()
		{
			browser.Navigate(collectionSite);
		}

		public void OpenURL(string url)
		{
			browser.Navigate(url);
		}

		/// <summary>
		/// The argument is turned into an int and matched against each tab's Tag, which is "0" for
		/// wallpapers, "1" collection, "2" options and "3" logon. The tabs sit in the order
		/// wallpapers, collection, logon, options, so Tag 3 selects index 2. No match selects index
		/// 0.
		/// </summary>
		public void setTab(TabPage page)
		{
            int newIndex = 0;
            for (int i = 0; i < tabControl1.TabCount; i++)
            {
                if (Convert.ToInt32(tabControl1.TabPages[i].Tag) == (int)page)
                {
                    newIndex = i;
                }
            }
			tabControl1.SelectedIndex = newIndex;
			// Index 1 is the collection tab's position, and its page is loaded when it is picked
			// through this method.
			if (newIndex == 1)
			{
				OpenCollection();
			}
		}

		public void LoadWallpapers()
		{
			UpdateItemCache();
		}

		private void LoadPlugins()
		{
		}

		/// <summary>
		/// Sends the retriever's image paths through the normal AddFiles path, then clears the
		/// sender. The cast assumes the retriever also implements IPlugin.
		/// </summary>
		private void OnPicasaImagesAdded(IImageRetriever sender)
		{
			AddFiles(sender.Images());
			((IPlugin)sender).Clear();
		}

		#endregion

		//---------------------------------
		#region UI функции

		private void SwitchToSet(Set set)
		{
			// The tool buttons are set up before Set.Current changes. CurrentSet keeps the ID so
			// Shown can reopen the same set next time.
			SetupReadonly(set.ReadOnly);
			SetupSetTools(set);
			Set.Current = set;
			values["CurrentSet"] = set.ID.ToString();
			albumPathLabel.Visible = false;
			pathLabel.Visible = false;
			albumNameLabel.Text = set.Name;

			// Only folder sets have a disk path, so the path labels stay hidden for any other set.
			if (set is FolderSet)
			{
				albumPathLabel.Text = (set as FolderSet).FolderPath;
				albumPathLabel.Visible = true;
				pathLabel.Visible = true;
			}

			// Only the children of the first root node are searched, so an existing selection,
			// such as the node just clicked, is left alone.
			if (treeView.SelectedNode == null)
			{
				foreach (var node in treeView.Root.Children[0].Children)
				{
					if ((node.Tag as Node).Tag == set) {
						treeView.SelectedNode = node;
						break;
					}
				}
			}
			// The refresh lets RowDraw and the DrawText handlers move the highlight to the new
			// current set.
			treeView.Refresh();

			albumPicture.Image = GetNodeSetIcon(set);
			albumPicture.Refresh();
			// A new empty cache makes the list ask again for every item of the new set.
			UpdateItemCache();
		}

		/// <summary>
		/// Only user sets can be deleted or moved. A null set, passed when a group row is clicked,
		/// disables every button including Favourite.
		/// </summary>
		private void SetupSetTools(Set set)
		{
			var editable = set is UserSet; 
			toolStripDeleteSet.Enabled = editable;
			toolStripMoveSetDown.Enabled = editable;
			toolStripMoveSetUp.Enabled = editable;
			toolStripMarkFavourite.Enabled = set != null;
			
		}

		private void SetupReadonly(bool isReadOnly)
		{
			addFileButton.Enabled = !isReadOnly;
			scanDirButton.Enabled = !isReadOnly;
		}

		/// <summary>
		/// The multi-monitor choices are shown only when more than one screen is attached.
		/// </summary>
		private void SetupPlacePanel()
		{
			placeCenter.SetBitmap(Properties.Resources.place_options_center);
			placeFill.SetBitmap(Properties.Resources.place_options_fill);
			placeStretch.SetBitmap(Properties.Resources.place_options_stretch);
			placeTile.SetBitmap(Properties.Resources.place_options_tile);
            placePolaroid.SetBitmap(Properties.Resources.place_options_polaroid);

			multiWide.SetBitmap(Properties.Resources.place_multimon_wide);
			multiCopy.SetBitmap(Properties.Resources.place_multimon_copy);
			multiMix.SetBitmap(Properties.Resources.place_multimon_mix);
			multiGroup.Visible = Screen.AllScreens.Length > 1;
		}
		
		/// <summary>
		/// Reads back the Size and Point ToString formats written by SaveValues. "{Width=800,
		/// Height=600}" loses its braces, splits at the comma, and the text after each '=' gives
		/// 800 and 600; "{X=10,Y=20}" gives the location the same way.
		/// </summary>
		private void RestorePosition()
		{
			if (values.ValueExists("optFormSize"))
			{
				string optSize = values["optFormSize"].Trim(new char[] { '{', '}' });
				string[] optSizeArgs = optSize.Split(new char[] { ',' });
				Width = Convert.ToInt32((optSizeArgs[0].Split(new char[] { '=' }))[1]);
				Height = Convert.ToInt32((optSizeArgs[1].Split(new char[] { '=' }))[1]);
			}
			if (values.ValueExists("optFormLoc"))
			{
				string optLoc = values["optFormLoc"].Trim(new char[] { '{', '}' });
				string[] optLocArgs = optLoc.Split(new char[] { ',' });
				int x = Convert.ToInt32((optLocArgs[0].Split(new char[] { '=' }))[1]);
				int y = Convert.ToInt32((optLocArgs[1].Split(new char[] { '=' }))[1]);
				Location = new Point(x, y);
			}
			if (values.ValueExists("TreeWidth"))
			{
				int divPos = Convert.ToInt32(values["TreeWidth"]);
				splitContainer.SplitterDistance = divPos;
			}
		}

		/// <summary>
		/// Pushes the buttons for the desktop's current resize mode and placement; SetResize also
		/// turns Apply on.
		/// </summary>
		private void RestorePlacement()
		{
			SetResize(desktop.Resize);
			SetPlace(desktop.Placement);
		}

		/// <summary>
		/// Clears all three buttons before pushing one, so exactly one stays down for Copy, Mix or
		/// Wide. Unlike SetResize, it does not write the placement back to desktop.
		/// </summary>
		private void SetPlace(PlaceType placeType)
		{
			multiCopy.Pushed = false;
			multiMix.Pushed = false;
			multiWide.Pushed = false;

			switch (placeType)
			{
				case PlaceType.Copy: multiCopy.Pushed = true; break;
				case PlaceType.Mix: multiMix.Pushed = true; break;
				case PlaceType.Wide:
					// For Wide, when no image in the sets fits the desktop width, the user may
					// open the collection in an external browser. The Wide button is pushed either
					// way.
					if (Set.GetWide(desktop.Width).Count == 0)
					{
                        if (MessageBox.Show(string.Format(Properties.Resources.wideNotFound, desktop.Width), Globals.AppName, MessageBoxButtons.YesNo) == DialogResult.Yes)
						{
							Functions.OpenURLInBrowser(collectionSite);
						}
					}
					multiWide.Pushed = true;
					break;
			}
		}

		/// <summary>
		/// Releases all five buttons and pushes the one for the mode. It then writes the mode to
		/// desktop and enables Apply, so any caller marks the settings as changed.
		/// </summary>
		private void SetResize(ResizeType resizeType)
		{
			placeTile.Pushed = false;
			placeStretch.Pushed = false;
			placeCenter.Pushed = false;
			placeFill.Pushed = false;
            placePolaroid.Pushed = false;
			switch (resizeType)
			{
				case ResizeType.Fill: placeFill.Pushed = true; break;
				case ResizeType.Original: placeCenter.Pushed = true; break;
				case ResizeType.Stretch: placeStretch.Pushed = true; break;
				case ResizeType.Tile: placeTile.Pushed = true; break;
                case ResizeType.Polaroid: placePolaroid.Pushed = true; break;
			}
			
			desktop.Resize = resizeType;
			applyButton.Enabled = true;
		}

		#endregion

		//--------------------------------
		#region Работа со списком фонов

		private void UpdateItemCache()
		{
			// The setter only refreshes the count label; the new array has one empty slot per
			// image.
			wallCount = Set.Current.Count;
			itemCache = new ListViewItem[Set.Current.Count];
            try
            {
                this.listView.VirtualListSize = Set.Current.Count;
                // Mono keeps the old scroll offset past a shorter list; the top is shown again.
                if (Set.Current.Count > 0)
                    this.listView.EnsureVisible(0);
            }
            catch { }
			listView.Refresh();
		}

		/// <summary>
		/// With wide set, the image is applied across the whole desktop by SetWideWallpaper;
		/// otherwise SetWallpaper is used. A false result brings up the error box.
		/// </summary>
		private void SetItemAsWallpaper(ListViewItem item, bool wide)
		{
			if (!GoodItem(item)) return;
			string path = item.Tag.ToString();
			bool result;
			if (wide)
			{
				result = desktop.SetWideWallpaper(path);
			}else{			
				result = desktop.SetWallpaper(path);
			}
			
			if (!result)
			{
			    MessageBox.Show(Properties.Resources.errorSetupWallpaper, Globals.AppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// A null item fails quietly, while a missing file fails with a message. An item tagged
		/// "empty" fails here too, because no file carries that name.
		/// </summary>
		private bool GoodItem(ListViewItem item)
		{
			if (item == null) return false;
			string path = item.Tag.ToString();
			if (!File.Exists(path))
			{
                MessageBox.Show(Properties.Resources.errorImageNotFound, Globals.AppName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			return true;
		}

		/// <summary>
		/// screenIdx is 0 or 1, passed by the first and second per-screen menu items.
		/// </summary>
		private void SetItemToScreenNo(ListViewItem item, int screenIdx)
		{
			if (!GoodItem(item)) return;
			string path = item.Tag.ToString();
			if (!desktop.SetWallpaperToScreen(path, screenIdx))
			{
			    MessageBox.Show(Properties.Resources.errorSetupWallpaper, Globals.AppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// The stored info is stripped of NUL characters and split on ';' into lines, so "a; b"
		/// turns into "a" and "b". Size is added only when width is not "0", and the disk size is
		/// shown in bytes.
		/// </summary>
		private void ShowImageInfo()
		{
			ListViewItem item = listView.FocusedItem;
			if (item == null) return;
			var row = Set.Current.Get(item.Tag.ToString());
			var info = row["info"].ToString();
			var strInfo = info.Trim(new char[] { '\0' });
			var strLines = "";
			if (strInfo != "")
			{
				foreach (var line in strInfo.Split(';'))
				{
					strLines += line.Trim() + "\n";
				}
			}
			strLines += string.Format(Properties.Resources.imagePath + ": {0}\n", row["path"].ToString());
			if (row["width"].ToString() != "0")
			{
				strLines += string.Format(Properties.Resources.imageSize + ": {0}\n", row["width"].ToString() + "x" + row["height"].ToString());
			}
			if (File.Exists(row["path"].ToString()))
			{
				var fi = new System.IO.FileInfo(row["path"].ToString());
				strLines += string.Format(Properties.Resources.diskSize + ": {0}", fi.Length.ToString());
			}
			else
			{
                strLines += Properties.Resources.errorImageNotFound;
			}
            MessageBox.Show(strLines, Properties.Resources.aboutImage, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		#endregion

		//--------------------------------
		#region Обработка событий формы
				
		private void OkButtonClick(object sender, EventArgs e)
		{
			// The generator is cancelled before the database is written. The list size goes to 0
			// before the cache is dropped, so the list stops asking for items. Plugin states are
			// saved before each plugin is disposed. Close then runs FormClosing, which repeats the
			// cancel and update and saves the options.
			previewGenerator.Cancel();
			database.Update();
			listView.VirtualListSize = 0;
			itemCache = null;
			foreach (var plugin in loadedPlugins)
			{
				PluginManager.SaveState(plugin);
				plugin.Dispose();
			}
			loadedPlugins.Clear();
			Close();
		}

		/// <summary>
		/// Flags are written as "1" or "0", and NextWallpaper is "0" for random and "1" for next.
		/// Size and location go in their ToString form, which RestorePosition parses. StoreValues
		/// writes everything out.
		/// </summary>
		private void SaveValues()
		{
			values["ChangeOnStart"] = onStartChange.Checked ? "1" : "0";
			values["Interval"] = ChangeInterval.ToString();
			values["UseInterval"] = useInterval.Checked ? "1" : "0";
			values["BackColor"] = backgroundColor.Color.ToArgb().ToString();
			values["optFormSize"] = this.Size.ToString();
			values["optFormLoc"] = this.Location.ToString();
			values["ShowNews"] = showNews.Checked ? "1" : "0";
			values["TreeWidth"] = splitContainer.SplitterDistance.ToString();
			values["NextWallpaper"] = radioRandom.Checked ? "0" : "1";
			values.StoreValues();
		}

		private void RemoveButtonClick(object sender, EventArgs e)
		{
			var removeFromAllSets = false;
			// In the main set removal deletes the images outright. In any other set a custom box
			// asks instead, and its check box chooses whether to remove them from every set.
			if (Set.Current == Set.Main)
			{
				if (MessageBox.Show(
					string.Format(Properties.Resources.askDeleteImage, listView.SelectedIndices.Count, Padej.Get(listView.SelectedIndices.Count,
					Properties.Resources.imageSingular, Properties.Resources.imagePlural1, Properties.Resources.imagePlural2)),
					Globals.AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					return;
				}
			}
			else 
			{
				var mBox = new Controls.MessageBox();
				DialogResult result = mBox.Show(null, null, DialogResult.Yes, Properties.Resources.askRemoveAll, string.Format(Properties.Resources.askRemoveFrom, 
					listView.SelectedIndices.Count, Padej.Get(listView.SelectedIndices.Count,
					Properties.Resources.imageSingular, Properties.Resources.imagePlural1, Properties.Resources.imagePlural2), Set.Current.Name),
					   Globals.AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

				removeFromAllSets = mBox.Check;					// Если есть отмеченный checkbox - удалять изображения отовсюду
				mBox = null;
				if (result == DialogResult.No)
				{
					return;
				}
			}
			previewGenerator.Cancel();
			previewGenerator.Inactive = true;
			listView.BeginUpdate();
			// Paths are gathered before anything is deleted, because each deletion shifts the
			// indices that follow it.
			var paths = new List<string>(listView.SelectedIndices.Count);
			foreach (var idx in listView.SelectedIndices)
			{
				paths.Add(Set.Current.Get((int)idx).path);
			}
			// Each row is looked up in the main set and taken out of the folder group and the
			// current set. It leaves Main too when the check box was ticked and the current set is
			// not Main.
			foreach (var path in paths)
			{
				var row = Set.Main.Get(path);
				groups.FolderGroup.Delete(row);
				Set.Current.Delete(row);
				if (removeFromAllSets & !(Set.Current == Set.Main))
				{
					Set.Main.Delete(row);
				}
			}
			var m = (TreeModel)(treeView.Model);
			// Nodes[1] is the folder group's node, rebuilt because its sets may have lost images.
			groups.FolderGroup.UpdateNode(m.Nodes[1]);
			database.ImmediateUpdate();
			UpdateItemCache();
			wallCount = Set.Current.Count;
			listView.EndUpdate();
			treeView.Refresh();
			previewGenerator.Inactive = false;
		}

		/// <summary>
		/// Scans every subfolder and keeps the files whose lowercased extension, dot included, is
		/// in Globals.extensions, so ".JPG" passes as ".jpg".
		/// </summary>
		private void ScanDirButtonClick(object sender, EventArgs e)
		{
			if (dirbrowse.ShowDialog() == DialogResult.OK)
			{
				var di = new DirectoryInfo(dirbrowse.SelectedPath);
				var files = di.GetFiles("*.*", SearchOption.AllDirectories);
				var filteredFiles = new List<string>();
				string extension;
				foreach (var file in files)
				{
					extension = file.Extension.ToLower();
					if (Globals.extensions.Contains(extension))
					{
						filteredFiles.Add(file.FullName);
					}
				}
				AddFiles(filteredFiles.ToArray());
			}
		}

		/// <summary>
		/// The interval controls are usable only while the interval check box is ticked.
		/// </summary>
		private void UseIntervalCheckStateChanged(object sender, EventArgs e)
		{
			changeType.Enabled = useInterval.Checked;
			changeValue.Enabled = useInterval.Checked;
			applyButton.Enabled = true;
		}

		private void button1_Click(object sender, EventArgs e)
		{
			SetItemAsWallpaper(listView.FocusedItem, false);
		}

		private void optForm_DragEnter(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Move;
		}

		private void listView_MouseClick(object sender, MouseEventArgs e)
		{
		}

		private void tabControl1_Selected(object sender, TabControlEventArgs e)
		{
			if (e.TabPage == tabCollection)
			{
				OpenCollection();
			}
			// Opening the logon tab redraws the saved logon preview, resizes the logon cache to
			// the present set size, and enables Apply only when a new file is waiting.
			if (e.TabPage == tabLogon)
			{
                RestoreLastLogonPic();
				ReloadLogonPreviews();
				buttonLogonApply.Enabled = logonChanged;
			}
		}

		/// <summary>
		/// The cache is sized before VirtualListSize is set, because setting the size can ask for
		/// items at once.
		/// </summary>
		private void ReloadLogonPreviews()
		{
			itemCacheLogons = new ListViewItem[logons.Count];
			logonsView.VirtualListSize = logons.Count;
		}

		private void listView_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			SetItemAsWallpaper(listView.FocusedItem, false);
		}

		/// <summary>
		/// Position is restored here rather than in the constructor. The tree must exist before
		/// SwitchToSet, which searches treeView.Root for the set's node. The stored CurrentSet ID
		/// is looked up in the user group only.
		/// </summary>
		private void optForm_Shown(object sender, EventArgs e)
		{
			RestorePosition();
			LoadWallpapers();
			InitSetTree();

			int itemID = Convert.ToInt32(values["CurrentSet"]);
			var current = groups.UserGroup.GetByID(itemID);
			SwitchToSet(current);
            AddShieldToButton(this.buttonLogonApply);
            AddShieldToButton(this.buttonLogonDefault);
		}

		/// <summary>
		/// An empty or missing LogonPic path shows the default picture. logonFilename is left
		/// alone, so the change flag stays as it was.
		/// </summary>
		private void RestoreLastLogonPic()
		{
			if (values["LogonPic"] == "" || !File.Exists(values["LogonPic"]))
			{
				DrawPreview(Properties.Resources.logon_default);
				return;
			}
			DrawPreview(values["LogonPic"]);			
		}

		/// <summary>
		/// groups.Init runs before the model is built from its groups. NodesChanged copies edited
		/// names back into the sets. Nodes[0] is the user group and Nodes[1] the folder group, and
		/// only the first is expanded at start.
		/// </summary>
		private void InitSetTree()
		{
			groups.Init();
			var tModel = SetTreeModel.Build(groups.Groups);
			tModel.NodesChanged += NodesChanged;
			treeView.Model = tModel;
			treeView.Root.Children[0].Height = 20;
			treeView.Root.Children[1].Height = 20;
			treeView.Root.Children[0].Expand();
		}

		/// <summary>
		/// Copies each edited node's text into its Set's Name; the cast expects a Set in every
		/// changed node's Tag.
		/// </summary>
		private void NodesChanged(object sender, TreeModelEventArgs e)
		{
			Set set;
			foreach (Node node in e.Children)
			{
				set = (Set)node.Tag;
				set.Name = node.Text;
			}
		}

		private void optForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Each preview bitmap is disposed, and errors are swallowed so the lists are still
			// cleared below.
			try
			{
				foreach (System.Drawing.Image image in previewIcons.Images)
				{
					image.Dispose();
				}
			}
			catch (Exception) {	}
			previewIcons.Images.Clear();

			try
			{
				foreach (System.Drawing.Image image in previewIconsLogon.Images)
				{
					image.Dispose();
				}
			}
			catch (Exception) { }
			previewIconsLogon.Images.Clear();

			// The autorun and list shadow settings go straight to Globals. The rest follows the
			// same shutdown as OK, and SaveValues comes last so it records the final size and
			// position.
			Globals.AutoRun = autorunBox.Checked;
			Globals.ListShadow = transparentIcons.Checked;
			previewGenerator.Cancel();
			database.Update();
			listView.VirtualListSize = 0;
			itemCache = null;
			SaveValues();
		}

		/// <summary>
		/// Saves the options, refreshes the per-screen menu items for a possibly new placement,
		/// redraws the desktop, and turns Apply off until the next change.
		/// </summary>
		private void applyButton_Click(object sender, EventArgs e)
		{
			SaveValues();
			mixModeSetup(listMenu);
			desktop.UpdateDesktopImage();
			applyButton.Enabled = false;
		}

		private void onStartChange_CheckedChanged(object sender, EventArgs e)
		{
			applyButton.Enabled = true;
		}

		private void backgroundColor_Click(object sender, EventArgs e)
		{
			applyButton.Enabled = true;
		}

		/// <summary>
		/// Each button's Tag is cast to ResizeType: center 0, stretch 1, fill 2, tile 3, polaroid
		/// 4. Those enum values must match the tags. SetResize then pushes the matching button.
		/// </summary>
		private void placeSwitchClick(object sender, EventArgs e)
		{
			Control btn = (Control)sender;
			desktop.Resize = (ResizeType)Convert.ToInt32(btn.Tag);
			SetResize(desktop.Resize);
		}

		/// <summary>
		/// One slot per virtual item. A null slot is rebuilt by RetrieveVirtualItem; a filled slot
		/// is returned as it is.
		/// </summary>
		private ListViewItem[] itemCache;
		private ListViewItem[] itemCacheLogons;

		private void listView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
		{
			ListViewItem[] itemCache_ = null;
			ImageList previewIcons_ = null;
			Set Current_ = null;
			// Both lists share this handler, so the sender decides which cache, image list and set
			// are used.
			if (sender == listView)
			{
				itemCache_ = itemCache;
				previewIcons_ = previewIcons;
				Current_ = Set.Current;
			}
			else if (sender == logonsView)
			{
				itemCache_ = itemCacheLogons;
				previewIcons_ = previewIconsLogon;
				Current_ = logons;
			}

			ListViewItem item = itemCache_[e.ItemIndex];
			if (item == null)
			{
				// The new item goes into the cache before the range check, so an index past the
				// set's count is answered with a blank item that stays cached.
				item = new ListViewItem();
				itemCache_[e.ItemIndex] = item;

				if (e.ItemIndex >= Current_.Count)
				{
					return;
				}
				var row = Current_.Get(e.ItemIndex);
				if (row == null)
                {
                    item.ImageIndex = previewIcons_.Images.IndexOfKey("empty");
                    item.Tag = "empty";
                    return;
                }
				int imageIndex;
				var key = row["path"].ToString();
				// The file exists but has no preview yet, so it is queued for the generator and
				// shows the placeholder until OnPreviewGenerated clears this slot.
				if (!PreviewHelper.ExistsPreview(row) && File.Exists(row["path"].ToString()))
				{
					previewGenerator.Add(row);
					imageIndex = previewIcons_.Images.IndexOfKey("empty");
				}
				else
				{
					var create = true;
					// Previews are kept in the image list under the image path, so each path is
					// loaded once. A blank 160x120 bitmap stands in when no preview exists, and a
					// missing file gets the "deleted" badge drawn at (52, 40).
					if (!previewIcons_.Images.ContainsKey(key))
					{
						var preview = PreviewHelper.GetPreview(row);
						if (preview == null)
						{
							preview = new Bitmap(160, 120);
						}
						if (!File.Exists(key))
						{
							var g = Graphics.FromImage(preview);
							g.DrawImage(Properties.Resources.deleted, 52, 40);
							g.Flush();
							g.Dispose();
						}
						try
						{
							previewIcons_.Images.Add(key, preview);
						}
						catch (Exception) { }
					}
					if (create)
					{
						imageIndex = previewIcons_.Images.IndexOfKey(key);
					}
					else
					{
						imageIndex = previewIcons_.Images.IndexOfKey("empty");
					}
				}

				item.ImageIndex = imageIndex;
				// The path in Tag is what the menu, double-click and drag handlers read back from
				// the item.
				item.Tag = key;
			}

			e.Item = item;
		}

		private void listView_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+A selects each virtual index one at a time, under a wait cursor.
			if (e.Control & e.KeyCode == Keys.A)
			{
				listView.UseWaitCursor = true;
				e.Handled = true;
				listView.SelectedIndices.Clear();
				for (int i = 0; i < listView.VirtualListSize; i++)
				{
					listView.SelectedIndices.Add(i);
				}
				listView.UseWaitCursor = false;
			}
		}

		/// <summary>
		/// Shared by the three multi-monitor buttons. Tags 0, 1 and 2 are cast to PlaceType and
		/// must match Copy, Mix and Wide. Unlike a resize change, this also refreshes the
		/// per-screen menu items at once.
		/// </summary>
		private void multiCopy_Click(object sender, EventArgs e)
		{
			Control btn = (Control)sender;
			desktop.Placement = (PlaceType)Convert.ToInt32(btn.Tag);
			SetPlace(desktop.Placement);
			mixModeSetup(listMenu);
			applyButton.Enabled = true;
		}

		private void tabWallpapers_Click(object sender, EventArgs e)
		{

		}

		private void backgroundColor_Changed(object sender, EventArgs e)
		{
			applyButton.Enabled = true;
		}

		private void showNews_CheckedChanged(object sender, EventArgs e)
		{
			applyButton.Enabled = true;
		}

		private void toolStripButton2_Click(object sender, EventArgs e)
		{

		}

		#endregion

		private void AddSet()
		{
			var dialog = new InputDialog();
			dialog.Text = Globals.AppName;
			dialog.InputText = "";
			// The dialog shows again until it is cancelled or a non-blank name not used by another
			// user set is entered.
			while (true)
			{
				if (dialog.ShowDialog() != DialogResult.OK)
				{
					break;
				}
				var name = dialog.InputText;
				if (name.Trim() == "")
				{
                    MessageBox.Show(Properties.Resources.errorAlbumNameNotSet, Globals.AppName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else if (groups.UserGroup.GetByName(name) != null)
				{
                    MessageBox.Show(Properties.Resources.errorAlbumeNameExists, Globals.AppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
				{
					// The new row is named and written with ImmediateUpdate before a UserSet is
					// built around it. Then the set joins the user group and the group's tree node
					// (Nodes[0]) is rebuilt.
					var set = UserSet.AddNewUserSet(database, database);
					set.name = name;
					database.ImmediateUpdate();
					var newSet = new UserSet(set, database, database);
					groups.UserGroup.Add(newSet);
					var m = (TreeModel)(treeView.Model);
					groups.UserGroup.UpdateNode(m.Nodes[0]);
					break;
				}
			}
		}

		/// <summary>
		/// Inline renaming in the tree is allowed only for user sets.
		/// </summary>
		private void nodeSetName_EditorShowing(object sender, CancelEventArgs e)
		{
			if (!((treeView.CurrentNode.Tag as Node).Tag is UserSet))
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// The selection is dragged as text of comma-joined list indices, such as "0,3,7".
		/// treeView_DragDrop parses them against Set.Current.
		/// </summary>
		private void listView_ItemDrag(object sender, ItemDragEventArgs e)
		{
			var selectedItems = new List<string>();
			foreach (var index in listView.SelectedIndices)
			{
				selectedItems.Add(index.ToString());
			}
			var text = string.Join(",", selectedItems.ToArray());
			listView.DoDragDrop(text, DragDropEffects.Copy);
		}


		/// <summary>
		/// Copy is offered only over a user set node; with no node under the cursor the effect is
		/// left as it was.
		/// </summary>
		private void treeView_DragOver(object sender, DragEventArgs e)
		{
			var dropNode = treeView.DropPosition;
			if (dropNode.Node != null)
			{
				if ((treeView.DropPosition.Node.Tag as Node).Tag is UserSet)
				{
					e.Effect = DragDropEffects.Copy;
				}
				else
				{
					e.Effect = DragDropEffects.None;
				}
			}
		}

		/// <summary>
		/// Each index from the dragged text is resolved in Set.Current and added to the target set.
		/// </summary>
		private void treeView_DragDrop(object sender, DragEventArgs e)
		{
			var node = treeView.DropPosition;
			if (node.Node != null)
			{
				if (e.Data.GetDataPresent(DataFormats.Text))
				{
					var set = SetFromNode(treeView.DropPosition.Node);
					var indicesText = (string)e.Data.GetData(DataFormats.Text);
					var indices = indicesText.Split(',');
					foreach (var indext in indices)
					{
						var index = Convert.ToInt32(indext);
						set.Add(Set.Current.Get(index));
					}
				}
			}
		}

		private void nodeSetCount_ValueNeeded(object sender, NodeControlValueEventArgs e)
		{
			var set = SetFromNode(e.Node);
			if (set != null)
			{
				e.Value = set.Count;
			}
		}

		private void treeView_Resize(object sender, EventArgs e)
		{
			// Column 1 takes the width left after column 2 and 25 pixels. A 200-pixel tree with a
			// 40-pixel count column gives 135.
			treeColumn1.Width = treeView.Width - treeColumn2.Width - 25;
		}

		private void nodeSetIcon_ValueNeeded(object sender, NodeControlValueEventArgs e)
		{
			var node = e.Node.Tag as Node;
			e.Value = GetNodeSetIcon(node.Tag);
		}

		/// <summary>
		/// Groups, folder sets, and user or main sets each get an icon; any other tag gets null and
		/// shows none.
		/// </summary>
		private Image GetNodeSetIcon(object o)
		{
			if (o is SetGroup)
			{
				return Properties.Resources.photo_album;
			}
			else if (o is FolderSet)
			{
				return Properties.Resources.folder_horizontal;
			}
			else if (o is UserSet | o is MainSet)
			{
				return Properties.Resources.images_stack;
			}
			return null;
		}

		private void toolStripAddSet_Click(object sender, EventArgs e)
		{
			AddSet();
		}

		private void toolStripMarkFavourite_Click(object sender, EventArgs e)
		{
			MarkFavouriteSet();
		}

		/// <summary>
		/// Each call toggles the selected set in or out of Set.Favourite; the refresh redraws the
		/// heart icon.
		/// </summary>
		private void MarkFavouriteSet()
		{
			var currentSet = SetFromNode(treeView.CurrentNode);
			if (Set.Favourite.Contains(currentSet))
			{
				Set.Favourite.Remove(currentSet);
			}
			else
			{
				Set.Favourite.Add(currentSet);
			}
			treeView.Refresh();
		}

		private void nodeFavIcon_ValueNeeded(object sender, NodeControlValueEventArgs e)
		{
			var set = SetFromNode(e.Node);
			if (Set.Favourite.Contains(set))
			{
				e.Value = Properties.Resources.heart;
			}
		}

		private void toolStripDeleteSet_Click(object sender, EventArgs e)
		{
			DeleteSet();
		}

		/// <summary>
		/// After confirmation the set is deleted and the user group node rebuilt. The view then
		/// switches to the main set so Set.Current does not point at the deleted set.
		/// </summary>
		private void DeleteSet()
		{
			var set = SetFromNode(treeView.CurrentNode);
			string text = string.Format(Properties.Resources.askDeleteAlbum, set.Name);
            if (MessageBox.Show(text, Globals.AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
			groups.UserGroup.Delete(set);
			TreeModel m = (TreeModel)(treeView.Model);
			groups.UserGroup.UpdateNode(m.Nodes[0]);
			SwitchToSet(Set.Main);
			
		}
		/// <summary>
		/// Returns null when the tree node holds no Node, or when the Node's Tag is not a Set, as
		/// for group rows.
		/// </summary>
		private Set SetFromNode(TreeNodeAdv treeNode)
		{
			var node = treeNode.Tag as Node;
			if (node == null)
			{
				return null;
			}
			var set = node.Tag as Set;
			return set;
		}

		private void toolStripMoveSetDown_Click(object sender, EventArgs e)
		{
			var newIndex = treeView.CurrentNode.Index + 1;
			MoveSetTo(newIndex);
			
		}

		/// <summary>
		/// Moves are refused for top-level group nodes, for an index past the last child, and for
		/// index 0, so no set can take the first position. From index 2, up gives 1 and is allowed;
		/// from index 1, up gives 0 and is refused.
		/// </summary>
		private void MoveSetTo(int index)
		{
			var parentNode = treeView.CurrentNode.Parent;
			if (parentNode.Level == 0)
			{
				return;
			}
			if (index == parentNode.Children.Count)
			{
				return;
			}
			if (index < 1)
			{
				return;
			}
			Set set = SetFromNode(treeView.CurrentNode);
			groups.UserGroup.Move(set, index);
			TreeModel m = (TreeModel)(treeView.Model);
			groups.UserGroup.UpdateNode(m.Nodes[0]);
			treeView.Refresh();
			// The moved node is selected again at its new position after the model is rebuilt.
			treeView.SelectedNode = parentNode.Children[index];
		}

		private void toolStripMoveSetUp_Click(object sender, EventArgs e)
		{
			var newIndex = treeView.CurrentNode.Index - 1;
			MoveSetTo(newIndex);
		}

		private void treeView_RowDraw(object sender, TreeViewRowDrawEventArgs e)
		{
			e.Node.IsSelectable = true;
			// Level 2 and deeper are set rows; the current set's row is painted with the highlight
			// brush, 1000 pixels wide.
			if (e.Node.Level > 1)
			{
				var set = SetFromNode(e.Node);
				if (Set.Current == set)
				{
					Rectangle rect = e.RowRect;
					Rectangle rowRect = new Rectangle(rect.X, e.RowRect.Y, 1000, e.RowRect.Height);
					e.Context.Graphics.FillRectangle(SystemBrushes.MenuHighlight, rowRect);
				}
			}
			else
			{
				// Group rows cannot be selected. They are painted as two stacked half-height
				// gradient bands, which swap direction between expanded and collapsed.
				e.Node.IsSelectable = false;
				Rectangle rect = e.RowRect;
				var paintRect = new Rectangle(rect.X + 1, e.RowRect.Y + 1, e.ClipRectangle.X + e.ClipRectangle.Width - 2, e.RowRect.Height / 2);
				rect = e.RowRect;
				var rectShadow = new Rectangle(rect.X + 1, e.RowRect.Y + 1 + e.RowRect.Height / 2, e.ClipRectangle.X + e.ClipRectangle.Width - 2, e.RowRect.Height/2);
				// LinearGradientBrush throws on a zero-width rectangle, so both widths are clamped
				// to at least 1 pixel.
				if (paintRect.Width < 1)
				{
					paintRect.Width = 1;
				}
				if (rectShadow.Width < 1)
				{
					rectShadow.Width = 1;
				}
				Brush b1;
				Brush b2;

				if (e.Node.IsExpanded)
				{
					b1 = new LinearGradientBrush(paintRect, Color.WhiteSmoke, Color.LightGray, LinearGradientMode.Vertical);
					b2 = new LinearGradientBrush(rectShadow, Color.LightGray, Color.DarkGray, LinearGradientMode.Vertical);
				}
				else
				{
					b1 = new LinearGradientBrush(rectShadow, Color.DarkGray, Color.LightGray, LinearGradientMode.Vertical);
					b2 = new LinearGradientBrush(paintRect, Color.LightGray, Color.WhiteSmoke, LinearGradientMode.Vertical);
				}
				e.Context.Graphics.FillRectangle(b1, paintRect);
				e.Context.Graphics.FillRectangle(b2, rectShadow);
				b1.Dispose();
				b2.Dispose();
			}
		}

		private Font _font;
		private Font _fontBold;
		private void nodeSetName_DrawText(object sender, Aga.Controls.Tree.NodeControls.DrawEventArgs e)
		{
			// Level 1 rows are group headers and use the 10pt font. The current set is drawn bold
			// and white over the highlight painted by RowDraw.
			if (e.Node.Level == 1)
			{
				e.Font = _font;
				return;
			}
			if ((e.Node.Tag as Node).Tag == Set.Current)
			{
				e.Font = _fontBold;
				e.TextColor = Color.White;
			}
		}

		private void treeView_Click(object sender, EventArgs e)
		{
			// A group row toggles open or closed, and set tools are disabled because no set is
			// chosen. A folder group loads its images once, under a wait cursor, before its
			// children are rebuilt and shown. A set row becomes the current set.
			var node = (Node)(treeView.CurrentNode.Tag);
			if (node.Tag is SetGroup)
			{
				SetupSetTools(null);
				if (treeView.CurrentNode.IsExpanded)
				{
					treeView.CurrentNode.Collapse();
				}
				else
				{
					var set = (SetGroup)(node.Tag);
					if (set is FolderSetGroup)
					{
						var setF = set as FolderSetGroup;
						if (!setF.Loaded)
						{
							Cursor.Current = Cursors.WaitCursor;
							setF.LoadImages();
							Cursor.Current = Cursors.Default;
						}
					}
					set.UpdateNode(node);
					treeView.CurrentNode.Expand();
				}
			}
			else if (node.Tag is Set)
			{
				SwitchToSet((Set)(node.Tag));
			}
		}

		private void nodeSetCount_DrawText(object sender, DrawEventArgs e)
		{
			if ((e.Node.Tag as Node).Tag == Set.Current)
			{
				e.Font = _fontBold;
				e.TextColor = Color.White;
			}
		}

		private void treeMenuItemNew_Click(object sender, EventArgs e)
		{
			AddSet();
		}

		private void treeMenuItemDelete_Click(object sender, EventArgs e)
		{
			DeleteSet();
		}

		private void treeMenuItemUp_Click(object sender, EventArgs e)
		{
			var newIndex = treeView.CurrentNode.Index - 1;
			MoveSetTo(newIndex);
		}

		private void treeMenuItemDown_Click(object sender, EventArgs e)
		{
			var newIndex = treeView.CurrentNode.Index + 1;
			MoveSetTo(newIndex);
		}

		private void treeMenuItemRename_Click(object sender, EventArgs e)
		{
			RenameSet();
		}

		private void RenameSet()
		{
			// The dialog repeats only when the new name belongs to another user set. An unchanged
			// name, a cancel or a successful rename ends it.
			var set = SetFromNode(treeView.SelectedNode);

			var dialog = new InputDialog();
			dialog.InputText = set.Name;
			while (true)
			{
				if (dialog.ShowDialog() != DialogResult.OK)
					break;
				if (dialog.InputText == set.Name)
				{
                    return;
                }
                if (groups.UserGroup.GetByName(dialog.InputText) == null)
				{
					set.Name = dialog.InputText;
					(treeView.SelectedNode.Tag as Node).Text = set.Name;
					return;
				}
                MessageBox.Show(Properties.Resources.errorAlbumeNameExists, Globals.AppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// New is always offered. The edit, move and rename items and their separators show only
		/// for a selected user set.
		/// </summary>
		private void treeContextMenu_Opening(object sender, CancelEventArgs e)
		{
			if (treeView.SelectedNode == null)
			{
				treeMenuItemDelete.Visible = false;
				treeMenuItemDown.Visible = false;
				treeMenuItemRename.Visible = false;
				treeMenuItemUp.Visible = false;
				toolStripSeparator4.Visible = false;
				toolStripSeparator5.Visible = false;
			}
			else if ((treeView.SelectedNode.Tag as Node).Tag is UserSet)
			{
				treeMenuItemDelete.Visible = true;
				treeMenuItemDown.Visible = true;
				treeMenuItemRename.Visible = true;
				treeMenuItemUp.Visible = true;
				toolStripSeparator4.Visible = true;
				toolStripSeparator5.Visible = true;
			}
			else
			{
				treeMenuItemDelete.Visible = false;
				treeMenuItemDown.Visible = false;
				treeMenuItemUp.Visible = false;
				treeMenuItemRename.Visible = false;
				toolStripSeparator4.Visible = false;
				toolStripSeparator5.Visible = false;
			}
		}

		private void splitContainer_Layout(object sender, LayoutEventArgs e)
		{
			// Applies the stored tree width on the first layout pass of the split container only,
			// so a width the user drags to stays.
			if (values.ValueExists("TreeWidth"))
			{
				int divPos = Convert.ToInt32(values["TreeWidth"]);
				splitContainer.Layout -= splitContainer_Layout;
				splitContainer.SplitterDistance = divPos;
			}
		}

		private void listMenu_Opening(object sender, CancelEventArgs e)
		{
			if (listView.FocusedItem != null)
			{
				var ro = Set.Current.Get(listView.FocusedItem.Tag.ToString());
				int width = Functions.StrToIntDef(ro["width"].ToString(), 0);					// Если изображения для центрального монитора нет, то на всю ширину растянуть не получится
				// Wide is offered only when the image is at least as wide as the desktop: a
				// 1920-pixel image on a 3840-pixel desktop hides it, and an empty width reads as
				// 0.
				menuItemSetupWide.Visible = width >= desktop.Width;
			}
			else
			{
				menuItemSetupWide.Visible = false;
			}
		}

		private void menuItemInform_Click(object sender, EventArgs e)
		{
			ShowImageInfo();
		}

		private void menuItemOpenFolder_Click(object sender, EventArgs e)
		{
			ListViewItem item = listView.FocusedItem;
			if (item != null)
			{
				string path = item.Tag.ToString();
				// Explorer's /select switch opens the folder with the file highlighted.
				string arg = "/select, \"" + path + "\"";
				System.Diagnostics.Process.Start("explorer.exe", arg);
			}
		}

		private void menuItemSetup_Click(object sender, EventArgs e)
		{
			var item = listView.FocusedItem;
			SetItemAsWallpaper(item, false);
		}

		private void menuItemSetupWide_Click(object sender, EventArgs e)
		{
			var item = listView.FocusedItem;
			SetItemAsWallpaper(item, true);
		}

		private void menuItemSetupNo1_Click(object sender, EventArgs e)
		{
			var item = listView.FocusedItem;
			SetItemToScreenNo(item, 0);
		}

		private void menuItemSetupNo2_Click(object sender, EventArgs e)
		{
			var item = listView.FocusedItem;
			SetItemToScreenNo(item, 1);
		}

		#region Прогрессбар

		/// <summary>
		/// Disables the whole form and sets the bar's range to the file count.
		/// </summary>
		protected void initProgress(int count)
		{
			Cursor = Cursors.WaitCursor;
			Enabled = false;
			loadProgress.Value = 0;
			loadProgress.Maximum = count;
		}
		/// <summary>
		/// Stops at Maximum, and DoEvents lets the bar repaint inside the synchronous add loop.
		/// </summary>
		protected void stepProgress()
		{
			if (loadProgress.Value < loadProgress.Maximum)
			{
				loadProgress.Value += 1;
			}
			Application.DoEvents();
		}

		/// <summary>
		/// Re-enables the form and fills the bar before hiding it.
		/// </summary>
		protected void stopProgress()
		{
			Enabled = true;
			loadProgress.Value = loadProgress.Maximum;
			Application.DoEvents();
			loadProgress.Visible = false;
			Cursor = Cursors.Default;
		}
		#endregion

		private void AddFileButtonClick(object sender, EventArgs e)
		{
			if (openFile.ShowDialog() == DialogResult.OK)
			{
				AddFiles(openFile.FileNames);
			}
		}

		/// <summary>
		/// Returns the image's index in the main set. A null from Add is taken to mean the path is
		/// already known, and the index of the existing row is returned; only new rows go to the
		/// folder group.
		/// </summary>
		protected int AddFile(string path)
		{
			var row = Set.Main.Add(path);
			if (row == null)
			{
				return Set.Main.IndexOf(Set.Main.Get(path));
			}
			groups.FolderGroup.Add(row);
			return Set.Main.IndexOf(row);
		}

		protected void AddFiles(string[] files)
		{
			var addedItems = new List<int>();
			try
			{
				initProgress(files.Length);
				// The progress bar is shown only for more than three files, so adding 5 files
				// shows it and adding 3 does not.
				if (files.Length > 3) loadProgress.Visible = true;
				listView.BeginUpdate();
				int pos;
				foreach (string file in files)
				{
					pos = AddFile(file);
					if (pos >= 0)
					{
						addedItems.Add(pos);
					}
					wallCount += 1;
					stepProgress();
				}
			}
			finally
			{
				database.Update();
                try
                {
                    // addedItems hold main set indices. When a user set other than Main is open,
                    // each added row is also put into that set.
                    if (Set.Current != Set.Main & Set.Current is UserSet)
                    {
                        foreach (var i in addedItems)
                        {
                            var row = Set.Main.Get(i);
                            Set.Current.Add(row);
                        }
                    }
                }
                catch (Exception ex)
                {
                    wallCount = wallCount;
                    MessageBox.Show(ex.Message, Properties.Resources.errorOccured + Globals.AppName);
                }
				listView.EndUpdate();
				UpdateItemCache();
				// The folder group node is rebuilt only when adding changed the folder sets.
				if (groups.FolderGroup.Modified)
				{
					var m = (TreeModel)(treeView.Model);
					groups.FolderGroup.UpdateNode(m.Nodes[1]);
				}
				stopProgress();
				if (tabControl1.SelectedTab == tabWallpapers)
					listView.Focus();
				// Scrolls to the last added index; a failure from EnsureVisible is ignored.
				if (addedItems.Count > 0 && addedItems[addedItems.Count - 1] >= 0)
				{
					try
					{
						listView.EnsureVisible(addedItems[addedItems.Count - 1]);
					}
					catch { }
				}
			}
		}

		private void listView_DragEnter(object sender, DragEventArgs e)
		{
			// Only file drops are accepted; the list's own index drag is text, so dropping it back
			// on the list does nothing.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Dropped files are filtered by lowercased extension against Globals.extensions before
		/// they are added.
		/// </summary>
		private void listView_DragDrop(object sender, DragEventArgs e)
		{
			string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
			var filteredFiles = new List<string>();
			foreach (var file in files)
			{
				if (Globals.extensions.Contains(Path.GetExtension(file).ToLower()))
				{
					filteredFiles.Add(file);
				}
			}
			AddFiles(filteredFiles.ToArray());
		}

		private void FetchNewWallpaper(Uri url)
		{
			// The downloader is created before the user is asked, so it is disposed whether or not
			// the user agrees.
			var downloader = new DownloadFile(url);
            if (MessageBox.Show(Properties.Resources.askDownloadImage, Globals.AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// A file already at the target path is deleted before downloading, and a partial
				// download is deleted when it does not complete.
				if (File.Exists(downloader.FilePath)) File.Delete(downloader.FilePath);
				downloader.download();
				if (downloader.Complete)
				{
					AddFiles(new string[] { downloader.FilePath });
					database.Update();
					UpdateItemCache();
				}
				else
				{
					File.Delete(downloader.FilePath);
				}
			}
			downloader.Dispose();
		}

		private void browser_StartNewWindow(object sender, ExtendedWebBrowser2.BrowserExtendedNavigatingEventArgs e)
		{
			// A new-window request for an image under "/wallpapers/" with a known extension is
			// cancelled and downloaded into the catalogue instead of opening a window.
			if ((e.Url.LocalPath.StartsWith("/wallpapers/") &
				(Globals.extensions.IndexOf(Path.GetExtension(e.Url.LocalPath).ToLower()) >= 0)))
			{
				e.Cancel = true;
				FetchNewWallpaper(e.Url);
			}
		}

		private void backward_Click(object sender, EventArgs e)
		{
			browser.GoBack();
		}

		private void forward_Click(object sender, EventArgs e)
		{
			browser.GoForward();
		}

		private void stop_Click(object sender, EventArgs e)
		{
			browser.Stop();
		}

		private void reload_Click(object sender, EventArgs e)
		{
			browser.Refresh();
		}

		private void home_Click(object sender, EventArgs e)
		{
			OpenCollection();
		}

		#region Работа с браузером. Загрузка

		/// <summary>
		/// Syncs the back, forward and stop buttons with the browser's state after each navigation
		/// event.
		/// </summary>
		private void CheckCommandState()
		{
			backward.Enabled = browser.CanGoBack;
			forward.Enabled = browser.CanGoForward;
			stop.Enabled = browser.IsBusy;
		}

		private void browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			CheckCommandState();
		}

		private void browser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
		{
			CheckCommandState();
		}

		private void browser_CanGoForwardChanged(object sender, EventArgs e)
		{
			CheckCommandState();
		}

		private void browser_CanGoBackChanged(object sender, EventArgs e)
		{
			CheckCommandState();
		}

		#endregion

		/// <summary>
		/// Ninject calls methods marked with Inject after it builds the form.
		/// </summary>
		[Inject]
		private void TestInjection(IValues vals)
		{
			MessageBox.Show(vals["RecentImages"]);
		}

        /// <summary>
        /// Applies the polaroid mode like the other placement buttons, then opens the frame menu 2
        /// pixels below the button.
        /// </summary>
        private void placePolaroid_Click(object sender, EventArgs e)
        {
           	Control btn = (Control)sender;
            desktop.Resize = (ResizeType)Convert.ToInt32(btn.Tag);
            SetResize(desktop.Resize);
            ContextMenuStrip menu = getFrameMenu();
            menu.Show((Control)sender, new System.Drawing.Point(0, ((Control)sender).Height+2));

        }

        /// <summary>
        /// Items are built once from every registered IPhotoFrame, with each item's Name set to the
        /// frame ID. On each opening, the item whose Name equals the stored Frame value is checked.
        /// </summary>
        ContextMenuStrip getFrameMenu()
        {
            if (menuFrames.Items.Count == 0)
            {
                var frames = Services.GetAll<IPhotoFrame>();
                foreach (var frame in frames)
                {
                    var menuItem = new ToolStripMenuItem(frame.Name, frame.Pic, new EventHandler(onFrameItem_Click), frame.ID.ToString());
                    menuFrames.Items.Add(menuItem);
                }
            }
            foreach (ToolStripMenuItem item in menuFrames.Items)
            {
                item.Checked = item.Name == values["Frame"];
            }
            return menuFrames;
        }

        /// <summary>
        /// Stores the chosen frame's ID; the check marks are updated the next time the menu opens.
        /// </summary>
        void onFrameItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            values["Frame"] = item.Name;
        }

        private void multiGroup_Enter(object sender, EventArgs e)
        {

        }

        private void radioRandom_CheckedChanged(object sender, EventArgs e)
        {
            applyButton.Enabled = true;
        }

        private void splitContainer_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Sets the focused image as the logon picture at once, without going through the logon
        /// tab's preview or change flag.
        /// </summary>
        private void menuItemLogon_Click(object sender, EventArgs e)
        {
            var item = listView.FocusedItem;
            if (item == null) return;
            var path = item.Tag.ToString();
            desktop.SetLogonWallpaper(path);
        }

       

        /// <summary>
        /// The change flag and the Apply button are cleared only when the desktop accepts the file.
        /// </summary>
        private void buttonLogonApply_Click(object sender, EventArgs e)
        {
            if (desktop.SetLogonWallpaper(logonFilename))
            {
                _logonChanged = false;
                this.buttonLogonApply.Enabled = false;
            }
        }

        private void buttonLogonDefault_Click(object sender, EventArgs e)
        {
            // An empty path asks the desktop to restore the default logon picture; on success the
            // preview shows the default too.
            if (desktop.SetLogonWallpaper(""))
            {
                DrawPreview(Properties.Resources.logon_default);
                MessageBox.Show("Установлено стандартное изображение");
            }
        }

        /// <summary>
        /// Drops the pending change and returns to the wallpapers tab. The next visit redraws the
        /// preview from the saved LogonPic value.
        /// </summary>
        private void buttonLogonCancel_Click(object sender, EventArgs e)
        {
            _logonChanged = false;
            setTab(TabPage.tabWallpapers);
        }


        private void logonsView_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The focused item's path Tag is looked up in the logon set, and the row's path goes
        /// through the logonFilename setter, which redraws the preview.
        /// </summary>
        private void logonsView_MouseClick(object sender, MouseEventArgs e)
        {
            if (logonsView.FocusedItem != null)
            {
                var ro = logons.Get(logonsView.FocusedItem.Tag.ToString());
                logonFilename = ro["path"].ToString();
                buttonLogonApply.Enabled = true;
            }
        }
        private void optForm_Load(object sender, System.EventArgs e)
        {
        }
	}
}
