/*
 * Draws a sequence's thumbnails into one black bitmap, one 160×120 cell per item in SequenceIndex
 * order. Each thumbnail.jpg is read from the item's LocalPath. The caller owns the returned bitmap
 * and must dispose it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using QuanoVio.Interface.DataType.Database;
using QuanoVio.SmartvPro.DentalImageCollection;

namespace QuanoVio.SmartVPro.IPRS.Utility
{
    public static class ScreenShotUtility
    {
        private static readonly Size cell = new Size(160, 120);

        /// <summary>One picture of the sequence: its items' thumbnails in slot order, up to seven a row.</summary>
        public static Bitmap CaptureSequenceImage(ILvDentalSequence sequence)
        {
            var items = sequence.RefDataItems.OrderBy(i => i.SequenceIndex).ToList();
            int columns = Math.Max(1, Math.Min(items.Count, 7));
            // For example, 9 items give 7 columns and (9+6)/7 = 2 rows, a 1120×240 bitmap; no
            // items give a single black cell.
            int rows = Math.Max(1, (items.Count + columns - 1) / columns);
            var bitmap = new Bitmap(columns * cell.Width, rows * cell.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.Black);
                for (int i = 0; i < items.Count; i++)
                {
                    using (Bitmap thumbnail = ImageHelper.ReadImageFile(Path.Combine(items[i].LocalPath, "thumbnail.jpg")))
                    {
                        // When ReadImageFile returns null, that item's cell stays black.
                        if (thumbnail != null)
                        {
                            var area = new Rectangle(i % columns * cell.Width, i / columns * cell.Height, cell.Width, cell.Height);
                            // Fits the thumbnail without distortion and centres it: a 400×600
                            // thumbnail scales by min(0.4, 0.2) = 0.2 to 80×120, offset 40 px
                            // horizontally.
                            float scale = Math.Min((float)cell.Width / thumbnail.Width, (float)cell.Height / thumbnail.Height);
                            var size = new Size((int)(thumbnail.Width * scale), (int)(thumbnail.Height * scale));
                            graphics.DrawImage(thumbnail, new Rectangle(area.X + (cell.Width - size.Width) / 2, area.Y + (cell.Height - size.Height) / 2, size.Width, size.Height));
                        }
                    }
                }
            }
            return bitmap;
        }
    }
}
