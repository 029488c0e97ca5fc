/*
 * Plain data holder for a chosen wallpaper file, the screen it was picked for and that screen's
 * index.
 */
using Win32;
using livewall.Properties;
using livewall.Sets;

namespace livewall
{
	namespace DesktopManager
	{
		public class WallpaperSelectedEventArgs
		{
			public string WallpaperFilename;
			public System.Windows.Forms.Screen SelectedScreen;
			public int ScreenIndex;
		}
	}
}
