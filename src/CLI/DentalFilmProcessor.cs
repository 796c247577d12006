using System;
using System.IO;

namespace CLI
{
    /// <summary>
    /// The HDR sensor's correction, with its calibration files (raw little endian, the sensor's size):
    /// offset and gain (uint16 a pixel) and the pixel map (one byte a pixel, non-zero = defective).
    /// </summary>
    public class DentalFilmProcessor
    {
        private ushort[] offset;
        private ushort[] gain;
        private byte[] pixelMap;

        public int LvSetOffsetFileName(string fileName)
        {
            offset = ReadUInt16(fileName);
            return 0;
        }

        public int LvSetGainFileName(string fileName)
        {
            gain = ReadUInt16(fileName);
            return 0;
        }

        public int LvSetPixelMapFileName(string fileName)
        {
            pixelMap = File.ReadAllBytes(fileName);
            return 0;
        }

        /// <summary>
        /// Corrects each of the frames in place: (raw − offset) · mean(gain − offset) / (gain − offset), clamped to uint16,
        /// then each defective pixel becomes the mean of its good neighbours. -1 when the calibration does not cover the image.
        /// </summary>
        public unsafe int LvProcessDentalFilm(IntPtr image, int width, int height, int frames)
        {
            int count = width * height;
            if (offset == null || gain == null || pixelMap == null || offset.Length < count || gain.Length < count || pixelMap.Length < count)
            {
                return -1;
            }
            double meanGain = 0;
            for (int i = 0; i < count; i++)
            {
                meanGain += (gain[i] - offset[i]) / (double)count;
            }
            for (int frame = 0; frame < frames; frame++)
            {
                ushort* pixels = (ushort*)image + frame * count;
                for (int i = 0; i < count; i++)
                {
                    int range = gain[i] - offset[i];
                    double value = range > 0 ? (pixels[i] - offset[i]) * meanGain / range : 0;
                    pixels[i] = (ushort)Math.Max(0, Math.Min(ushort.MaxValue, Math.Round(value)));
                }
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        if (pixelMap[y * width + x] != 0)
                        {
                            pixels[y * width + x] = MeanOfGoodNeighbours(pixels, width, height, x, y);
                        }
                    }
                }
            }
            return 0;
        }

        private unsafe ushort MeanOfGoodNeighbours(ushort* pixels, int width, int height, int x, int y)
        {
            int sum = 0, good = 0;
            for (int ny = Math.Max(0, y - 1); ny <= Math.Min(height - 1, y + 1); ny++)
            {
                for (int nx = Math.Max(0, x - 1); nx <= Math.Min(width - 1, x + 1); nx++)
                {
                    if (pixelMap[ny * width + nx] == 0)
                    {
                        sum += pixels[ny * width + nx];
                        good++;
                    }
                }
            }
            return good == 0 ? pixels[y * width + x] : (ushort)(sum / good);
        }

        private static ushort[] ReadUInt16(string fileName)
        {
            byte[] bytes = File.ReadAllBytes(fileName);
            var values = new ushort[bytes.Length / 2];
            Buffer.BlockCopy(bytes, 0, values, 0, values.Length * 2);
            return values;
        }
    }
}
