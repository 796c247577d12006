/*
 * Tests the libraries that the collection form relies on, each on its own without the form. It
 * checks slot presets of teeth, the native calibration of raw sensor buffers, in-place rotation
 * and flipping of raw buffers measured against GDI+, database sessions and the sequence adapter
 * sharing one file, patient age and gender text, and the composite sequence picture. Raw buffers
 * are handed to native code either pinned or copied into unmanaged memory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using CLI;
using QuanoVio.ImageUtility;
using QuanoVio.Interface.DataType.Database;
using QuanoVio.SmartVPro.IPRS.Utility;
using QuanoVio.SmartvPro.DBRecordLib;
using QuanoVio.SmartvPro.DBRecordLib.Entity;
using Xunit;

namespace QuanoVio.SmartvPro.DentalImageCollection.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void SlotsPresetTheirTeethByOrdinal()
        {
            // GetPosList takes a zero-based slot ordinal: bitewing slots 1 to 4 are 0 to 3, and
            // apex slots are offset by 3, so apex slot 1 is 4 and gives teeth 12 to 14. A negative
            // ordinal gives an empty list.
            Assert.Equal(new[] { 16, 17, 18, 46, 47, 48 }, TeethPosition.GetPosList(1 - 1));
            Assert.Equal(new[] { 26, 27, 28, 36, 37, 38 }, TeethPosition.GetPosList(4 - 1));
            Assert.Equal(new[] { 12, 13, 14 }, TeethPosition.GetPosList(1 + 3));
            Assert.Equal(new[] { 44, 45, 46 }, TeethPosition.GetPosList(14 + 3));
            Assert.Empty(TeethPosition.GetPosList(-1 - 1));
        }

        [Fact]
        public void CalibrationCorrectsOffsetAndGainClampsAndFillsDefectivePixels()
        {
            const int width = 320, height = 240;
            ushort[] offset = Dialog.Offset, gain = Dialog.Gain;
            var raw = new ushort[width * height];
            for (int i = 0; i < raw.Length; i++)
            {
                // Each raw pixel sits halfway between its offset and gain values, so after
                // correction every good pixel is expected at half the mean gain.
                raw[i] = (ushort)(offset[i] + (gain[i] - offset[i]) / 2);
            }
            raw[10 * width + 10] = 60000;     // marked defective in the pixel map
            // Raw 0 lies below any offset, so the corrected value must clamp to 0 instead of
            // wrapping.
            raw[0] = 0;                       // below its offset
            raw[1] = ushort.MaxValue;         // beyond the range

            var processor = new DentalFilmProcessor();
            string folder = Dialog.Folder("Calibration File");
            processor.LvSetOffsetFileName(Path.Combine(folder, "Offset.raw"));
            processor.LvSetGainFileName(Path.Combine(folder, "Gain.raw"));
            processor.LvSetPixelMapFileName(Path.Combine(folder, "PixelMap.raw"));
            // Pinning keeps the array in place while native code corrects it in place through the
            // address.
            GCHandle pinned = GCHandle.Alloc(raw, GCHandleType.Pinned);
            try
            {
                processor.LvProcessDentalFilm(pinned.AddrOfPinnedObject(), width, height, 1);
            }
            finally
            {
                pinned.Free();
            }

            double flat = Dialog.MeanGain / 2;
            Assert.InRange(raw[5 * width + 5], flat - 1, flat + 1);
            // The defective pixel's 60000 must be replaced by a fill near its flat neighbours, not
            // corrected like the others.
            Assert.InRange(raw[10 * width + 10], flat - 1, flat + 1);
            Assert.Equal(0, raw[0]);
            Assert.Equal(ushort.MaxValue, raw[1]);
        }

        [Fact]
        public void TransformsFollowGdiOnTheRawBuffer()
        {
            const int width = 3, height = 2;
            foreach (RotateFlipType type in new[] { RotateFlipType.Rotate90FlipNone, RotateFlipType.Rotate270FlipNone, RotateFlipType.RotateNoneFlipX, RotateFlipType.Rotate180FlipX })
            {
                var bitmap = new Bitmap(width, height);
                var pixels = new short[width * height];
                for (int i = 0; i < pixels.Length; i++)
                {
                    // Pixel values 1 to 6 are unique and are also stored in the bitmap's red
                    // channel, so the GDI+ result tells where each value should end up.
                    pixels[i] = (short)(i + 1);
                    bitmap.SetPixel(i % width, i / width, Color.FromArgb(i + 1, 0, 0));
                }
                bitmap.RotateFlip(type);
                // Each short takes two bytes in the unmanaged buffer.
                IntPtr buffer = Marshal.AllocHGlobal(pixels.Length * 2);
                Marshal.Copy(pixels, 0, buffer, pixels.Length);
                ImageTransform.Flip(buffer, width, height, type);
                Marshal.Copy(buffer, pixels, 0, pixels.Length);
                Marshal.FreeHGlobal(buffer);

                // Reads the GDI+ result using bitmap.Width, which is swapped for 90 and 270 degree
                // turns, so the raw buffer is compared in its new layout.
                Assert.Equal(Enumerable.Range(0, pixels.Length).Select(i => (short)bitmap.GetPixel(i % bitmap.Width, i / bitmap.Width).R), pixels);
            }
        }

        [Fact]
        public void SessionsAndTheAdapterShareTheFileAndLinkOrDetachItems()
        {
            var first = new DBSession();
            var second = new DBSession();
            var a = new LvDbDataItem { StudyUID = Guid.NewGuid().ToString() };
            var b = new LvDbDataItem { StudyUID = Guid.NewGuid().ToString() };
            first.DataItems.Add(a);
            second.DataItems.Add(b);
            first.SaveChanges();
            second.SaveChanges();
            // Two sessions on the same file give consecutive ids, so each save sees rows added by
            // the other.
            Assert.True(a.Id > 0 && b.Id == a.Id + 1);
            Assert.Same(typeof(LvDbDataItem), first.DataItems.Query(i => i.StudyUID == b.StudyUID).Single().GetType());

            var adapter = new DentalFilmAdapter();
            a.SequenceIndex = 3;
            var sequence = new LvDentalSequence { SequenceType = SequenceTypeEnum.WholeMouthFilm, RefDataItems = new List<LvDbDataItem> { a } };
            // Storing the sequence assigns its id and links each referenced item with its
            // SequenceIndex; a read through the other session sees both.
            adapter.UpdateDentalSequence(sequence);
            Assert.True(sequence.Id > 0);
            var row = (LvDbDataItem)second.DataItems.Query(i => i.StudyUID == a.StudyUID).Single();
            Assert.Equal((sequence.Id, 3), (row.SequenceID, row.SequenceIndex));

            // Passing zeros detaches the item: its sequence id and index are both cleared.
            adapter.UpdateSequenceInfo(a.Id, 0, 0);
            row = (LvDbDataItem)second.DataItems.Query(i => i.StudyUID == a.StudyUID).Single();
            Assert.Equal((0L, 0), (row.SequenceID, row.SequenceIndex));
        }

        [Fact]
        public void PatientGenderAndAgeInWholeYears()
        {
            DateTime today = DateTime.Today;
            Assert.Equal("女", new LvDbPatient { Gender = LvPatientGender.Female }.GetGenderString());
            Assert.Equal(30, new LvDbPatient { BirthDay = today.AddYears(-30) }.CalcAge());
            // A birthday one day ahead of today 30 years ago has not yet come, so the age is 29.
            Assert.Equal(29, new LvDbPatient { BirthDay = today.AddYears(-30).AddDays(1) }.CalcAge());
        }

        [Fact]
        public void TheSequencePictureShowsItsFilmsInSlotOrder()
        {
            var items = new List<LvDbDataItem>();
            // Items are given with index 2 first, so the picture must order films by SequenceIndex
            // and not by list order: index 1 (blue) on the left, index 2 (red) on the right.
            foreach (var (index, color) in new[] { (2, Color.Red), (1, Color.Blue) })
            {
                string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                Directory.CreateDirectory(folder);
                using (var thumbnail = new Bitmap(32, 24))
                {
                    using (Graphics graphics = Graphics.FromImage(thumbnail))
                    {
                        graphics.Clear(color);
                    }
                    thumbnail.Save(Path.Combine(folder, "thumbnail.jpg"));
                }
                items.Add(new LvDbDataItem { LocalPath = folder, SequenceIndex = index });
            }

            Bitmap picture = ScreenShotUtility.CaptureSequenceImage(new LvDentalSequence { RefDataItems = items });
            // Samples the centres of the left and right halves of the picture.
            Assert.Equal(Color.Blue.ToArgb(), picture.GetPixel(picture.Width / 4, picture.Height / 2).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), picture.GetPixel(picture.Width * 3 / 4, picture.Height / 2).ToArgb());
        }
    }
}
