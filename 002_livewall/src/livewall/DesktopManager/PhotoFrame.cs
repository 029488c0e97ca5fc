/*
 * Frames a photo by drawing it into a fixed window rectangle of a frame bitmap, with an optional
 * offset shadow and an optional random tilt, and registers three such frames for injection.
 * FramePhoto loads a file and passes it to FrameBitmap. FrameBitmap returns a new image that the
 * caller must dispose.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using livewall.Properties;
using Ninject.Modules;

namespace livewall.DesktopManager
{
    /// <summary>
    /// A frame bitmap with a window where the photo goes, such as a polaroid.
    /// </summary>
    public class PhotoFrame : IPhotoFrame
    {
        private static Random rnd = new Random();

        private Bitmap frame;
        /// <summary>
        /// The window for the photo, in the frame bitmap's own pixel coordinates.
        /// </summary>
        private Rectangle photo;
        private bool rotate;
        private bool shadow;

        public int ID { get; private set; }
        public string Name { get; private set; }
        public Bitmap Pic { get; private set; }

        /// <summary>
        /// True stretches the photo into the window; false crops it to the window's proportions.
        /// </summary>
        public bool SimpleResize { get; set; }

        public PhotoFrame(string name, int id, Bitmap frame, Bitmap icon, Rectangle photo, bool rotate, bool shadow)
        {
            Name = name;
            ID = id;
            Pic = icon;
            this.frame = frame;
            this.photo = photo;
            this.rotate = rotate;
            this.shadow = shadow;
        }

        public Image FramePhoto(string path)
        {
            Bitmap bmp = GraphicUtils.LoadBitmap(path);
            if (bmp == null)
                return null;
            Image result = FrameBitmap(bmp);
            bmp.Dispose();
            return result;
        }

        /// <summary>
        /// Draws the photo into the frame's window, then tilts the whole by up to 10 degrees
        /// when the frame rotates.
        /// </summary>
        public Image FrameBitmap(Bitmap image)
        {
            int pad = shadow ? 6 : 0;
            // With a shadow the canvas grows by 6 pixels each way, so the shadow, offset by 6,
            // still fits.
            var result = new Bitmap(frame.Width + pad, frame.Height + pad);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                if (shadow)
                {
                    // Translucent black (alpha 96 of 255), drawn first so that the frame covers
                    // all of it except the offset edge.
                    using (var brush = new SolidBrush(Color.FromArgb(96, 0, 0, 0)))
                        g.FillRectangle(brush, pad, pad, frame.Width, frame.Height);
                }
                g.DrawImage(frame, 0, 0, frame.Width, frame.Height);
                // The photo is drawn after the frame, so it lies on top of the frame's window
                // area.
                if (SimpleResize)
                    g.DrawImage(image, photo);
                else
                    g.DrawImage(image, photo, GraphicUtils.GetSrcSizeForDst(image, photo), GraphicsUnit.Pixel);
            }
            if (!rotate)
                return result;
            // Next(-10, 11) yields whole degrees from -10 to 10; the unrotated image is disposed
            // once the tilted copy exists.
            Bitmap rotated = GraphicUtils.RotateImage(result, rnd.Next(-10, 11));
            result.Dispose();
            return rotated;
        }
    }

    public class PhotoFrameModule : NinjectModule
    {
        public override void Load()
        {
            // These IDs are what Desktop compares with the stored Frame value; all three frames
            // cast a shadow, and only the third does not rotate.
            Bind<IPhotoFrame>().ToConstant(new PhotoFrame(Resources.framePolaroid, 1, Resources.mw_frame, Resources.mw_frame_icon_polaroid, new Rectangle(24, 24, 352, 352), true, true));
            Bind<IPhotoFrame>().ToConstant(new PhotoFrame(Resources.frameOldPhoto, 2, Resources.mw_frame4, Resources.mw_frame_icon_oldphoto, new Rectangle(30, 30, 420, 300), true, true));
            Bind<IPhotoFrame>().ToConstant(new PhotoFrame(Resources.frameChat, 3, Resources.mw_frame5, Resources.mw_frame_icon_chat, new Rectangle(20, 20, 360, 270), false, true));
        }
    }
}
