/*
 * Keeps a picture for each menu item and makes each item owner-drawn, with handlers that measure
 * and draw a 16-pixel image to the left of the text. Until EndInit runs, SetImage only records
 * pictures; EndInit then hooks every recorded item, and after that SetImage hooks the item at
 * once.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace livewall.Controls
{
    /// <summary>
    /// Draws a picture beside the text of menu items. Images given before EndInit are applied
    /// there; later ones at once.
    /// </summary>
    public class VistaMenu : Component, ISupportInitialize
    {
        private Dictionary<MenuItem, Properties> items = new Dictionary<MenuItem, Properties>();
        /// <summary>
        /// Starts true so that pictures set by designer code before EndInit are only stored.
        /// </summary>
        private bool initializing = true;
        const int ImageSize = 16;

        public void SetImage(MenuItem item, Bitmap image)
        {
            Properties p;
            if (!items.TryGetValue(item, out p))
                items[item] = p = new Properties();
            p.Image = image;
            if (!initializing)
                Hook(item);
        }

        void ISupportInitialize.BeginInit()
        {
            initializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            initializing = false;
            foreach (MenuItem item in items.Keys)
                Hook(item);
        }

        private void Hook(MenuItem item)
        {
            // Items that are already owner-drawn are skipped, so setting a new picture later does
            // not add the handlers twice.
            if (item.OwnerDraw)
                return;
            item.OwnerDraw = true;
            item.MeasureItem += MeasureItem;
            item.DrawItem += DrawItem;
        }

        private Font ItemFont(MenuItem item)
        {
            return item.DefaultItem ? new Font(SystemFonts.MenuFont, FontStyle.Bold) : SystemFonts.MenuFont;
        }

        private void MeasureItem(object sender, MeasureItemEventArgs e)
        {
            var item = (MenuItem)sender;
            Size text = TextRenderer.MeasureText(item.Text, ItemFont(item));
            // Leaves room for the image, its margins and the text: text of 60×15 gives a width of
            // 60+16+12=88 and a height of max(15,16)+4=20.
            e.ItemWidth = text.Width + ImageSize + 12;
            e.ItemHeight = System.Math.Max(text.Height, ImageSize) + 4;
        }

        private void DrawItem(object sender, DrawItemEventArgs e)
        {
            var item = (MenuItem)sender;
            bool selected = (e.State & DrawItemState.Selected) != 0;
            e.Graphics.FillRectangle(selected ? SystemBrushes.Highlight : SystemBrushes.Menu, e.Bounds);
            // Hook is only called for keys of items, so every item that reaches this handler finds
            // an entry.
            Image image = items[item].Image;
            if (image != null)
                e.Graphics.DrawImage(image, e.Bounds.X + 2, e.Bounds.Y + (e.Bounds.Height - ImageSize) / 2, ImageSize, ImageSize);
            TextRenderer.DrawText(e.Graphics, item.Text, ItemFont(item), new Point(e.Bounds.X + ImageSize + 8, e.Bounds.Y + 2),
                selected ? SystemColors.HighlightText : SystemColors.MenuText);
        }
    }
}
