namespace livewall.Properties {
    /// <summary>
    ///   Стронго типизированный класс ресурсов, предназначенный, в частности, для поиска
    ///   локализованных строк и пр.
    /// </summary>
    // Этот класс был автоматически создан при помощи класса StronglyTypedResourceBuilder
    // класса с построением и параметрами, как в ResGen или Visual Studio.
    // Для добавления или удаления члена правьте файл .ResX и перезапустите ResGen
    // с параметром /str, или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованый этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("livewall.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурсов со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string about {
            get {
                return ResourceManager.GetString("about", resourceCulture);
            }
        }
        
        public static string aboutImage {
            get {
                return ResourceManager.GetString("aboutImage", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap add_allstates {
            get {
                object obj = ResourceManager.GetObject("add_allstates", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string appName {
            get {
                return ResourceManager.GetString("appName", resourceCulture);
            }
        }
        
        public static string askDeleteAlbum {
            get {
                return ResourceManager.GetString("askDeleteAlbum", resourceCulture);
            }
        }
        
        public static string askDeleteImage {
            get {
                return ResourceManager.GetString("askDeleteImage", resourceCulture);
            }
        }
        
        public static string askDownloadImage {
            get {
                return ResourceManager.GetString("askDownloadImage", resourceCulture);
            }
        }
        
        public static string askRemoveAll {
            get {
                return ResourceManager.GetString("askRemoveAll", resourceCulture);
            }
        }
        
        public static string askRemoveFrom {
            get {
                return ResourceManager.GetString("askRemoveFrom", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap backward {
            get {
                object obj = ResourceManager.GetObject("backward", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap backward_g {
            get {
                object obj = ResourceManager.GetObject("backward_g", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string basesite {
            get {
                return ResourceManager.GetString("basesite", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap but_sets_add {
            get {
                object obj = ResourceManager.GetObject("but_sets_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap but_sets_del {
            get {
                object obj = ResourceManager.GetObject("but_sets_del", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap but_sets_dow {
            get {
                object obj = ResourceManager.GetObject("but_sets_dow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap but_sets_sel {
            get {
                object obj = ResourceManager.GetObject("but_sets_sel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap but_sets_up {
            get {
                object obj = ResourceManager.GetObject("but_sets_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string checkUpdates {
            get {
                return ResourceManager.GetString("checkUpdates", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap close {
            get {
                object obj = ResourceManager.GetObject("close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap close_allstates {
            get {
                object obj = ResourceManager.GetObject("close_allstates", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap close_g {
            get {
                object obj = ResourceManager.GetObject("close_g", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap close_news {
            get {
                object obj = ResourceManager.GetObject("close_news", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string collections {
            get {
                return ResourceManager.GetString("collections", resourceCulture);
            }
        }
        
        public static string credits {
            get {
                return ResourceManager.GetString("credits", resourceCulture);
            }
        }
        
        public static string currentAlbum {
            get {
                return ResourceManager.GetString("currentAlbum", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap deleted {
            get {
                object obj = ResourceManager.GetObject("deleted", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap deleted_small {
            get {
                object obj = ResourceManager.GetObject("deleted_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string diskSize {
            get {
                return ResourceManager.GetString("diskSize", resourceCulture);
            }
        }
        
        public static string email {
            get {
                return ResourceManager.GetString("email", resourceCulture);
            }
        }
        
        public static string errorAlbumeNameExists {
            get {
                return ResourceManager.GetString("errorAlbumeNameExists", resourceCulture);
            }
        }
        
        public static string errorAlbumNameNotSet {
            get {
                return ResourceManager.GetString("errorAlbumNameNotSet", resourceCulture);
            }
        }
        
        public static string errorImageNotFound {
            get {
                return ResourceManager.GetString("errorImageNotFound", resourceCulture);
            }
        }
        
        public static string errorOccured {
            get {
                return ResourceManager.GetString("errorOccured", resourceCulture);
            }
        }
        
        public static string errorPageOpen {
            get {
                return ResourceManager.GetString("errorPageOpen", resourceCulture);
            }
        }
        
        public static string errorSendToDevelopers {
            get {
                return ResourceManager.GetString("errorSendToDevelopers", resourceCulture);
            }
        }
        
        public static string errorSetupWallpaper {
            get {
                return ResourceManager.GetString("errorSetupWallpaper", resourceCulture);
            }
        }
        
        public static string exit {
            get {
                return ResourceManager.GetString("exit", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap folder_horizontal {
            get {
                object obj = ResourceManager.GetObject("folder_horizontal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap folder_small {
            get {
                object obj = ResourceManager.GetObject("folder_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string folderGroupName {
            get {
                return ResourceManager.GetString("folderGroupName", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap forward {
            get {
                object obj = ResourceManager.GetObject("forward", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap forward_g {
            get {
                object obj = ResourceManager.GetObject("forward_g", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string frameChat {
            get {
                return ResourceManager.GetString("frameChat", resourceCulture);
            }
        }
        
        public static string frameOldPhoto {
            get {
                return ResourceManager.GetString("frameOldPhoto", resourceCulture);
            }
        }
        
        public static string framePolaroid {
            get {
                return ResourceManager.GetString("framePolaroid", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap heart {
            get {
                object obj = ResourceManager.GetObject("heart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap home {
            get {
                object obj = ResourceManager.GetObject("home", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string imagePath {
            get {
                return ResourceManager.GetString("imagePath", resourceCulture);
            }
        }
        
        public static string imagePlural1 {
            get {
                return ResourceManager.GetString("imagePlural1", resourceCulture);
            }
        }
        
        public static string imagePlural2 {
            get {
                return ResourceManager.GetString("imagePlural2", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap images_stack {
            get {
                object obj = ResourceManager.GetObject("images_stack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string imageSingular {
            get {
                return ResourceManager.GetString("imageSingular", resourceCulture);
            }
        }
        
        public static string imageSize {
            get {
                return ResourceManager.GetString("imageSize", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap left_allstates {
            get {
                object obj = ResourceManager.GetObject("left_allstates", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap logon_default {
            get {
                object obj = ResourceManager.GetObject("logon_default", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon mainIcon {
            get {
                object obj = ResourceManager.GetObject("mainIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static string mainSetName {
            get {
                return ResourceManager.GetString("mainSetName", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap mw_frame {
            get {
                object obj = ResourceManager.GetObject("mw_frame", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap mw_frame_icon_chat {
            get {
                object obj = ResourceManager.GetObject("mw_frame_icon_chat", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap mw_frame_icon_oldphoto {
            get {
                object obj = ResourceManager.GetObject("mw_frame_icon_oldphoto", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap mw_frame_icon_polaroid {
            get {
                object obj = ResourceManager.GetObject("mw_frame_icon_polaroid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap mw_frame4 {
            get {
                object obj = ResourceManager.GetObject("mw_frame4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap mw_frame5 {
            get {
                object obj = ResourceManager.GetObject("mw_frame5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap no_image {
            get {
                object obj = ResourceManager.GetObject("no_image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap photo_album {
            get {
                object obj = ResourceManager.GetObject("photo_album", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap place_multimon_copy {
            get {
                object obj = ResourceManager.GetObject("place_multimon_copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap place_multimon_mix {
            get {
                object obj = ResourceManager.GetObject("place_multimon_mix", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap place_multimon_wide {
            get {
                object obj = ResourceManager.GetObject("place_multimon_wide", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap place_options_center {
            get {
                object obj = ResourceManager.GetObject("place_options_center", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap place_options_fill {
            get {
                object obj = ResourceManager.GetObject("place_options_fill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap place_options_polaroid {
            get {
                object obj = ResourceManager.GetObject("place_options_polaroid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap place_options_stretch {
            get {
                object obj = ResourceManager.GetObject("place_options_stretch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap place_options_tile {
            get {
                object obj = ResourceManager.GetObject("place_options_tile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string randomWallpapers {
            get {
                return ResourceManager.GetString("randomWallpapers", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap reload {
            get {
                object obj = ResourceManager.GetObject("reload", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap reload_g {
            get {
                object obj = ResourceManager.GetObject("reload_g", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap right_allstates {
            get {
                object obj = ResourceManager.GetObject("right_allstates", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string settings {
            get {
                return ResourceManager.GetString("settings", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap settings_logon_320 {
            get {
                object obj = ResourceManager.GetObject("settings_logon_320", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap star {
            get {
                object obj = ResourceManager.GetObject("star", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap traywindow {
            get {
                object obj = ResourceManager.GetObject("traywindow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap traywindow_news03 {
            get {
                object obj = ResourceManager.GetObject("traywindow_news03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string turnoffMonitor {
            get {
                return ResourceManager.GetString("turnoffMonitor", resourceCulture);
            }
        }
        
        public static string updateFound {
            get {
                return ResourceManager.GetString("updateFound", resourceCulture);
            }
        }
        
        public static string updateNotFound {
            get {
                return ResourceManager.GetString("updateNotFound", resourceCulture);
            }
        }
        
        public static string updatesSite {
            get {
                return ResourceManager.GetString("updatesSite", resourceCulture);
            }
        }
        
        public static string userGroupName {
            get {
                return ResourceManager.GetString("userGroupName", resourceCulture);
            }
        }
        
        public static string wallpapers {
            get {
                return ResourceManager.GetString("wallpapers", resourceCulture);
            }
        }
        
        public static string wallpapersCatalogue {
            get {
                return ResourceManager.GetString("wallpapersCatalogue", resourceCulture);
            }
        }
        
        public static string wallpapersFolder {
            get {
                return ResourceManager.GetString("wallpapersFolder", resourceCulture);
            }
        }
        
        public static string wideNotFound {
            get {
                return ResourceManager.GetString("wideNotFound", resourceCulture);
            }
        }
    }
}
