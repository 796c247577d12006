/*
 * Renders a DICOM file's pixels as a grayscale JPEG named thumbnail.jpg in the same folder, using
 * DicomFile.Read and GetPixels. Contrast is stretched between the image's own minimum and maximum,
 * so the thumbnail spans 0 to 255.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace QuanoVio.DicomLibrary.Utility
{
    public static class GenDcmThumbnail
    {
        /// <summary>Writes thumbnail.jpg beside the .dcm: its pixels in 8 bits, scaled to their range; false when there is no file.</summary>
        public static bool Process(string dcmFile)
        {
            if (!File.Exists(dcmFile))
            {
                return false;
            }
            DicomFile file = DicomFile.Read(dcmFile);
            int width = file.GetUShort(DicomFile.Columns), height = file.GetUShort(DicomFile.Rows);
            ushort[] pixels = file.GetPixels();
            // Range is at least 1, so a flat image does not divide by zero and comes out black.
            // For example, min 1000 and max 3000 give range 2000, and pixel 2000 maps to
            // 1000·255/2000 = 127.
            int min = pixels.Min(p => p), range = Math.Max(1, pixels.Max(p => p) - min);
            var rgb = new byte[width * height * 3];
            for (int i = 0; i < pixels.Length; i++)
            {
                rgb[i * 3] = rgb[i * 3 + 1] = rgb[i * 3 + 2] = (byte)((pixels[i] - min) * 255 / range);
            }
            using (var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                BitmapData bits = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, bitmap.PixelFormat);
                for (int y = 0; y < height; y++)
                {
                    // Copied one row at a time because each bitmap row starts at a multiple of
                    // Stride, which can exceed width·3. Equal R, G and B values make the 24bpp
                    // channel order irrelevant.
                    Marshal.Copy(rgb, y * width * 3, bits.Scan0 + y * bits.Stride, width * 3);
                }
                bitmap.UnlockBits(bits);
                bitmap.Save(Path.Combine(Path.GetDirectoryName(dcmFile), "thumbnail.jpg"), ImageFormat.Jpeg);
            }
            return true;
        }
    }
}
