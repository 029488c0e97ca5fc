/*
 * Builds, caches and deletes small preview images for wallpaper rows, and picks a random wallpaper
 * path from the current set. Preview files are PNGs in a "previews" folder under the app folder,
 * each named from the row's id. GetPreview first uses a row's "thumb" bytes, then the cached file,
 * then draws a new 160x120 preview from the source file and saves it for later calls. GetImageInfo
 * reads an image's size and one text property without keeping the file open.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Drawing;
using System.Data;
using System.Drawing.Imaging;
using livewall.Sets;
using livewall.DesktopManager;

namespace livewall
{
    class PreviewHelper
    {
        /// <summary>
        /// Created on the first GetRandomWallpaper call and reused after that.
        /// </summary>
        private static Random rnd = null;

        static string previewFolder = Path.Combine(GlobalValues.Globals.AppFolder, "previews");

        public static string PreviewFolder
        {
            get { return previewFolder; }
        }

        public static string GetRandomWallpaper(bool wide)
        {
            if (rnd == null)
            {
                // The seed is the number of seconds since midnight, so 13:00:05 gives 46805.
                int seed = (int)DateTime.Now.TimeOfDay.TotalSeconds;

                rnd = new Random(seed);
            }

            string result = "";

            if (Set.Current.Count == 0)
                return "";

            int maxTries = 20;

            int i;

            Set set = null;

            var desk = Services.Get<Desktop>();

            if (wide)
                set = Set.GetWide(desk.Width);
            else
                set = Set.Current;

            WallpapersDataset.ImageRow row;

            // The loop stops at the first path that exists on disk or after 20 draws. The last
            // path drawn is returned even if the file is missing. A null row keeps the previous
            // path, and "" is left only when every draw was null.
            do
            {  
                // The upper bound is exclusive, so the index runs from 0 to Count - 1.
                i = rnd.Next(0, set.Count); 
                row = set.Get(i);

                if (row != null)
                    result = row.path.ToString();

                maxTries--;
            }
            while (maxTries != 0 && !File.Exists(result));

            return result;
        }

        /// <summary>
        /// When the image cannot be loaded, both fields keep their defaults: a null string and a
        /// zero size.
        /// </summary>
        public struct ImageInfo
        {
            public string info;
            public Size size;
        }


        public static ImageInfo GetImageInfo(string path)
        {
            ImageInfo result;
            result = new ImageInfo();
            Image img = FastLoadImage(path);

            if(img!=null)
            {
                result.info = GetInfo(img);
                result.size = img.Size;
                img.Dispose();
            }

            return result;
        }

        static Image FastLoadImage(string path)
        {
            try
            {
            // The file is read into memory and closed at once, so it is not held open.
            MemoryStream stream = new MemoryStream(File.ReadAllBytes(path));
            // The stream is not disposed here because the returned image still reads from it.
            // Passing false skips validating the image data, which makes loading faster.
            Image img = Image.FromStream(stream, true, false);

            return img;
            }
            catch(Exception)
            {
                // Any read or decode failure gives null.
                return null;
            }
        }

        /// <summary>
        /// The image is encoded as PNG in memory and then written to the row's preview path.
        /// FileMode.Create overwrites an existing preview.
        /// </summary>
        static void PutThumb(DataRow row, Image thumb)
        {
            MemoryStream memstr = new MemoryStream();
            thumb.Save(memstr, ImageFormat.Png);
            var path = GetPreviewPath(row);
            var fsw = new FileStream(path, FileMode.Create);
            memstr.Seek(0, SeekOrigin.Begin);
            memstr.WriteTo(fsw);
            fsw.Close();
            fsw.Dispose();
        }


        static string GetInfo(Image img)
        {
            string result = "";

            try
            {
                PropertyItem pi = img.GetPropertyItem(0x9286);

                // The raw bytes of one property item are decoded as Windows-1251 text. If the
                // property is missing, an exception is thrown and the result stays empty.
                result = Encoding.GetEncoding("windows-1251").GetString(pi.Value);
            }
            catch (Exception)
            {

            }

            return result;
        }

        /// <summary>
        /// Returns null when the file is missing or cannot be loaded. The full-size source is
        /// disposed once the preview is drawn.
        /// </summary>
        public static Image GetFilePreview(string path, int width, int height)
        {
            if (!File.Exists(path))
                return null;

            Image img = GraphicUtils.LoadBitmap(path);

            if (img == null)
                return null;

            Image thumb = GraphicUtils.DrawPreview(img, width, height);

            img.Dispose();
           
            return thumb;
        }
           

        public static string GetPreviewPath(DataRow row)
        {
            var id = Convert.ToInt32(row["id"]);
            // The id is zero-padded to seven digits, so id 42 gives "0000042.png".
            return Path.Combine(previewFolder, string.Format("{0,7:D7}.png", id));
        }

        public static bool ExistsPreview(DataRow row)
        {
            var path = GetPreviewPath(row);
            return File.Exists(path);
        }

        public static Bitmap GetPreview(DataRow row)
        {
            Bitmap result = null;

            // A detached row returns null before any of its columns are read.
            if (row.RowState == DataRowState.Detached)
                return null;

            // Thumbnail bytes stored in the row take priority over any file.
            if (row["thumb"] != DBNull.Value)
            {
                var a = (Byte[])row["thumb"];

                result = new Bitmap(new MemoryStream(a) { Position = 0 });
            }
            else
            {
                var path = GetPreviewPath(row);
                result = GraphicUtils.LoadBitmap(path);

                if (result == null)
                {
                    // With no cached file, a preview is drawn from the source image. If that also
                    // fails, a blank 160x120 bitmap is returned and is not saved.
                    result = (Bitmap)GetFilePreview(row["path"].ToString(), 160, 120);
                    if (result == null)
                        result = new Bitmap(160, 120);
                    else
                    {
                        try
                        {
                            // A failed save is ignored, and the preview drawn in memory is still
                            // returned.
                            result.Save(path);
                        }
                        catch
                        { }
                    }
                }
            }

            return result;
        }

        public static Bitmap GetPreview(int i)
        {
            // The index refers to the current set, and an index with no row returns null.
            var row = Set.Current.Get(i);
            if (row == null)
                return null;
            return GetPreview(row);
        }

        /// <summary>
        /// Scales the image to fit inside width by height, keeping its aspect ratio, and centres it
        /// on a transparent canvas. The input image is disposed.
        /// </summary>
        protected Image DrawPreview(Image img, int width, int height)
        {
            float aspect = (float)img.Width / (float)img.Height;
            int w = width;
            int h = height;
            int x = 0, y = 0;

            if (aspect > (float)width / (float)height)
            {
                // An image wider than the box fills the width. For example, 1920x1080 into
                // 160x120 gives aspect 1.78, h = 90 and y = 15.
                h = (int)Math.Floor((float)w / aspect);
                y = (height - h) / 2;
            }
            else
            {
                // Any other image fills the height. A square image into 160x120 gives w = 120 and
                // x = 20.
                w = (int)Math.Floor((float)h * aspect);
                x = (width - w) / 2;
            }

            Image imgPhoto = img.GetThumbnailImage(w, h, null, IntPtr.Zero);
            
            Image result = new Bitmap(width, height);

            Graphics grph = Graphics.FromImage(result);

            Brush brsh = new SolidBrush(Color.Transparent);

            grph.FillRectangle(brsh, new RectangleF(0, 0, width, height));

            grph.DrawImage(imgPhoto, x, y, imgPhoto.Width, imgPhoto.Height);

            grph.Dispose();

            img.Dispose();
            imgPhoto.Dispose();

            return result;
        }


        /// <summary>
        /// Always draws a new preview from the source file and overwrites any cached one.
        /// </summary>
        public static void MakePreview(DataRow row)
        {
            var p = row["path"].ToString();
            Image thumb = GetFilePreview(p, 160, 120);
            PutThumb(row, thumb);            
            thumb.Dispose();
        }

        public static void DeletePreview(DataRow row)
        {
            var path = GetPreviewPath(row);

            try
            {
                // A missing file or a failed delete is ignored.
                File.Delete(path);
            }
            catch (Exception)
            { }
        }
    }
}
