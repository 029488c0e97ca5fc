using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System;
using System.IO;

namespace livewall
{
	static class GraphicUtils
	{
		public static Bitmap AdjustBrightness(Bitmap Image, int Value)
		{
			// Offset added to each colour channel in 0..1 colour space, so 51 brightens by about 51
			// of 255 and negative values darken; alpha is left as it is.
			float FinalValue = (float)Value / 255.0f;
			Bitmap TempBitmap = new Bitmap(Image.Width, Image.Height);
			Graphics NewGraphics = Graphics.FromImage(TempBitmap);
			float[][] FloatColorMatrix = { new float[]{1, 0, 0, 0, 0 }, new float[]{0, 1, 0, 0, 0},
		                                    new float[]{0, 0, 1, 0, 0}, new float[]{0, 0, 0, 1, 0},
		                                    new float[]{FinalValue, FinalValue, FinalValue, 0, 1}
		                                  };
			ColorMatrix NewColorMatrix = new ColorMatrix(FloatColorMatrix);
			ImageAttributes Attributes = new ImageAttributes();
			Attributes.SetColorMatrix(NewColorMatrix);
			NewGraphics.DrawImage(Image, new Rectangle(0, 0, Image.Width, Image.Height), 0, 0,
			                      Image.Width, Image.Height, GraphicsUnit.Pixel, Attributes);
			Attributes.Dispose();
			NewGraphics.Dispose();
			return TempBitmap;
		}
		
		/// <summary>
		/// Each channel becomes 0.3R + 0.59G + 0.11B; the weights sum to 1, so white stays white.
		/// </summary>
		public static Bitmap MakeGrayscale(Bitmap original)
		{
		  //create a blank bitmap the same size as original
		  Bitmap newBitmap = new Bitmap(original.Width, original.Height);
		
		  //get a graphics object from the new image
		  Graphics g = Graphics.FromImage(newBitmap);
		
		  //create the grayscale ColorMatrix
		  ColorMatrix colorMatrix = new ColorMatrix(
		     new float[][]
		     {
		        new float[] {.3f, .3f, .3f, 0, 0},
		        new float[] {.59f, .59f, .59f, 0, 0},
		        new float[] {.11f, .11f, .11f, 0, 0},
		        new float[] {0, 0, 0, 1, 0},
		        new float[] {0, 0, 0, 0, 1}
		     });
		
		  //create some image attributes
		  ImageAttributes attributes = new ImageAttributes();
		
		  //set the color matrix attribute
		  attributes.SetColorMatrix(colorMatrix);
		
		  //draw the original image on the new image
		  //using the grayscale color matrix
		  g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height), 
		     0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);
		
		  //dispose the Graphics object and the attributes
		  g.Dispose();
		  attributes.Dispose();
		  return newBitmap;
		}
		
		public static Bitmap RotateImage(Image image, float angle)
		{
		    if (image == null)
		        throw new ArgumentNullException("image");
		 
		    double w = image.Width;
		    double h = image.Height;
		 
		    double a = (angle * Math.PI) / 180.0d;
		    // Angles are shifted by full turns into 0..2*PI so the quadrant tests below can match
		    // them.
		    double a_ = a;
		    while (a_ < 0) { a_ += 2 * Math.PI; };
		    while (a_ >= 2 * Math.PI) { a_ -= 2 * Math.PI; };
		 
		    double a_w, b_w, a_h, b_h;
		    // In the first and third quadrants the width projects through cos and sin of the
		    // angle; in the other two the roles of width and height swap.
		    if ((a_ >= 0 && a_ < Math.PI / 2) || (a_ >= Math.PI && a_ < Math.PI * 3 / 2))
		    {
		        a_w = Math.Abs(Math.Cos(a_)) * w;
		        b_w = Math.Abs(Math.Sin(a_)) * w;
		        a_h = Math.Abs(Math.Cos(a_)) * h;
		        b_h = Math.Abs(Math.Sin(a_)) * h;
		    }
		    else
		    {
		        a_w = Math.Abs(Math.Sin(a_)) * h;
		        b_w = Math.Abs(Math.Cos(a_)) * h;
		        a_h = Math.Abs(Math.Sin(a_)) * w;
		        b_h = Math.Abs(Math.Cos(a_)) * w;
		    }
		    double horizontalSpace = a_w + b_h;
		    double verticalSpace = a_h + b_w;
		 
		    // Bounding box of the rotated picture, rounded up. For 100x50 at 30 degrees: ceil(86.6
		    // + 25) = 112 wide, ceil(43.3 + 50) = 94 high.
		    int w_ = (int)Math.Ceiling(horizontalSpace);
		    int h_ = (int)Math.Ceiling(verticalSpace);
		 
		    Bitmap result = new Bitmap(w_, h_);
		    using (Graphics g = Graphics.FromImage(result))
		    {
		    	Point[] points;
		        if (a_ >= 0 && a_ < Math.PI / 2) {
		        	points = new[]
		            {
		                new Point((int)b_h, 0), new Point(w_, (int)b_w), new Point(0, (int)a_h)
		            };
		        } else if (a_ >= Math.PI / 2 && a_ < Math.PI) {
		        	points = new[]
		            {
		                new Point(w_, (int)b_w), new Point((int)a_w, h_), new Point((int)b_h, 0)
		            };
		        } else if (a_ >= Math.PI && a_ < Math.PI * 3 / 2) {
		        	points = new[]
		            {
		                new Point((int)a_w, h_), new Point(0, (int)a_h), new Point(w_, (int)b_w)
		            };
		        } else {
		        	points = new[]
		            {
		                new Point(0, (int)a_h), new Point((int)b_h, 0), new Point((int)a_w, h_)
		            };
		        }
		        g.SmoothingMode = SmoothingMode.HighQuality;
		        g.PixelOffsetMode = PixelOffsetMode.HighQuality;
		        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
		        Brush brush = new SolidBrush(Color.Transparent);
		        g.FillRectangle(brush, new Rectangle(0, 0, result.Width, result.Height));
		        brush.Dispose();
		        // The three points are where the source's upper-left, upper-right and lower-left
		        // corners land; each branch above picks them for its quadrant of the angle.
		        g.DrawImage(image, points);
		    }
		    return result;
		}
		
		public static Rectangle GetSrcSizeForDst(Bitmap original, Rectangle dstRect)
		{
			Rectangle srcRect = new Rectangle(0, 0, original.Width, original.Height);
			float srcAspect = (float)dstRect.Width / (float)dstRect.Height;
			// A source wider than the target keeps its full height and loses width equally on both
			// sides. For 1920x1080 and a square target: width 1080, X 420.
			if ((float)original.Width / (float)original.Height > srcAspect)
			{
				srcRect.Width = (int)((float)original.Height * srcAspect);
				srcRect.X = (int)((original.Width - srcRect.Width) / 2.0f);
			}
			else
			{
				srcRect.Height = (int)((float)original.Width / srcAspect);
				srcRect.Y = (int)((original.Height - srcRect.Height) / 2.0f);
			}
			return srcRect;
		}
		
		public static Bitmap DrawPreview(Image img, int width, int height)
		{
			float ratio = (float)img.Width / (float)img.Height;
			int NewWidth = width;
			int NewHeigth = height;
			int xPos = 0;
			int yPos = 0;
			// A picture wider than the box fits the width and centres vertically; else it fits the
			// height. For 1600x900 into 160x120: height 90, yPos 15.
			if (ratio > (float)width / (float)height)
			{
				NewHeigth = (int)Math.Floor(NewWidth / ratio);
				yPos = (height - NewHeigth) / 2;
			}
			else
			{
				NewWidth = (int)Math.Floor(NewHeigth * ratio);
				xPos = (width - NewWidth) / 2;
			}
			Image temp = img.GetThumbnailImage(NewWidth, NewHeigth, null, IntPtr.Zero);
			Bitmap bmp = new Bitmap(width, height);
			Graphics g = Graphics.FromImage(bmp);
			Brush brush = new SolidBrush(Color.Transparent);
			g.FillRectangle(brush, new RectangleF(0, 0, width, height));
			brush.Dispose();
			g.DrawImage(temp, xPos, yPos, temp.Width, temp.Height);
			g.Dispose();
			// The caller's image is disposed here and must not be used after this call.
			img.Dispose();
			temp.Dispose();
			return bmp;
		}
		
		/// <summary>
		/// Returns null for a missing or unreadable file, so callers must check. The bitmap keeps
		/// the file open until it is disposed.
		/// </summary>
		public static Bitmap LoadBitmap(string path)
		{
			if (!File.Exists(path)) {
				return null;
			}
			Bitmap bitmap = null;
			try
			{
				bitmap = (Bitmap)Bitmap.FromFile(path);
			}
			catch
			{
				bitmap = null;
			}
			return bitmap;
		}
	}
}
