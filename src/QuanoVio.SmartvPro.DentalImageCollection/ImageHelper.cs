/*
 * Reads an image file fully into memory and returns it as an independent Bitmap, or null when the
 * path does not exist.
 */
#region

using System.Drawing;
using System.IO;

#endregion

namespace QuanoVio.SmartvPro.DentalImageCollection
{
    public static class ImageHelper
    {
        public static Bitmap ReadImageFile(string path)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            using (FileStream fs = File.OpenRead(path))
            {
                var bytes = new byte[fs.Length];
                fs.Read(bytes, 0, (int) fs.Length);
                //ms is must be enable all the way while image was used
                using (var image = Image.FromStream(new MemoryStream(bytes)))
                {
                    // The copy lets the decoded image be disposed here while the caller keeps a
                    // usable bitmap.
                    return new Bitmap(image);
                }
            }
        }
    }
}
