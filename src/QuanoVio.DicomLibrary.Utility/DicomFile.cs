/*
 * Holds a DICOM file in memory as a tag-sorted map of VR and raw bytes, reads one from disk in the
 * layout it writes, and writes it back. Text and uint16 values go in and out through
 * SetText/SetUShort and GetText/GetUShort. GetPixels turns Pixel Data into uint16 values sized by
 * Rows and Columns. Write splits group 0002 off into the meta header, recomputes its group length,
 * and writes it after the preamble and DICM, followed by the data set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace QuanoVio.DicomLibrary.Utility
{
    /// <summary>
    /// A DICOM Part 10 file in explicit VR little endian, as this library writes it: preamble, "DICM",
    /// the file meta group and the data set, each element kept as its VR and raw value.
    /// </summary>
    internal class DicomFile
    {
        public const uint TransferSyntaxUid = 0x00020010;
        public const uint PatientName = 0x00100010;
        public const uint PatientId = 0x00100020;
        public const uint Rows = 0x00280010;
        public const uint Columns = 0x00280011;
        public const uint ToothPosition = 0x00091001;
        public const uint PixelData = 0x7FE00010;

        /// <summary>
        /// These VRs have two reserved bytes and a four-byte length; every other VR has a two-byte
        /// length, which caps its value at 65535 bytes.
        /// </summary>
        private static readonly string[] longVRs = { "OB", "OW", "OF", "SQ", "UT", "UN" };

        /// <summary>
        /// Keys are group&lt;&lt;16 | element; for example, (0028,0010) is 0x00280010. Sorting the
        /// uint keys therefore gives ascending tag order, which is the order Write emits.
        /// </summary>
        public SortedDictionary<uint, (string VR, byte[] Value)> Elements { get; } = new SortedDictionary<uint, (string VR, byte[] Value)>();

        public void SetText(uint tag, string vr, string text)
        {
            byte[] value = Encoding.UTF8.GetBytes(text ?? string.Empty);
            // Values must have even length. UI values are padded with a null byte and others with
            // a space: "1.2.3" becomes "1.2.3\0" and "M" becomes "M ".
            if (value.Length % 2 == 1)
            {
                value = value.Concat(new[] { vr == "UI" ? (byte)0 : (byte)' ' }).ToArray();
            }
            Elements[tag] = (vr, value);
        }

        public string GetText(uint tag)
        {
            // Null for a missing tag; the trailing pad bytes that SetText adds are trimmed off.
            return Elements.TryGetValue(tag, out var element) ? Encoding.UTF8.GetString(element.Value).TrimEnd(' ', '\0') : null;
        }

        public void SetUShort(uint tag, int value)
        {
            Elements[tag] = ("US", BitConverter.GetBytes((ushort)value));
        }

        public int GetUShort(uint tag)
        {
            // Unlike GetText, this throws KeyNotFoundException when the tag is absent.
            return BitConverter.ToUInt16(Elements[tag].Value, 0);
        }

        public ushort[] GetPixels()
        {
            byte[] bytes = Elements[PixelData].Value;
            // Sized from Rows·Columns. If Pixel Data is shorter, the remaining pixels stay 0;
            // extra bytes are ignored.
            var pixels = new ushort[GetUShort(Rows) * GetUShort(Columns)];
            Buffer.BlockCopy(bytes, 0, pixels, 0, Math.Min(bytes.Length, pixels.Length * 2));
            return pixels;
        }

        public static DicomFile Read(string path)
        {
            var file = new DicomFile();
            using (var reader = new BinaryReader(File.OpenRead(path)))
            {
                // Skips the 128-byte preamble and the four DICM bytes without checking them.
                reader.BaseStream.Position = 132;
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    // Group, then element, each a little-endian uint16, because BinaryReader reads
                    // little endian.
                    uint tag = (uint)reader.ReadUInt16() << 16 | reader.ReadUInt16();
                    string vr = Encoding.ASCII.GetString(reader.ReadBytes(2));
                    int length;
                    if (longVRs.Contains(vr))
                    {
                        reader.ReadUInt16();
                        length = (int)reader.ReadUInt32();
                    }
                    else
                    {
                        length = reader.ReadUInt16();
                    }
                    // Meta group elements, including the group length, go into the same map; a
                    // repeated tag keeps its last value.
                    file.Elements[tag] = (vr, reader.ReadBytes(length));
                }
            }
            return file;
        }

        public void Write(string path)
        {
            var meta = new MemoryStream();
            var data = new MemoryStream();
            BinaryWriter metaWriter = new BinaryWriter(meta), dataWriter = new BinaryWriter(data);
            // The stored group length is skipped because it is recomputed below from the meta
            // bytes actually written.
            foreach (var element in Elements.Where(e => e.Key != 0x00020000))
            {
                // Group 0002 goes to the meta stream and all other groups to the data set; both
                // receive elements in ascending tag order.
                WriteElement(element.Key >> 16 == 2 ? metaWriter : dataWriter, element.Key, element.Value.VR, element.Value.Value);
            }
            using (var writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write(new byte[128]);
                writer.Write(Encoding.ASCII.GetBytes("DICM"));
                // (0002,0000) holds the byte length of the meta elements that follow it, so it is
                // written before them.
                WriteElement(writer, 0x00020000, "UL", BitConverter.GetBytes((uint)meta.Length));
                writer.Write(meta.ToArray());
                writer.Write(data.ToArray());
            }
        }

        private static void WriteElement(BinaryWriter writer, uint tag, string vr, byte[] value)
        {
            writer.Write((ushort)(tag >> 16));
            writer.Write((ushort)tag);
            writer.Write(Encoding.ASCII.GetBytes(vr));
            if (longVRs.Contains(vr))
            {
                writer.Write((ushort)0);
                writer.Write((uint)value.Length);
            }
            else
            {
                writer.Write((ushort)value.Length);
            }
            writer.Write(value);
        }
    }
}
