using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace QuanoVio.ImageUtility
{
    public static class ImageTransform
    {
        /// <summary>
        /// Turns or mirrors the width×height uint16 image in place as GDI+ does a bitmap: quarter turns
        /// clockwise, then a left-right mirror for the *FlipX types. After a quarter turn the buffer holds a height×width image.
        /// </summary>
        public static bool Flip(IntPtr buffer, int width, int height, RotateFlipType type)
        {
            int count = width * height;
            var source = new short[count];
            var target = new short[count];
            Marshal.Copy(buffer, source, 0, count);
            int quarterTurns = (int)type & 3;
            bool flipX = (int)type >= 4;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int tx = x, ty = y, w = width, h = height;
                    for (int turn = 0; turn < quarterTurns; turn++)
                    {
                        (tx, ty, w, h) = (h - 1 - ty, tx, h, w);
                    }
                    if (flipX)
                    {
                        tx = w - 1 - tx;
                    }
                    target[ty * w + tx] = source[y * width + x];
                }
            }
            Marshal.Copy(target, 0, buffer, count);
            return true;
        }
    }
}
