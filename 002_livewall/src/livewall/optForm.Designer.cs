namespace livewall
{
	partial class optForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(optForm));
			this.treeContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.treeMenuItemNew = new System.Windows.Forms.ToolStripMenuItem();
			this.treeMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.treeMenuItemUp = new System.Windows.Forms.ToolStripMenuItem();
			this.treeMenuItemDown = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.treeMenuItemRename = new System.Windows.Forms.ToolStripMenuItem();
			this.listMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemSetup = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemSetupWide = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemSetupNo1 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemSetupNo2 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemLogon = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemOpenFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemInform = new System.Windows.Forms.ToolStripMenuItem();
			this.previewIcons = new System.Windows.Forms.ImageList(this.components);
			this.okButton = new System.Windows.Forms.Button();
			this.dirbrowse = new System.Windows.Forms.FolderBrowserDialog();
			this.openFile = new System.Windows.Forms.OpenFileDialog();
			this.tileIcons = new System.Windows.Forms.ImageList(this.components);
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.menuFrames = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.previewIconsLogon = new System.Windows.Forms.ImageList(this.components);
			this.tabControl1 = new livewall.TabControlNF();
			this.tabWallpapers = new System.Windows.Forms.TabPage();
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripAddSet = new System.Windows.Forms.ToolStripButton();
			this.toolStripDeleteSet = new System.Windows.Forms.ToolStripButton();
			this.toolStripMoveSetDown = new System.Windows.Forms.ToolStripButton();
			this.toolStripMoveSetUp = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMarkFavourite = new System.Windows.Forms.ToolStripButton();
			this.treeView = new Aga.Controls.Tree.TreeViewAdv();
			this.treeColumn1 = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn2 = new Aga.Controls.Tree.TreeColumn();
			this.nodeSetIcon = new Aga.Controls.Tree.NodeControls.NodeIcon();
			this.nodeSetName = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeFavIcon = new Aga.Controls.Tree.NodeControls.NodeIcon();
			this.nodeSetCount = new Aga.Controls.Tree.NodeControls.NodeIntegerTextBox();
			this.albumPicture = new System.Windows.Forms.PictureBox();
			this.albumPathLabel = new System.Windows.Forms.Label();
			this.pathLabel = new System.Windows.Forms.Label();
			this.albumNameLabel = new System.Windows.Forms.Label();
			this.albumLabel = new System.Windows.Forms.Label();
			this.loadProgress = new System.Windows.Forms.ProgressBar();
			this.panel1 = new System.Windows.Forms.Panel();
			this.RemoveButton = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.scanDirButton = new System.Windows.Forms.Button();
			this.addFileButton = new System.Windows.Forms.Button();
			this.listView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label3 = new System.Windows.Forms.Label();
			this.wallpaperCountLabel = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tabCollection = new System.Windows.Forms.TabPage();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.backward = new System.Windows.Forms.ToolStripButton();
			this.forward = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.stop = new System.Windows.Forms.ToolStripButton();
			this.reload = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.home = new System.Windows.Forms.ToolStripButton();
			this.browser = new ExtendedWebBrowser2.ExtendedWebBrowser();
			this.tabLogon = new System.Windows.Forms.TabPage();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.logonsView = new System.Windows.Forms.ListView();
			this.buttonLogonApply = new System.Windows.Forms.Button();
			this.buttonLogonDefault = new System.Windows.Forms.Button();
			this.buttonLogonCancel = new System.Windows.Forms.Button();
			this.tabOptions = new System.Windows.Forms.TabPage();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label11 = new System.Windows.Forms.Label();
			this.placePolaroid = new livewall.Controls.TransButton();
			this.label7 = new System.Windows.Forms.Label();
			this.placeTile = new livewall.Controls.TransButton();
			this.label6 = new System.Windows.Forms.Label();
			this.placeStretch = new livewall.Controls.TransButton();
			this.label5 = new System.Windows.Forms.Label();
			this.placeFill = new livewall.Controls.TransButton();
			this.label4 = new System.Windows.Forms.Label();
			this.placeCenter = new livewall.Controls.TransButton();
			this.applyButton = new System.Windows.Forms.Button();
			this.multiGroup = new System.Windows.Forms.GroupBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.multiWide = new livewall.Controls.TransButton();
			this.multiMix = new livewall.Controls.TransButton();
			this.multiCopy = new livewall.Controls.TransButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.showNews = new System.Windows.Forms.CheckBox();
			this.autorunBox = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.backgroundColor = new livewall.Controls.ColorButton();
			this.transparentIcons = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.radioNext = new System.Windows.Forms.RadioButton();
			this.radioRandom = new System.Windows.Forms.RadioButton();
			this.changeType = new System.Windows.Forms.ComboBox();
			this.changeValue = new System.Windows.Forms.NumericUpDown();
			this.useInterval = new System.Windows.Forms.CheckBox();
			this.onStartChange = new System.Windows.Forms.CheckBox();
			this.treeContextMenu.SuspendLayout();
			this.listMenu.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabWallpapers.SuspendLayout();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.albumPicture)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.tabCollection.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.tabLogon.SuspendLayout();
			this.groupBox7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
			this.groupBox6.SuspendLayout();
			this.tabOptions.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.multiGroup.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.changeValue)).BeginInit();
			this.SuspendLayout();
			// 
			// treeContextMenu
			// 
			this.treeContextMenu.AccessibleDescription = null;
			this.treeContextMenu.AccessibleName = null;
			resources.ApplyResources(this.treeContextMenu, "treeContextMenu");
			this.treeContextMenu.BackgroundImage = null;
			this.treeContextMenu.Font = null;
			this.treeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.treeMenuItemNew,
				this.treeMenuItemDelete,
				this.toolStripSeparator4,
				this.treeMenuItemUp,
				this.treeMenuItemDown,
				this.toolStripSeparator5,
				this.treeMenuItemRename});
			this.treeContextMenu.Name = "treeContextMenu";
			this.treeContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.treeContextMenu_Opening);
			// 
			// treeMenuItemNew
			// 
			this.treeMenuItemNew.AccessibleDescription = null;
			this.treeMenuItemNew.AccessibleName = null;
			resources.ApplyResources(this.treeMenuItemNew, "treeMenuItemNew");
			this.treeMenuItemNew.BackgroundImage = null;
			this.treeMenuItemNew.Name = "treeMenuItemNew";
			this.treeMenuItemNew.ShortcutKeyDisplayString = null;
			this.treeMenuItemNew.Click += new System.EventHandler(this.treeMenuItemNew_Click);
			// 
			// treeMenuItemDelete
			// 
			this.treeMenuItemDelete.AccessibleDescription = null;
			this.treeMenuItemDelete.AccessibleName = null;
			resources.ApplyResources(this.treeMenuItemDelete, "treeMenuItemDelete");
			this.treeMenuItemDelete.BackgroundImage = null;
			this.treeMenuItemDelete.Name = "treeMenuItemDelete";
			this.treeMenuItemDelete.ShortcutKeyDisplayString = null;
			this.treeMenuItemDelete.Click += new System.EventHandler(this.treeMenuItemDelete_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.AccessibleDescription = null;
			this.toolStripSeparator4.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			// 
			// treeMenuItemUp
			// 
			this.treeMenuItemUp.AccessibleDescription = null;
			this.treeMenuItemUp.AccessibleName = null;
			resources.ApplyResources(this.treeMenuItemUp, "treeMenuItemUp");
			this.treeMenuItemUp.BackgroundImage = null;
			this.treeMenuItemUp.Name = "treeMenuItemUp";
			this.treeMenuItemUp.ShortcutKeyDisplayString = null;
			this.treeMenuItemUp.Click += new System.EventHandler(this.treeMenuItemUp_Click);
			// 
			// treeMenuItemDown
			// 
			this.treeMenuItemDown.AccessibleDescription = null;
			this.treeMenuItemDown.AccessibleName = null;
			resources.ApplyResources(this.treeMenuItemDown, "treeMenuItemDown");
			this.treeMenuItemDown.BackgroundImage = null;
			this.treeMenuItemDown.Name = "treeMenuItemDown";
			this.treeMenuItemDown.ShortcutKeyDisplayString = null;
			this.treeMenuItemDown.Click += new System.EventHandler(this.treeMenuItemDown_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.AccessibleDescription = null;
			this.toolStripSeparator5.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			// 
			// treeMenuItemRename
			// 
			this.treeMenuItemRename.AccessibleDescription = null;
			this.treeMenuItemRename.AccessibleName = null;
			resources.ApplyResources(this.treeMenuItemRename, "treeMenuItemRename");
			this.treeMenuItemRename.BackgroundImage = null;
			this.treeMenuItemRename.Name = "treeMenuItemRename";
			this.treeMenuItemRename.ShortcutKeyDisplayString = null;
			this.treeMenuItemRename.Click += new System.EventHandler(this.treeMenuItemRename_Click);
			// 
			// listMenu
			// 
			this.listMenu.AccessibleDescription = null;
			this.listMenu.AccessibleName = null;
			resources.ApplyResources(this.listMenu, "listMenu");
			this.listMenu.BackgroundImage = null;
			this.listMenu.Font = null;
			this.listMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuItemSetup,
				this.menuItemSetupWide,
				this.menuItemSetupNo1,
				this.menuItemSetupNo2,
				this.menuItemLogon,
				this.menuItemOpenFolder,
				this.toolStripSeparator6,
				this.menuItemInform});
			this.listMenu.Name = "listMenu";
			this.listMenu.Opening += new System.ComponentModel.CancelEventHandler(this.listMenu_Opening);
			// 
			// menuItemSetup
			// 
			this.menuItemSetup.AccessibleDescription = null;
			this.menuItemSetup.AccessibleName = null;
			resources.ApplyResources(this.menuItemSetup, "menuItemSetup");
			this.menuItemSetup.BackgroundImage = null;
			this.menuItemSetup.Name = "menuItemSetup";
			this.menuItemSetup.ShortcutKeyDisplayString = null;
			this.menuItemSetup.Click += new System.EventHandler(this.menuItemSetup_Click);
			// 
			// menuItemSetupWide
			// 
			this.menuItemSetupWide.AccessibleDescription = null;
			this.menuItemSetupWide.AccessibleName = null;
			resources.ApplyResources(this.menuItemSetupWide, "menuItemSetupWide");
			this.menuItemSetupWide.BackgroundImage = null;
			this.menuItemSetupWide.Name = "menuItemSetupWide";
			this.menuItemSetupWide.ShortcutKeyDisplayString = null;
			this.menuItemSetupWide.Click += new System.EventHandler(this.menuItemSetupWide_Click);
			// 
			// menuItemSetupNo1
			// 
			this.menuItemSetupNo1.AccessibleDescription = null;
			this.menuItemSetupNo1.AccessibleName = null;
			resources.ApplyResources(this.menuItemSetupNo1, "menuItemSetupNo1");
			this.menuItemSetupNo1.BackgroundImage = null;
			this.menuItemSetupNo1.Name = "menuItemSetupNo1";
			this.menuItemSetupNo1.ShortcutKeyDisplayString = null;
			this.menuItemSetupNo1.Click += new System.EventHandler(this.menuItemSetupNo1_Click);
			// 
			// menuItemSetupNo2
			// 
			this.menuItemSetupNo2.AccessibleDescription = null;
			this.menuItemSetupNo2.AccessibleName = null;
			resources.ApplyResources(this.menuItemSetupNo2, "menuItemSetupNo2");
			this.menuItemSetupNo2.BackgroundImage = null;
			this.menuItemSetupNo2.Name = "menuItemSetupNo2";
			this.menuItemSetupNo2.ShortcutKeyDisplayString = null;
			this.menuItemSetupNo2.Click += new System.EventHandler(this.menuItemSetupNo2_Click);
			// 
			// menuItemLogon
			// 
			this.menuItemLogon.AccessibleDescription = null;
			this.menuItemLogon.AccessibleName = null;
			resources.ApplyResources(this.menuItemLogon, "menuItemLogon");
			this.menuItemLogon.BackgroundImage = null;
			this.menuItemLogon.Name = "menuItemLogon";
			this.menuItemLogon.ShortcutKeyDisplayString = null;
			this.menuItemLogon.Click += new System.EventHandler(this.menuItemLogon_Click);
			// 
			// menuItemOpenFolder
			// 
			this.menuItemOpenFolder.AccessibleDescription = null;
			this.menuItemOpenFolder.AccessibleName = null;
			resources.ApplyResources(this.menuItemOpenFolder, "menuItemOpenFolder");
			this.menuItemOpenFolder.BackgroundImage = null;
			this.menuItemOpenFolder.Name = "menuItemOpenFolder";
			this.menuItemOpenFolder.ShortcutKeyDisplayString = null;
			this.menuItemOpenFolder.Click += new System.EventHandler(this.menuItemOpenFolder_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.AccessibleDescription = null;
			this.toolStripSeparator6.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			// 
			// menuItemInform
			// 
			this.menuItemInform.AccessibleDescription = null;
			this.menuItemInform.AccessibleName = null;
			resources.ApplyResources(this.menuItemInform, "menuItemInform");
			this.menuItemInform.BackgroundImage = null;
			this.menuItemInform.Name = "menuItemInform";
			this.menuItemInform.ShortcutKeyDisplayString = null;
			this.menuItemInform.Click += new System.EventHandler(this.menuItemInform_Click);
			// 
			// previewIcons
			// 
			this.previewIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			resources.ApplyResources(this.previewIcons, "previewIcons");
			this.previewIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// okButton
			// 
			this.okButton.AccessibleDescription = null;
			this.okButton.AccessibleName = null;
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.BackgroundImage = null;
			this.okButton.Font = null;
			this.okButton.Name = "okButton";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.OkButtonClick);
			// 
			// dirbrowse
			// 
			resources.ApplyResources(this.dirbrowse, "dirbrowse");
			// 
			// openFile
			// 
			this.openFile.DefaultExt = "*.jpg";
			resources.ApplyResources(this.openFile, "openFile");
			this.openFile.Multiselect = true;
			// 
			// tileIcons
			// 
			this.tileIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			resources.ApplyResources(this.tileIcons, "tileIcons");
			this.tileIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.AccessibleDescription = null;
			this.toolStripButton1.AccessibleName = null;
			resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
			this.toolStripButton1.BackgroundImage = null;
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton1.Name = "toolStripButton1";
			// 
			// menuFrames
			// 
			this.menuFrames.AccessibleDescription = null;
			this.menuFrames.AccessibleName = null;
			resources.ApplyResources(this.menuFrames, "menuFrames");
			this.menuFrames.BackgroundImage = null;
			this.menuFrames.Font = null;
			this.menuFrames.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.menuFrames.Name = "menuFrames";
			// 
			// previewIconsLogon
			// 
			this.previewIconsLogon.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			resources.ApplyResources(this.previewIconsLogon, "previewIconsLogon");
			this.previewIconsLogon.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tabControl1
			// 
			this.tabControl1.AccessibleDescription = null;
			this.tabControl1.AccessibleName = null;
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.BackgroundImage = null;
			this.tabControl1.Controls.Add(this.tabWallpapers);
			this.tabControl1.Controls.Add(this.tabCollection);
			this.tabControl1.Controls.Add(this.tabLogon);
			this.tabControl1.Controls.Add(this.tabOptions);
			this.tabControl1.Font = null;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
			// 
			// tabWallpapers
			// 
			this.tabWallpapers.AccessibleDescription = null;
			this.tabWallpapers.AccessibleName = null;
			resources.ApplyResources(this.tabWallpapers, "tabWallpapers");
			this.tabWallpapers.BackColor = System.Drawing.Color.Transparent;
			this.tabWallpapers.BackgroundImage = null;
			this.tabWallpapers.Controls.Add(this.splitContainer);
			this.tabWallpapers.Controls.Add(this.pictureBox1);
			this.tabWallpapers.Controls.Add(this.label3);
			this.tabWallpapers.Controls.Add(this.wallpaperCountLabel);
			this.tabWallpapers.Controls.Add(this.label1);
			this.tabWallpapers.Font = null;
			this.tabWallpapers.Name = "tabWallpapers";
			this.tabWallpapers.Tag = "0";
			this.tabWallpapers.UseVisualStyleBackColor = true;
			// 
			// splitContainer
			// 
			this.splitContainer.AccessibleDescription = null;
			this.splitContainer.AccessibleName = null;
			resources.ApplyResources(this.splitContainer, "splitContainer");
			this.splitContainer.BackgroundImage = null;
			this.splitContainer.Font = null;
			this.splitContainer.Name = "splitContainer";
			// 
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.AccessibleDescription = null;
			this.splitContainer.Panel1.AccessibleName = null;
			resources.ApplyResources(this.splitContainer.Panel1, "splitContainer.Panel1");
			this.splitContainer.Panel1.BackgroundImage = null;
			this.splitContainer.Panel1.Controls.Add(this.toolStrip1);
			this.splitContainer.Panel1.Controls.Add(this.treeView);
			this.splitContainer.Panel1.Font = null;
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.AccessibleDescription = null;
			this.splitContainer.Panel2.AccessibleName = null;
			resources.ApplyResources(this.splitContainer.Panel2, "splitContainer.Panel2");
			this.splitContainer.Panel2.BackgroundImage = null;
			this.splitContainer.Panel2.Controls.Add(this.albumPicture);
			this.splitContainer.Panel2.Controls.Add(this.albumPathLabel);
			this.splitContainer.Panel2.Controls.Add(this.pathLabel);
			this.splitContainer.Panel2.Controls.Add(this.albumNameLabel);
			this.splitContainer.Panel2.Controls.Add(this.albumLabel);
			this.splitContainer.Panel2.Controls.Add(this.loadProgress);
			this.splitContainer.Panel2.Controls.Add(this.panel1);
			this.splitContainer.Panel2.Controls.Add(this.listView);
			this.splitContainer.Panel2.Font = null;
			this.splitContainer.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer_Panel2_Paint);
			this.splitContainer.Layout += new System.Windows.Forms.LayoutEventHandler(this.splitContainer_Layout);
			// 
			// toolStrip1
			// 
			this.toolStrip1.AccessibleDescription = null;
			this.toolStrip1.AccessibleName = null;
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.BackgroundImage = null;
			this.toolStrip1.Font = null;
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripAddSet,
				this.toolStripDeleteSet,
				this.toolStripMoveSetDown,
				this.toolStripMoveSetUp,
				this.toolStripSeparator3,
				this.toolStripMarkFavourite});
			this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			// 
			// toolStripAddSet
			// 
			this.toolStripAddSet.AccessibleDescription = null;
			this.toolStripAddSet.AccessibleName = null;
			resources.ApplyResources(this.toolStripAddSet, "toolStripAddSet");
			this.toolStripAddSet.BackgroundImage = null;
			this.toolStripAddSet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripAddSet.Image = global::livewall.Properties.Resources.but_sets_add;
			this.toolStripAddSet.Name = "toolStripAddSet";
			this.toolStripAddSet.Click += new System.EventHandler(this.toolStripAddSet_Click);
			// 
			// toolStripDeleteSet
			// 
			this.toolStripDeleteSet.AccessibleDescription = null;
			this.toolStripDeleteSet.AccessibleName = null;
			resources.ApplyResources(this.toolStripDeleteSet, "toolStripDeleteSet");
			this.toolStripDeleteSet.BackgroundImage = null;
			this.toolStripDeleteSet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripDeleteSet.Image = global::livewall.Properties.Resources.but_sets_del;
			this.toolStripDeleteSet.Name = "toolStripDeleteSet";
			this.toolStripDeleteSet.Click += new System.EventHandler(this.toolStripDeleteSet_Click);
			// 
			// toolStripMoveSetDown
			// 
			this.toolStripMoveSetDown.AccessibleDescription = null;
			this.toolStripMoveSetDown.AccessibleName = null;
			resources.ApplyResources(this.toolStripMoveSetDown, "toolStripMoveSetDown");
			this.toolStripMoveSetDown.BackgroundImage = null;
			this.toolStripMoveSetDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripMoveSetDown.Image = global::livewall.Properties.Resources.but_sets_dow;
			this.toolStripMoveSetDown.Name = "toolStripMoveSetDown";
			this.toolStripMoveSetDown.Click += new System.EventHandler(this.toolStripMoveSetDown_Click);
			// 
			// toolStripMoveSetUp
			// 
			this.toolStripMoveSetUp.AccessibleDescription = null;
			this.toolStripMoveSetUp.AccessibleName = null;
			resources.ApplyResources(this.toolStripMoveSetUp, "toolStripMoveSetUp");
			this.toolStripMoveSetUp.BackgroundImage = null;
			this.toolStripMoveSetUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripMoveSetUp.Image = global::livewall.Properties.Resources.but_sets_up;
			this.toolStripMoveSetUp.Name = "toolStripMoveSetUp";
			this.toolStripMoveSetUp.Click += new System.EventHandler(this.toolStripMoveSetUp_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.AccessibleDescription = null;
			this.toolStripSeparator3.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			// 
			// toolStripMarkFavourite
			// 
			this.toolStripMarkFavourite.AccessibleDescription = null;
			this.toolStripMarkFavourite.AccessibleName = null;
			resources.ApplyResources(this.toolStripMarkFavourite, "toolStripMarkFavourite");
			this.toolStripMarkFavourite.BackgroundImage = null;
			this.toolStripMarkFavourite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripMarkFavourite.Image = global::livewall.Properties.Resources.but_sets_sel;
			this.toolStripMarkFavourite.Name = "toolStripMarkFavourite";
			this.toolStripMarkFavourite.Click += new System.EventHandler(this.toolStripMarkFavourite_Click);
			// 
			// treeView
			// 
			this.treeView.AccessibleDescription = null;
			this.treeView.AccessibleName = null;
			this.treeView.AllowDrop = true;
			resources.ApplyResources(this.treeView, "treeView");
			this.treeView.AutoRowHeight = true;
			this.treeView.BackColor = System.Drawing.SystemColors.Window;
			this.treeView.BackgroundImage = null;
			this.treeView.Columns.Add(this.treeColumn1);
			this.treeView.Columns.Add(this.treeColumn2);
			this.treeView.ContextMenuStrip = this.treeContextMenu;
			this.treeView.DefaultToolTipProvider = null;
			this.treeView.DisplayDraggingNodes = true;
			this.treeView.DragDropMarkColor = System.Drawing.Color.Black;
			this.treeView.Font = null;
			this.treeView.FullRowSelect = true;
			this.treeView.HighlightDropPosition = false;
			this.treeView.LineColor = System.Drawing.SystemColors.ControlDark;
			this.treeView.Model = null;
			this.treeView.Name = "treeView";
			this.treeView.NodeControls.Add(this.nodeSetIcon);
			this.treeView.NodeControls.Add(this.nodeSetName);
			this.treeView.NodeControls.Add(this.nodeFavIcon);
			this.treeView.NodeControls.Add(this.nodeSetCount);
			this.treeView.SelectedNode = null;
			this.treeView.ShowHeader = false;
			this.treeView.ShowLines = false;
			this.treeView.ShowPlusMinus = false;
			this.treeView.UseColumns = true;
			this.treeView.DragOver += new System.Windows.Forms.DragEventHandler(this.treeView_DragOver);
			this.treeView.Resize += new System.EventHandler(this.treeView_Resize);
			this.treeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView_DragDrop);
			this.treeView.RowDraw += new System.EventHandler<Aga.Controls.Tree.TreeViewRowDrawEventArgs>(this.treeView_RowDraw);
			this.treeView.Click += new System.EventHandler(this.treeView_Click);
			// 
			// treeColumn1
			// 
			resources.ApplyResources(this.treeColumn1, "treeColumn1");
			this.treeColumn1.MinColumnWidth = 100;
			this.treeColumn1.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn1.TooltipText = null;
			// 
			// treeColumn2
			// 
			resources.ApplyResources(this.treeColumn2, "treeColumn2");
			this.treeColumn2.MinColumnWidth = 20;
			this.treeColumn2.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn2.TooltipText = null;
			// 
			// nodeSetIcon
			// 
			this.nodeSetIcon.LeftMargin = 1;
			this.nodeSetIcon.ParentColumn = this.treeColumn1;
			this.nodeSetIcon.ScaleMode = Aga.Controls.Tree.ImageScaleMode.Clip;
			this.nodeSetIcon.VirtualMode = true;
			this.nodeSetIcon.ValueNeeded += new System.EventHandler<Aga.Controls.Tree.NodeControls.NodeControlValueEventArgs>(this.nodeSetIcon_ValueNeeded);
			// 
			// nodeSetName
			// 
			this.nodeSetName.DataPropertyName = "Text";
			this.nodeSetName.IncrementalSearchEnabled = true;
			this.nodeSetName.LeftMargin = 3;
			this.nodeSetName.ParentColumn = this.treeColumn1;
			this.nodeSetName.EditorShowing += new System.ComponentModel.CancelEventHandler(this.nodeSetName_EditorShowing);
			this.nodeSetName.DrawText += new System.EventHandler<Aga.Controls.Tree.NodeControls.DrawEventArgs>(this.nodeSetName_DrawText);
			// 
			// nodeFavIcon
			// 
			this.nodeFavIcon.LeftMargin = 1;
			this.nodeFavIcon.ParentColumn = this.treeColumn1;
			this.nodeFavIcon.ScaleMode = Aga.Controls.Tree.ImageScaleMode.ScaleDown;
			this.nodeFavIcon.VirtualMode = true;
			this.nodeFavIcon.ValueNeeded += new System.EventHandler<Aga.Controls.Tree.NodeControls.NodeControlValueEventArgs>(this.nodeFavIcon_ValueNeeded);
			// 
			// nodeSetCount
			// 
			this.nodeSetCount.AllowNegativeSign = false;
			this.nodeSetCount.IncrementalSearchEnabled = true;
			this.nodeSetCount.LeftMargin = 3;
			this.nodeSetCount.ParentColumn = this.treeColumn2;
			this.nodeSetCount.VirtualMode = true;
			this.nodeSetCount.DrawText += new System.EventHandler<Aga.Controls.Tree.NodeControls.DrawEventArgs>(this.nodeSetCount_DrawText);
			this.nodeSetCount.ValueNeeded += new System.EventHandler<Aga.Controls.Tree.NodeControls.NodeControlValueEventArgs>(this.nodeSetCount_ValueNeeded);
			// 
			// albumPicture
			// 
			this.albumPicture.AccessibleDescription = null;
			this.albumPicture.AccessibleName = null;
			resources.ApplyResources(this.albumPicture, "albumPicture");
			this.albumPicture.BackgroundImage = global::livewall.Properties.Resources.deleted_small;
			this.albumPicture.Font = null;
			this.albumPicture.ImageLocation = null;
			this.albumPicture.Name = "albumPicture";
			this.albumPicture.TabStop = false;
			// 
			// albumPathLabel
			// 
			this.albumPathLabel.AccessibleDescription = null;
			this.albumPathLabel.AccessibleName = null;
			resources.ApplyResources(this.albumPathLabel, "albumPathLabel");
			this.albumPathLabel.Font = null;
			this.albumPathLabel.Name = "albumPathLabel";
			// 
			// pathLabel
			// 
			this.pathLabel.AccessibleDescription = null;
			this.pathLabel.AccessibleName = null;
			resources.ApplyResources(this.pathLabel, "pathLabel");
			this.pathLabel.Font = null;
			this.pathLabel.Name = "pathLabel";
			// 
			// albumNameLabel
			// 
			this.albumNameLabel.AccessibleDescription = null;
			this.albumNameLabel.AccessibleName = null;
			resources.ApplyResources(this.albumNameLabel, "albumNameLabel");
			this.albumNameLabel.Font = null;
			this.albumNameLabel.Name = "albumNameLabel";
			// 
			// albumLabel
			// 
			this.albumLabel.AccessibleDescription = null;
			this.albumLabel.AccessibleName = null;
			resources.ApplyResources(this.albumLabel, "albumLabel");
			this.albumLabel.Font = null;
			this.albumLabel.Name = "albumLabel";
			// 
			// loadProgress
			// 
			this.loadProgress.AccessibleDescription = null;
			this.loadProgress.AccessibleName = null;
			resources.ApplyResources(this.loadProgress, "loadProgress");
			this.loadProgress.BackgroundImage = null;
			this.loadProgress.Font = null;
			this.loadProgress.Name = "loadProgress";
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = null;
			this.panel1.AccessibleName = null;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackgroundImage = null;
			this.panel1.Controls.Add(this.RemoveButton);
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.scanDirButton);
			this.panel1.Controls.Add(this.addFileButton);
			this.panel1.Font = null;
			this.panel1.Name = "panel1";
			// 
			// RemoveButton
			// 
			this.RemoveButton.AccessibleDescription = null;
			this.RemoveButton.AccessibleName = null;
			resources.ApplyResources(this.RemoveButton, "RemoveButton");
			this.RemoveButton.BackgroundImage = null;
			this.RemoveButton.Font = null;
			this.RemoveButton.Name = "RemoveButton";
			this.RemoveButton.UseVisualStyleBackColor = true;
			this.RemoveButton.Click += new System.EventHandler(this.RemoveButtonClick);
			// 
			// button1
			// 
			this.button1.AccessibleDescription = null;
			this.button1.AccessibleName = null;
			resources.ApplyResources(this.button1, "button1");
			this.button1.BackgroundImage = null;
			this.button1.Font = null;
			this.button1.Name = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// scanDirButton
			// 
			this.scanDirButton.AccessibleDescription = null;
			this.scanDirButton.AccessibleName = null;
			resources.ApplyResources(this.scanDirButton, "scanDirButton");
			this.scanDirButton.BackgroundImage = null;
			this.scanDirButton.Font = null;
			this.scanDirButton.Name = "scanDirButton";
			this.scanDirButton.UseVisualStyleBackColor = true;
			this.scanDirButton.Click += new System.EventHandler(this.ScanDirButtonClick);
			// 
			// addFileButton
			// 
			this.addFileButton.AccessibleDescription = null;
			this.addFileButton.AccessibleName = null;
			resources.ApplyResources(this.addFileButton, "addFileButton");
			this.addFileButton.BackgroundImage = null;
			this.addFileButton.Font = null;
			this.addFileButton.Name = "addFileButton";
			this.addFileButton.UseVisualStyleBackColor = true;
			this.addFileButton.Click += new System.EventHandler(this.AddFileButtonClick);
			// 
			// listView
			// 
			this.listView.AccessibleDescription = null;
			this.listView.AccessibleName = null;
			this.listView.Activation = System.Windows.Forms.ItemActivation.OneClick;
			resources.ApplyResources(this.listView, "listView");
			this.listView.AllowDrop = true;
			this.listView.BackgroundImage = null;
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader1});
			this.listView.ContextMenuStrip = this.listMenu;
			this.listView.Font = null;
			this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView.LargeImageList = this.previewIcons;
			this.listView.Name = "listView";
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.VirtualMode = true;
			this.listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
			this.listView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseClick);
			this.listView.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView_DragDrop);
			this.listView.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listView_RetrieveVirtualItem);
			this.listView.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView_DragEnter);
			this.listView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView_KeyDown);
			this.listView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView_ItemDrag);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// pictureBox1
			// 
			this.pictureBox1.AccessibleDescription = null;
			this.pictureBox1.AccessibleName = null;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackgroundImage = global::livewall.Properties.Resources.deleted_small;
			this.pictureBox1.Font = null;
			this.pictureBox1.ImageLocation = null;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			// 
			// wallpaperCountLabel
			// 
			this.wallpaperCountLabel.AccessibleDescription = null;
			this.wallpaperCountLabel.AccessibleName = null;
			resources.ApplyResources(this.wallpaperCountLabel, "wallpaperCountLabel");
			this.wallpaperCountLabel.Font = null;
			this.wallpaperCountLabel.Name = "wallpaperCountLabel";
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// tabCollection
			// 
			this.tabCollection.AccessibleDescription = null;
			this.tabCollection.AccessibleName = null;
			resources.ApplyResources(this.tabCollection, "tabCollection");
			this.tabCollection.BackgroundImage = null;
			this.tabCollection.Controls.Add(this.toolStrip);
			this.tabCollection.Controls.Add(this.browser);
			this.tabCollection.Font = null;
			this.tabCollection.Name = "tabCollection";
			this.tabCollection.Tag = "1";
			this.tabCollection.UseVisualStyleBackColor = true;
			// 
			// toolStrip
			// 
			this.toolStrip.AccessibleDescription = null;
			this.toolStrip.AccessibleName = null;
			resources.ApplyResources(this.toolStrip, "toolStrip");
			this.toolStrip.BackgroundImage = null;
			this.toolStrip.Font = null;
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.backward,
				this.forward,
				this.toolStripSeparator1,
				this.stop,
				this.reload,
				this.toolStripSeparator2,
				this.home});
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			// 
			// backward
			// 
			this.backward.AccessibleDescription = null;
			this.backward.AccessibleName = null;
			resources.ApplyResources(this.backward, "backward");
			this.backward.BackgroundImage = null;
			this.backward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.backward.Image = global::livewall.Properties.Resources.backward;
			this.backward.Name = "backward";
			this.backward.Click += new System.EventHandler(this.backward_Click);
			// 
			// forward
			// 
			this.forward.AccessibleDescription = null;
			this.forward.AccessibleName = null;
			resources.ApplyResources(this.forward, "forward");
			this.forward.BackgroundImage = null;
			this.forward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.forward.Image = global::livewall.Properties.Resources.forward;
			this.forward.Name = "forward";
			this.forward.Click += new System.EventHandler(this.forward_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.AccessibleDescription = null;
			this.toolStripSeparator1.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// 
			// stop
			// 
			this.stop.AccessibleDescription = null;
			this.stop.AccessibleName = null;
			resources.ApplyResources(this.stop, "stop");
			this.stop.BackgroundImage = null;
			this.stop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.stop.Image = global::livewall.Properties.Resources.close;
			this.stop.Name = "stop";
			this.stop.Click += new System.EventHandler(this.stop_Click);
			// 
			// reload
			// 
			this.reload.AccessibleDescription = null;
			this.reload.AccessibleName = null;
			resources.ApplyResources(this.reload, "reload");
			this.reload.BackgroundImage = null;
			this.reload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.reload.Image = global::livewall.Properties.Resources.reload;
			this.reload.Name = "reload";
			this.reload.Click += new System.EventHandler(this.reload_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.AccessibleDescription = null;
			this.toolStripSeparator2.AccessibleName = null;
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			// 
			// home
			// 
			this.home.AccessibleDescription = null;
			this.home.AccessibleName = null;
			resources.ApplyResources(this.home, "home");
			this.home.BackgroundImage = null;
			this.home.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.home.Image = global::livewall.Properties.Resources.home;
			this.home.Name = "home";
			this.home.Click += new System.EventHandler(this.home_Click);
			// 
			// browser
			// 
			this.browser.AccessibleDescription = null;
			this.browser.AccessibleName = null;
			resources.ApplyResources(this.browser, "browser");
			this.browser.MinimumSize = new System.Drawing.Size(22, 20);
			this.browser.Name = "browser";
			this.browser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.browser_DocumentCompleted);
			this.browser.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.browser_Navigated);
			// 
			// tabLogon
			// 
			this.tabLogon.AccessibleDescription = null;
			this.tabLogon.AccessibleName = null;
			resources.ApplyResources(this.tabLogon, "tabLogon");
			this.tabLogon.BackgroundImage = null;
			this.tabLogon.Controls.Add(this.groupBox7);
			this.tabLogon.Controls.Add(this.groupBox6);
			this.tabLogon.Controls.Add(this.buttonLogonApply);
			this.tabLogon.Controls.Add(this.buttonLogonDefault);
			this.tabLogon.Controls.Add(this.buttonLogonCancel);
			this.tabLogon.Font = null;
			this.tabLogon.Name = "tabLogon";
			this.tabLogon.Tag = "3";
			this.tabLogon.UseVisualStyleBackColor = true;
			// 
			// groupBox7
			// 
			this.groupBox7.AccessibleDescription = null;
			this.groupBox7.AccessibleName = null;
			resources.ApplyResources(this.groupBox7, "groupBox7");
			this.groupBox7.BackgroundImage = null;
			this.groupBox7.Controls.Add(this.pictureBoxPreview);
			this.groupBox7.Font = null;
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.TabStop = false;
			// 
			// pictureBoxPreview
			// 
			this.pictureBoxPreview.AccessibleDescription = null;
			this.pictureBoxPreview.AccessibleName = null;
			resources.ApplyResources(this.pictureBoxPreview, "pictureBoxPreview");
			this.pictureBoxPreview.BackgroundImage = null;
			this.pictureBoxPreview.Font = null;
			this.pictureBoxPreview.ImageLocation = null;
			this.pictureBoxPreview.Name = "pictureBoxPreview";
			this.pictureBoxPreview.TabStop = false;
			// 
			// groupBox6
			// 
			this.groupBox6.AccessibleDescription = null;
			this.groupBox6.AccessibleName = null;
			resources.ApplyResources(this.groupBox6, "groupBox6");
			this.groupBox6.BackgroundImage = null;
			this.groupBox6.Controls.Add(this.logonsView);
			this.groupBox6.Font = null;
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.TabStop = false;
			// 
			// logonsView
			// 
			this.logonsView.AccessibleDescription = null;
			this.logonsView.AccessibleName = null;
			this.logonsView.Activation = System.Windows.Forms.ItemActivation.OneClick;
			resources.ApplyResources(this.logonsView, "logonsView");
			this.logonsView.BackgroundImage = null;
			this.logonsView.Font = null;
			this.logonsView.LargeImageList = this.previewIconsLogon;
			this.logonsView.Name = "logonsView";
			this.logonsView.UseCompatibleStateImageBehavior = false;
			this.logonsView.VirtualMode = true;
			this.logonsView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.logonsView_MouseClick);
			this.logonsView.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listView_RetrieveVirtualItem);
			// 
			// buttonLogonApply
			// 
			this.buttonLogonApply.AccessibleDescription = null;
			this.buttonLogonApply.AccessibleName = null;
			resources.ApplyResources(this.buttonLogonApply, "buttonLogonApply");
			this.buttonLogonApply.BackgroundImage = null;
			this.buttonLogonApply.Name = "buttonLogonApply";
			this.buttonLogonApply.UseVisualStyleBackColor = true;
			this.buttonLogonApply.Click += new System.EventHandler(this.buttonLogonApply_Click);
			// 
			// buttonLogonDefault
			// 
			this.buttonLogonDefault.AccessibleDescription = null;
			this.buttonLogonDefault.AccessibleName = null;
			resources.ApplyResources(this.buttonLogonDefault, "buttonLogonDefault");
			this.buttonLogonDefault.BackgroundImage = null;
			this.buttonLogonDefault.Font = null;
			this.buttonLogonDefault.Name = "buttonLogonDefault";
			this.buttonLogonDefault.UseVisualStyleBackColor = true;
			this.buttonLogonDefault.Click += new System.EventHandler(this.buttonLogonDefault_Click);
			// 
			// buttonLogonCancel
			// 
			resources.ApplyResources(this.buttonLogonCancel, "buttonLogonCancel");
			this.buttonLogonCancel.Name = "buttonLogonCancel";
			this.buttonLogonCancel.UseVisualStyleBackColor = true;
			this.buttonLogonCancel.Click += new System.EventHandler(this.buttonLogonCancel_Click);
			// 
			// tabOptions
			// 
			this.tabOptions.AccessibleDescription = null;
			this.tabOptions.AccessibleName = null;
			resources.ApplyResources(this.tabOptions, "tabOptions");
			this.tabOptions.BackgroundImage = null;
			this.tabOptions.Controls.Add(this.groupBox5);
			this.tabOptions.Controls.Add(this.applyButton);
			this.tabOptions.Controls.Add(this.multiGroup);
			this.tabOptions.Controls.Add(this.groupBox3);
			this.tabOptions.Controls.Add(this.groupBox2);
			this.tabOptions.Controls.Add(this.groupBox1);
			this.tabOptions.Font = null;
			this.tabOptions.Name = "tabOptions";
			this.tabOptions.Tag = "2";
			this.tabOptions.UseVisualStyleBackColor = true;
			// 
			// groupBox5
			// 
			this.groupBox5.AccessibleDescription = null;
			this.groupBox5.AccessibleName = null;
			resources.ApplyResources(this.groupBox5, "groupBox5");
			this.groupBox5.BackgroundImage = null;
			this.groupBox5.Controls.Add(this.label11);
			this.groupBox5.Controls.Add(this.placePolaroid);
			this.groupBox5.Controls.Add(this.label7);
			this.groupBox5.Controls.Add(this.placeTile);
			this.groupBox5.Controls.Add(this.label6);
			this.groupBox5.Controls.Add(this.placeStretch);
			this.groupBox5.Controls.Add(this.label5);
			this.groupBox5.Controls.Add(this.placeFill);
			this.groupBox5.Controls.Add(this.label4);
			this.groupBox5.Controls.Add(this.placeCenter);
			this.groupBox5.Font = null;
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.TabStop = false;
			// 
			// label11
			// 
			this.label11.AccessibleDescription = null;
			this.label11.AccessibleName = null;
			resources.ApplyResources(this.label11, "label11");
			this.label11.Font = null;
			this.label11.Name = "label11";
			// 
			// placePolaroid
			// 
			this.placePolaroid.AccessibleDescription = null;
			this.placePolaroid.AccessibleName = null;
			this.placePolaroid.AdjustImageLocation = new System.Drawing.Point(0, 0);
			resources.ApplyResources(this.placePolaroid, "placePolaroid");
			this.placePolaroid.BackColor = System.Drawing.Color.Transparent;
			this.placePolaroid.BackgroundImage = null;
			this.placePolaroid.Font = null;
			this.placePolaroid.Name = "placePolaroid";
			this.placePolaroid.Pushed = false;
			this.placePolaroid.Tag = "4";
			this.placePolaroid.UseVisualStyleBackColor = false;
			this.placePolaroid.Click += new System.EventHandler(this.placePolaroid_Click);
			// 
			// label7
			// 
			this.label7.AccessibleDescription = null;
			this.label7.AccessibleName = null;
			resources.ApplyResources(this.label7, "label7");
			this.label7.Font = null;
			this.label7.Name = "label7";
			// 
			// placeTile
			// 
			this.placeTile.AccessibleDescription = null;
			this.placeTile.AccessibleName = null;
			this.placeTile.AdjustImageLocation = new System.Drawing.Point(0, 0);
			resources.ApplyResources(this.placeTile, "placeTile");
			this.placeTile.BackColor = System.Drawing.Color.Transparent;
			this.placeTile.BackgroundImage = null;
			this.placeTile.Font = null;
			this.placeTile.Name = "placeTile";
			this.placeTile.Pushed = false;
			this.placeTile.Tag = "3";
			this.placeTile.UseVisualStyleBackColor = false;
			this.placeTile.Click += new System.EventHandler(this.placeSwitchClick);
			// 
			// label6
			// 
			this.label6.AccessibleDescription = null;
			this.label6.AccessibleName = null;
			resources.ApplyResources(this.label6, "label6");
			this.label6.Font = null;
			this.label6.Name = "label6";
			// 
			// placeStretch
			// 
			this.placeStretch.AccessibleDescription = null;
			this.placeStretch.AccessibleName = null;
			this.placeStretch.AdjustImageLocation = new System.Drawing.Point(0, 0);
			resources.ApplyResources(this.placeStretch, "placeStretch");
			this.placeStretch.BackColor = System.Drawing.Color.Transparent;
			this.placeStretch.BackgroundImage = null;
			this.placeStretch.Font = null;
			this.placeStretch.Name = "placeStretch";
			this.placeStretch.Pushed = false;
			this.placeStretch.Tag = "1";
			this.placeStretch.UseVisualStyleBackColor = false;
			this.placeStretch.Click += new System.EventHandler(this.placeSwitchClick);
			// 
			// label5
			// 
			this.label5.AccessibleDescription = null;
			this.label5.AccessibleName = null;
			resources.ApplyResources(this.label5, "label5");
			this.label5.Font = null;
			this.label5.Name = "label5";
			// 
			// placeFill
			// 
			this.placeFill.AccessibleDescription = null;
			this.placeFill.AccessibleName = null;
			this.placeFill.AdjustImageLocation = new System.Drawing.Point(0, 0);
			resources.ApplyResources(this.placeFill, "placeFill");
			this.placeFill.BackColor = System.Drawing.Color.Transparent;
			this.placeFill.BackgroundImage = null;
			this.placeFill.Font = null;
			this.placeFill.Name = "placeFill";
			this.placeFill.Pushed = false;
			this.placeFill.Tag = "2";
			this.placeFill.UseVisualStyleBackColor = false;
			this.placeFill.Click += new System.EventHandler(this.placeSwitchClick);
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Font = null;
			this.label4.Name = "label4";
			// 
			// placeCenter
			// 
			this.placeCenter.AccessibleDescription = null;
			this.placeCenter.AccessibleName = null;
			this.placeCenter.AdjustImageLocation = new System.Drawing.Point(0, 0);
			resources.ApplyResources(this.placeCenter, "placeCenter");
			this.placeCenter.BackColor = System.Drawing.Color.Transparent;
			this.placeCenter.BackgroundImage = null;
			this.placeCenter.Font = null;
			this.placeCenter.Name = "placeCenter";
			this.placeCenter.Pushed = false;
			this.placeCenter.Tag = "0";
			this.placeCenter.UseVisualStyleBackColor = false;
			this.placeCenter.Click += new System.EventHandler(this.placeSwitchClick);
			// 
			// applyButton
			// 
			this.applyButton.AccessibleDescription = null;
			this.applyButton.AccessibleName = null;
			resources.ApplyResources(this.applyButton, "applyButton");
			this.applyButton.BackgroundImage = null;
			this.applyButton.Font = null;
			this.applyButton.Name = "applyButton";
			this.applyButton.UseVisualStyleBackColor = true;
			this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
			// 
			// multiGroup
			// 
			this.multiGroup.AccessibleDescription = null;
			this.multiGroup.AccessibleName = null;
			resources.ApplyResources(this.multiGroup, "multiGroup");
			this.multiGroup.BackgroundImage = null;
			this.multiGroup.Controls.Add(this.label10);
			this.multiGroup.Controls.Add(this.label9);
			this.multiGroup.Controls.Add(this.label8);
			this.multiGroup.Controls.Add(this.multiWide);
			this.multiGroup.Controls.Add(this.multiMix);
			this.multiGroup.Controls.Add(this.multiCopy);
			this.multiGroup.Font = null;
			this.multiGroup.Name = "multiGroup";
			this.multiGroup.TabStop = false;
			this.multiGroup.Enter += new System.EventHandler(this.multiGroup_Enter);
			// 
			// label10
			// 
			this.label10.AccessibleDescription = null;
			this.label10.AccessibleName = null;
			resources.ApplyResources(this.label10, "label10");
			this.label10.Font = null;
			this.label10.Name = "label10";
			// 
			// label9
			// 
			this.label9.AccessibleDescription = null;
			this.label9.AccessibleName = null;
			resources.ApplyResources(this.label9, "label9");
			this.label9.Font = null;
			this.label9.Name = "label9";
			// 
			// label8
			// 
			this.label8.AccessibleDescription = null;
			this.label8.AccessibleName = null;
			resources.ApplyResources(this.label8, "label8");
			this.label8.Font = null;
			this.label8.Name = "label8";
			// 
			// multiWide
			// 
			this.multiWide.AccessibleDescription = null;
			this.multiWide.AccessibleName = null;
			this.multiWide.AdjustImageLocation = new System.Drawing.Point(0, 0);
			resources.ApplyResources(this.multiWide, "multiWide");
			this.multiWide.BackColor = System.Drawing.Color.Transparent;
			this.multiWide.BackgroundImage = null;
			this.multiWide.Font = null;
			this.multiWide.Name = "multiWide";
			this.multiWide.Pushed = false;
			this.multiWide.Tag = "2";
			this.multiWide.UseVisualStyleBackColor = false;
			this.multiWide.Click += new System.EventHandler(this.multiCopy_Click);
			// 
			// multiMix
			// 
			this.multiMix.AccessibleDescription = null;
			this.multiMix.AccessibleName = null;
			this.multiMix.AdjustImageLocation = new System.Drawing.Point(0, 0);
			resources.ApplyResources(this.multiMix, "multiMix");
			this.multiMix.BackColor = System.Drawing.Color.Transparent;
			this.multiMix.BackgroundImage = null;
			this.multiMix.Font = null;
			this.multiMix.Name = "multiMix";
			this.multiMix.Pushed = false;
			this.multiMix.Tag = "1";
			this.multiMix.UseVisualStyleBackColor = false;
			this.multiMix.Click += new System.EventHandler(this.multiCopy_Click);
			// 
			// multiCopy
			// 
			this.multiCopy.AccessibleDescription = null;
			this.multiCopy.AccessibleName = null;
			this.multiCopy.AdjustImageLocation = new System.Drawing.Point(0, 0);
			resources.ApplyResources(this.multiCopy, "multiCopy");
			this.multiCopy.BackColor = System.Drawing.Color.Transparent;
			this.multiCopy.BackgroundImage = null;
			this.multiCopy.Font = null;
			this.multiCopy.Name = "multiCopy";
			this.multiCopy.Pushed = false;
			this.multiCopy.Tag = "0";
			this.multiCopy.UseVisualStyleBackColor = false;
			this.multiCopy.Click += new System.EventHandler(this.multiCopy_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.AccessibleDescription = null;
			this.groupBox3.AccessibleName = null;
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.BackgroundImage = null;
			this.groupBox3.Controls.Add(this.showNews);
			this.groupBox3.Controls.Add(this.autorunBox);
			this.groupBox3.Font = null;
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// showNews
			// 
			this.showNews.AccessibleDescription = null;
			this.showNews.AccessibleName = null;
			resources.ApplyResources(this.showNews, "showNews");
			this.showNews.BackgroundImage = null;
			this.showNews.Font = null;
			this.showNews.Name = "showNews";
			this.showNews.UseVisualStyleBackColor = true;
			this.showNews.CheckedChanged += new System.EventHandler(this.showNews_CheckedChanged);
			// 
			// autorunBox
			// 
			this.autorunBox.AccessibleDescription = null;
			this.autorunBox.AccessibleName = null;
			resources.ApplyResources(this.autorunBox, "autorunBox");
			this.autorunBox.BackgroundImage = null;
			this.autorunBox.Font = null;
			this.autorunBox.Name = "autorunBox";
			this.autorunBox.UseVisualStyleBackColor = true;
			this.autorunBox.CheckedChanged += new System.EventHandler(this.onStartChange_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = null;
			this.groupBox2.AccessibleName = null;
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.BackgroundImage = null;
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.backgroundColor);
			this.groupBox2.Controls.Add(this.transparentIcons);
			this.groupBox2.Font = null;
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// backgroundColor
			// 
			this.backgroundColor.AccessibleDescription = null;
			this.backgroundColor.AccessibleName = null;
			resources.ApplyResources(this.backgroundColor, "backgroundColor");
			this.backgroundColor.Automatic = "Automatic";
			this.backgroundColor.BackgroundImage = null;
			this.backgroundColor.Color = System.Drawing.Color.Black;
			this.backgroundColor.Font = null;
			this.backgroundColor.MoreColors = "Другие цвета...";
			this.backgroundColor.Name = "backgroundColor";
			this.backgroundColor.UseVisualStyleBackColor = true;
			this.backgroundColor.Click += new System.EventHandler(this.backgroundColor_Click);
			this.backgroundColor.Changed += new System.EventHandler(this.backgroundColor_Changed);
			// 
			// transparentIcons
			// 
			this.transparentIcons.AccessibleDescription = null;
			this.transparentIcons.AccessibleName = null;
			resources.ApplyResources(this.transparentIcons, "transparentIcons");
			this.transparentIcons.BackgroundImage = null;
			this.transparentIcons.Font = null;
			this.transparentIcons.Name = "transparentIcons";
			this.transparentIcons.UseVisualStyleBackColor = true;
			this.transparentIcons.CheckedChanged += new System.EventHandler(this.onStartChange_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.groupBox4);
			this.groupBox1.Controls.Add(this.changeType);
			this.groupBox1.Controls.Add(this.changeValue);
			this.groupBox1.Controls.Add(this.useInterval);
			this.groupBox1.Controls.Add(this.onStartChange);
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// groupBox4
			// 
			this.groupBox4.AccessibleDescription = null;
			this.groupBox4.AccessibleName = null;
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.BackgroundImage = null;
			this.groupBox4.Controls.Add(this.radioNext);
			this.groupBox4.Controls.Add(this.radioRandom);
			this.groupBox4.Font = null;
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// radioNext
			// 
			this.radioNext.AccessibleDescription = null;
			this.radioNext.AccessibleName = null;
			resources.ApplyResources(this.radioNext, "radioNext");
			this.radioNext.BackgroundImage = null;
			this.radioNext.Font = null;
			this.radioNext.Name = "radioNext";
			this.radioNext.TabStop = true;
			this.radioNext.UseVisualStyleBackColor = true;
			this.radioNext.CheckedChanged += new System.EventHandler(this.radioRandom_CheckedChanged);
			// 
			// radioRandom
			// 
			this.radioRandom.AccessibleDescription = null;
			this.radioRandom.AccessibleName = null;
			resources.ApplyResources(this.radioRandom, "radioRandom");
			this.radioRandom.BackgroundImage = null;
			this.radioRandom.Font = null;
			this.radioRandom.Name = "radioRandom";
			this.radioRandom.TabStop = true;
			this.radioRandom.UseVisualStyleBackColor = true;
			this.radioRandom.CheckedChanged += new System.EventHandler(this.radioRandom_CheckedChanged);
			// 
			// changeType
			// 
			this.changeType.AccessibleDescription = null;
			this.changeType.AccessibleName = null;
			resources.ApplyResources(this.changeType, "changeType");
			this.changeType.BackgroundImage = null;
			this.changeType.Font = null;
			this.changeType.FormattingEnabled = true;
			this.changeType.Items.AddRange(new object[] {
				resources.GetString("changeType.Items"),
				resources.GetString("changeType.Items1"),
				resources.GetString("changeType.Items2")});
			this.changeType.Name = "changeType";
			// 
			// changeValue
			// 
			this.changeValue.AccessibleDescription = null;
			this.changeValue.AccessibleName = null;
			resources.ApplyResources(this.changeValue, "changeValue");
			this.changeValue.Font = null;
			this.changeValue.Name = "changeValue";
			this.changeValue.Value = new decimal(new int[] {
				5,
				0,
				0,
				0});
			// 
			// useInterval
			// 
			this.useInterval.AccessibleDescription = null;
			this.useInterval.AccessibleName = null;
			resources.ApplyResources(this.useInterval, "useInterval");
			this.useInterval.BackgroundImage = null;
			this.useInterval.Font = null;
			this.useInterval.Name = "useInterval";
			this.useInterval.UseVisualStyleBackColor = true;
			this.useInterval.CheckedChanged += new System.EventHandler(this.UseIntervalCheckStateChanged);
			// 
			// onStartChange
			// 
			this.onStartChange.AccessibleDescription = null;
			this.onStartChange.AccessibleName = null;
			resources.ApplyResources(this.onStartChange, "onStartChange");
			this.onStartChange.BackgroundImage = null;
			this.onStartChange.Font = null;
			this.onStartChange.Name = "onStartChange";
			this.onStartChange.UseVisualStyleBackColor = true;
			this.onStartChange.CheckedChanged += new System.EventHandler(this.onStartChange_CheckedChanged);
			// 
			// optForm
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AllowDrop = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackgroundImage = null;
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.tabControl1);
			this.DoubleBuffered = true;
			this.Font = null;
			this.Icon = global::livewall.Properties.Resources.mainIcon;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "optForm";
			this.Load += new System.EventHandler(this.optForm_Load);
			this.Shown += new System.EventHandler(this.optForm_Shown);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.optForm_DragEnter);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.optForm_FormClosing);
			this.treeContextMenu.ResumeLayout(false);
			this.listMenu.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabWallpapers.ResumeLayout(false);
			this.tabWallpapers.PerformLayout();
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel1.PerformLayout();
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.Panel2.PerformLayout();
			this.splitContainer.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.albumPicture)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.tabCollection.ResumeLayout(false);
			this.tabCollection.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.tabLogon.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
			this.groupBox6.ResumeLayout(false);
			this.tabOptions.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.multiGroup.ResumeLayout(false);
			this.multiGroup.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.changeValue)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ImageList previewIcons;
		private System.Windows.Forms.OpenFileDialog openFile;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.FolderBrowserDialog dirbrowse;
		private System.Windows.Forms.TabPage tabOptions;
		private System.Windows.Forms.TabPage tabWallpapers;
		private System.Windows.Forms.TabPage tabCollection;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label wallpaperCountLabel;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label2;
		private livewall.Controls.ColorButton backgroundColor;
		private System.Windows.Forms.CheckBox transparentIcons;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox changeType;
		private System.Windows.Forms.NumericUpDown changeValue;
		private System.Windows.Forms.CheckBox useInterval;
		private System.Windows.Forms.CheckBox onStartChange;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox autorunBox;
		private ExtendedWebBrowser2.ExtendedWebBrowser browser;
		private livewall.TabControlNF tabControl1;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton backward;
		private System.Windows.Forms.ToolStripButton forward;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton stop;
		private System.Windows.Forms.ToolStripButton reload;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton home;
		private System.Windows.Forms.GroupBox multiGroup;
		private System.Windows.Forms.Button applyButton;
		private System.Windows.Forms.GroupBox groupBox5;
		private livewall.Controls.TransButton placeCenter;
		private System.Windows.Forms.Label label7;
		private livewall.Controls.TransButton placeTile;
		private System.Windows.Forms.Label label6;
		private livewall.Controls.TransButton placeStretch;
		private System.Windows.Forms.Label label5;
		private livewall.Controls.TransButton placeFill;
		private System.Windows.Forms.Label label4;
		private livewall.Controls.TransButton multiCopy;
		private livewall.Controls.TransButton multiWide;
		private livewall.Controls.TransButton multiMix;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label11;
		private livewall.Controls.TransButton placePolaroid;
		private System.Windows.Forms.CheckBox showNews;
		private System.Windows.Forms.ImageList tileIcons;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.SplitContainer splitContainer;
		private Aga.Controls.Tree.TreeViewAdv treeView;
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeSetName;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripMarkFavourite;
		private Aga.Controls.Tree.NodeControls.NodeIntegerTextBox nodeSetCount;
		private Aga.Controls.Tree.TreeColumn treeColumn1;
		private Aga.Controls.Tree.TreeColumn treeColumn2;
		private Aga.Controls.Tree.NodeControls.NodeIcon nodeSetIcon;
		private System.Windows.Forms.ToolStripButton toolStripAddSet;
		private System.Windows.Forms.ToolStripButton toolStripDeleteSet;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton toolStripMoveSetDown;
		private System.Windows.Forms.ToolStripButton toolStripMoveSetUp;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button addFileButton;
		private System.Windows.Forms.Button scanDirButton;
		private System.Windows.Forms.Button RemoveButton;
		private System.Windows.Forms.Button button1;
		private Aga.Controls.Tree.NodeControls.NodeIcon nodeFavIcon;
		private System.Windows.Forms.ProgressBar loadProgress;
		private System.Windows.Forms.Label albumPathLabel;
		private System.Windows.Forms.Label pathLabel;
		private System.Windows.Forms.Label albumNameLabel;
		private System.Windows.Forms.Label albumLabel;
		private System.Windows.Forms.PictureBox albumPicture;
		private System.Windows.Forms.ContextMenuStrip treeContextMenu;
		private System.Windows.Forms.ToolStripMenuItem treeMenuItemNew;
		private System.Windows.Forms.ToolStripMenuItem treeMenuItemDelete;
		private System.Windows.Forms.ToolStripMenuItem treeMenuItemRename;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem treeMenuItemUp;
		private System.Windows.Forms.ToolStripMenuItem treeMenuItemDown;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ContextMenuStrip listMenu;
		private System.Windows.Forms.ToolStripMenuItem menuItemSetup;
		private System.Windows.Forms.ToolStripMenuItem menuItemSetupWide;
		private System.Windows.Forms.ToolStripMenuItem menuItemSetupNo1;
		private System.Windows.Forms.ToolStripMenuItem menuItemSetupNo2;
		private System.Windows.Forms.ToolStripMenuItem menuItemOpenFolder;
		private System.Windows.Forms.ToolStripMenuItem menuItemInform;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ContextMenuStrip menuFrames;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.RadioButton radioNext;
		private System.Windows.Forms.RadioButton radioRandom;
		private System.Windows.Forms.ToolStripMenuItem menuItemLogon;
		private System.Windows.Forms.TabPage tabLogon;
		private System.Windows.Forms.Button buttonLogonApply;
		private System.Windows.Forms.Button buttonLogonDefault;
		private System.Windows.Forms.Button buttonLogonCancel;
		private System.Windows.Forms.ImageList previewIconsLogon;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.ListView logonsView;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.PictureBox pictureBoxPreview;
	}
}
