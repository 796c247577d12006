/*
 * Tests drive the dental film collection form through a Dialog helper, which opens the form for
 * one patient and exposes its private fields and methods. A test picks a photo mode, captures
 * simulated films with a brightness function over pixel coordinates, and then presses, drops and
 * clicks on the form's controls. Assertions then read the in-memory films, the files written for
 * each film, and the database rows. Some tests check only after the dialog is disposed, because
 * closing is when the sequence is stored and the files are saved again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using QuanoVio.DicomLibrary.Utility;
using QuanoVio.Interface.DataType.Database;
using QuanoVio.SmartvPro.DBRecordLib;
using QuanoVio.SmartvPro.DBRecordLib.Entity;
using QuanoVio.SmartvPro.DentalImageCollection.ImageCollectionControls;
using QuanoVio.SmartvPro.DentitionHelper;
using Xunit;

namespace QuanoVio.SmartvPro.DentalImageCollection.Tests
{
    /// <summary>
    /// Each test builds its own Dialog inside a using block, so the form is closed and its state is
    /// stored before any assertion that follows the block.
    /// </summary>
    public class FrmDentalFilmColletionTests
    {
        /// <summary>
        /// Preset teeth of the first two bitewing slots, as the chart reports them when that slot
        /// is selected.
        /// </summary>
        private static readonly int[] BitewingSlot1 = { 16, 17, 18, 46, 47, 48 };
        private static readonly int[] BitewingSlot2 = { 14, 15, 16, 44, 45, 46 };

        /// <summary>
        /// Identifies which icon is shown by sampling pixel (8, 8) and comparing it with the same
        /// pixel of a resource bitmap.
        /// </summary>
        private static int IconColor(PictureEdit icon) => ((Bitmap)icon.Image).GetPixel(8, 8).ToArgb();

        /// <summary>A click: the press selects, the release ends it, so that no later mouse move starts a drag.</summary>
        private static void Press(Control control)
        {
            // Both events use the same point (20, 20) and the left button, so the control sees one
            // complete click.
            Dialog.Call(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0));
            Dialog.Call(control, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0));
        }

        /// <summary>
        /// The drag data is null, so the drop can only act on whatever the last press selected;
        /// this is how a drag from one control to another is simulated.
        /// </summary>
        private static void Drop(Control control) =>
            Dialog.Call(control, "OnDragDrop", new DragEventArgs(null, 0, 20, 20, DragDropEffects.Move, DragDropEffects.Move));

        /// <summary>
        /// Finds the one tooth control whose GetIndex equals the FDI number and raises its click,
        /// which toggles that tooth for the selected film.
        /// </summary>
        private static void Click(PermanentDentitionControl chart, int tooth) =>
            Dialog.Call(chart.Controls.OfType<DentitionBaseControl>().Single(t => t.GetIndex() == tooth), "OnClick", EventArgs.Empty);

        /// <summary>
        /// A fresh DBSession reads what has been saved, not the form's in-memory objects, so this
        /// shows what has actually been persisted.
        /// </summary>
        private static LvDbDataItem Row(long dataItemId) =>
            (LvDbDataItem)new DBSession().DataItems.Query(i => ((LvDbDataItem)i).Id == dataItemId).Single();

        private static OcclusalFlapControl Bitewing(Dialog dialog)
        {
            // Mode index 1 puts the occlusal flap panel in the photo panel, as the mode test below
            // checks.
            dialog.Field<ComboBoxEdit>("cbePhotoMode").SelectedIndex = 1;
            return dialog.Field<OcclusalFlapControl>("occlusalFlapControl");
        }

        private static ushort[] Pixels(DentitionImage film)
        {
            var pixels = new short[film.SrcWidth * film.SrcHeight];
            // Marshal.Copy has no ushort overload, so the buffer is read as shorts; the unchecked
            // cast below turns negative shorts back into their 16-bit values above 32767.
            System.Runtime.InteropServices.Marshal.Copy(film.SrcImage, pixels, 0, pixels.Length);
            return pixels.Select(p => (ushort)p).ToArray();
        }

        [Fact]
        public void OpensForThePatientWithTheSensorListedSelectedAndArmed()
        {
            using (var dialog = new Dialog())
            {
                DateTime today = DateTime.Today;
                // Subtracts one year while this year's birthday, with the month and day given
                // here, is still ahead, so the label's age matches whole years.
                int age = today.Year - 1986 - (today < new DateTime(today.Year, 5, 20) ? 1 : 0);
                Assert.Equal("姓名：张三（男）| " + age + "岁", dialog.Field<LabelControl>("labelPatientInfo").Text);
                Assert.Equal("李医生", dialog.Field<LabelControl>("labelDoctor").Text);
                Assert.Equal("王技师", dialog.Field<LabelControl>("labelTechnician").Text);
                Assert.Equal("C001", dialog.Field<LabelControl>("labelCheckNum").Text);
                Assert.Equal("LvHDRSensor", dialog.Field<ComboBoxEdit>("cbeDriverList").Text);
                Assert.Equal(Properties.Resources.Connect.GetPixel(8, 8).ToArgb(), IconColor(dialog.Field<PictureEdit>("peConnectionState")));
                // In the default single-photo mode the captured film has TypeIndex 0; a successful
                // capture also shows that the listed sensor is armed.
                Assert.Equal(0, dialog.Capture((x, y) => 0.5).TypeIndex);
            }
        }

        [Fact]
        public void WithoutSensorSaysNoDeviceAndAPluggedSensorIsListedOnDeviceChange()
        {
            using (var dialog = new Dialog(sensorConnected: false))
            {
                var drivers = dialog.Field<ComboBoxEdit>("cbeDriverList");
                var icon = dialog.Field<PictureEdit>("peConnectionState");
                Assert.Equal("无设备连接", drivers.Text);
                Assert.Equal(Properties.Resources.DisConnect.GetPixel(8, 8).ToArgb(), IconColor(icon));

                // Creating the exposure folder makes the simulated sensor available; the label and
                // icon still show no device until the form is told of a change.
                Directory.CreateDirectory(Dialog.Folder("Exposure"));
                Thread.Sleep(600);
                // 0x0219 is WM_DEVICECHANGE; sending it through WndProc makes the form list its
                // drivers again and pick up the sensor.
                Dialog.Call(dialog.Form, "WndProc", Message.Create(dialog.Form.Handle, 0x0219, (IntPtr)7, IntPtr.Zero));
                Assert.Equal("LvHDRSensor", drivers.Text);
                Assert.Equal(Properties.Resources.Connect.GetPixel(8, 8).ToArgb(), IconColor(icon));
                dialog.Capture((x, y) => 0.5);
            }
        }

        [Fact]
        public void ChoosingAModeShowsItsPanelWithTheSelectedSlotsTeeth()
        {
            using (var dialog = new Dialog())
            {
                var panel = dialog.Field<PanelControl>("panelPhotoControls");
                var chart = dialog.Field<PermanentDentitionControl>("permanentDentitionControl1");
                // Before any mode change, the single photo control is the only child of the panel.
                Assert.Same(dialog.Field<SinglePhotoControl>("singlePhotoControl"), panel.Controls.Cast<Control>().Single());

                Assert.Same(Bitewing(dialog), panel.Controls.Cast<Control>().Single());
                Assert.Equal(BitewingSlot1, chart.GetCheckPoses());

                dialog.Field<ComboBoxEdit>("cbePhotoMode").SelectedIndex = 2;
                Assert.Same(dialog.Field<WholeMouthApexControl>("wholeMouthApexControl"), panel.Controls.Cast<Control>().Single());
                // Mode index 2 selects the whole-mouth apex panel, and its first slot preselects
                // teeth 12 to 14.
                Assert.Equal(new[] { 12, 13, 14 }, chart.GetCheckPoses());
            }
        }

        [Fact]
        public void AFilmIsCorrectedTurnedForItsSlotAndStoredAsDicomThumbnailAndDataItem()
        {
            using (var dialog = new Dialog())
            {
                var slots = Bitewing(dialog);
                // Each quadrant, split at x 160 and y 60, gets a different fraction (0.2, 0.4, 0.6
                // or 0.8), so a wrong turn or mirror shows up as mismatched values.
                Func<int, int, double> fraction = (x, y) => 0.2 + (x >= 160 ? 0.2 : 0) + (y >= 60 ? 0.4 : 0);
                DentitionImage film = dialog.Capture(fraction);

                DicomFile dcm = DicomFile.Read(film.DcmPath);
                Assert.Equal("张三", dcm.GetText(DicomFile.PatientName));
                Assert.Equal("P20260001", dcm.GetText(DicomFile.PatientId));
                Assert.Equal(("李医生", "王技师", "SVP-WS-01"), (dcm.GetText(0x00080090), dcm.GetText(0x00081070), dcm.GetText(0x00181000)));
                Assert.Equal("16,17,18,46,47,48", dcm.GetText(DicomFile.ToothPosition));
                // Columns equals the capture height and Rows the width, because slot 1 turns the
                // film a quarter.
                Assert.Equal(Dialog.Height, dcm.GetUShort(DicomFile.Columns));
                Assert.Equal(Dialog.Width, dcm.GetUShort(DicomFile.Rows));
                ushort[] pixels = dcm.GetPixels();
                // slot 1 turns the film right and mirrors it: its columns become rows
                Assert.DoesNotContain(Enumerable.Range(0, Dialog.Width * Dialog.Height), i =>
                    Math.Abs(pixels[i % Dialog.Width * Dialog.Height + i / Dialog.Width] - Math.Round(fraction(i % Dialog.Width, i / Dialog.Width) * Dialog.MeanGain)) > 1);

                Assert.Equal(new Size(Dialog.Height, Dialog.Width), ImageHelper.ReadImageFile(film.Path).Size);
                // The data item's LocalPath is the folder that holds the DICOM file.
                Assert.Equal(Path.GetDirectoryName(film.DcmPath), Row(film.DataItemId).LocalPath);
                Assert.Equal(1, film.Index);
                Assert.Equal(BitewingSlot1, film.Pos);

                // Once the countdown ends, selection moves to the next slot, so the next film gets
                // index 2.
                dialog.WaitCountdown();
                Assert.Equal(2, slots.SelectedIndex);
                Assert.Equal(2, dialog.Capture(fraction).Index);
            }
        }

        [Fact]
        public void ClickingTeethSetsTheSelectedFilmsPositions()
        {
            using (var dialog = new Dialog())
            {
                var slots = Bitewing(dialog);
                var chart = dialog.Field<PermanentDentitionControl>("permanentDentitionControl1");
                DentitionImage film = dialog.Capture((x, y) => 0.5);

                // Tooth 21 is appended to the film's teeth; tooth 16 was preset, so the second
                // click removes it.
                Click(chart, 21);
                Click(chart, 16);
                // film.Pos keeps the order of the clicks, while the chart below reports the teeth
                // sorted.
                Assert.Equal(new[] { 17, 18, 46, 47, 48, 21 }, film.Pos);

                // Selecting slot 2 shows its preset teeth, and going back to slot 1 shows the
                // edited set, so the edit belongs to the film and is not lost.
                Press(Dialog.Private<PictureEdit>(slots, "pe2"));
                Assert.Equal(BitewingSlot2, chart.GetCheckPoses());
                Press(Dialog.Private<PictureEdit>(slots, "pe1"));
                Assert.Equal(new[] { 17, 18, 21, 46, 47, 48 }, chart.GetCheckPoses());
            }
        }

        [Fact]
        public void TurningLeftTurnsTheThumbnailPreviewAndRawBufferAndTheClosedFileKeepsIt()
        {
            DentitionImage film;
            ushort[] turned;
            using (var dialog = new Dialog())
            {
                // The left half is 0.25 and the right half 0.75, so a turn that moves no pixels
                // would fail the mapping check.
                film = dialog.Capture((x, y) => x < 160 ? 0.25 : 0.75);
                ushort[] before = Pixels(film);
                dialog.Field<SimpleButton>("btnTurnLeft").PerformClick();

                // IsSwap marks that width and height are now exchanged; the thumbnail file and the
                // preview both report the swapped size.
                Assert.True(film.IsSwap);
                Assert.Equal(new Size(Dialog.Height, Dialog.Width), ImageHelper.ReadImageFile(film.Path).Size);
                Assert.Equal(new Size(Dialog.Height, Dialog.Width), dialog.Field<PictureEdit>("peImageEdit").Image.Size);
                turned = Pixels(film);
                // a quarter turn counter-clockwise: pixel (x, y) goes to (y, width - 1 - x)
                Assert.DoesNotContain(Enumerable.Range(0, before.Length), i =>
                    turned[(Dialog.Width - 1 - i % Dialog.Width) * Dialog.Height + i / Dialog.Width] != before[i]);
            }
            // After the dialog closes, the DICOM file holds the turned dimensions and exactly the
            // turned buffer.
            DicomFile dcm = DicomFile.Read(film.DcmPath);
            Assert.Equal(Dialog.Height, dcm.GetUShort(DicomFile.Columns));
            Assert.Equal(turned, dcm.GetPixels());
        }

        [Fact]
        public void FilmsSwapMoveToTheListAndBackWithTheirSlotsTeeth()
        {
            DentitionImage a, b, c;
            using (var dialog = new Dialog())
            {
                var slots = Bitewing(dialog);
                PictureEdit pe1 = Dialog.Private<PictureEdit>(slots, "pe1"), pe2 = Dialog.Private<PictureEdit>(slots, "pe2");
                var list = Dialog.Private<GridControl>(slots, "gridImage");
                // Film a goes to slot 1; after the countdown selection moves on, so b goes to slot
                // 2.
                a = dialog.Capture((x, y) => 0.3);
                dialog.WaitCountdown();
                b = dialog.Capture((x, y) => 0.6);

                // Dragging slot 1 onto slot 2 asks once for confirmation and swaps the films; each
                // film then takes the teeth of its new slot.
                Press(pe1);
                Drop(pe2);
                Assert.Equal("是否交换图像位置？", dialog.Messages.Single());
                Assert.Equal((1, 2), (b.Index, a.Index));
                Assert.Equal(BitewingSlot1, b.Pos);
                Assert.Equal(BitewingSlot2, a.Pos);

                // Capturing into the occupied slot 2 pushes a into the list, shows the list, and
                // unlinks a's row from any sequence (0, 0).
                Press(pe2);
                c = dialog.Capture((x, y) => 0.9);
                Assert.True(a.IsInGrid && list.Visible);
                Assert.Equal((0L, 0), (Row(a.DataItemId).SequenceID, Row(a.DataItemId).SequenceIndex));

                // Dragging b from slot 1 to the list leaves slot 1 empty and gives b list index 0,
                // which is also written to its row.
                Press(pe1);
                Drop(list);
                Assert.Equal((true, 0), (b.IsInGrid, b.Index));
                Assert.Null(pe1.Image);
                Assert.Equal(0, Row(b.DataItemId).SequenceIndex);

                // With no new press, this drop acts on b again and brings it back to slot 1 with
                // slot 1's preset teeth; unlike the swap, it asks no question.
                Drop(pe1);
                Assert.Equal((false, 1), (b.IsInGrid, b.Index));
                Assert.Equal(BitewingSlot1, b.Pos);
                Assert.Single(dialog.Messages);

                // Moving a from the list to slot 2 sends the film already there, c, to the list
                // with index 0.
                Press(list);
                Drop(pe2);
                Assert.Equal((false, 2, true, 0), (a.IsInGrid, a.Index, c.IsInGrid, c.Index));
                // Slot 3 is empty; dragging it to the list must leave every film where it is, as
                // the checks after closing show.
                Press(Dialog.Private<PictureEdit>(slots, "pe3"));
                Drop(list);
            }
            // These row values are read after the dialog is disposed, so they reflect the sequence
            // stored when it closed.
            Assert.Equal(1, Row(b.DataItemId).SequenceIndex);
            Assert.Equal(2, Row(a.DataItemId).SequenceIndex);
            Assert.Equal((0L, 0), (Row(c.DataItemId).SequenceID, Row(c.DataItemId).SequenceIndex));
        }

        [Fact]
        public void FullMouthFilmsSwapAndMoveToTheListLeavingOneFilmASlot()
        {
            using (var dialog = new Dialog())
            {
                // Mode index 2 uses the whole-mouth apex panel, whose slots and list follow the
                // same swap and move rules as the bitewing panel.
                dialog.Field<ComboBoxEdit>("cbePhotoMode").SelectedIndex = 2;
                var slots = dialog.Field<WholeMouthApexControl>("wholeMouthApexControl");
                var list = Dialog.Private<GridControl>(slots, "gridImage");
                DentitionImage a = dialog.Capture((x, y) => 0.3);
                dialog.WaitCountdown();
                DentitionImage b = dialog.Capture((x, y) => 0.6);

                Press(Dialog.Private<PictureEdit>(slots, "pe1"));
                Drop(Dialog.Private<PictureEdit>(slots, "pe2"));
                Press(Dialog.Private<PictureEdit>(slots, "pe2"));
                DentitionImage c = dialog.Capture((x, y) => 0.9);
                // After the swap, a is in slot 2; capturing into slot 2 pushed a into the list
                // with index 0, while b is in slot 1 and c in slot 2.
                Assert.Equal((0, 1, 2), (a.Index, b.Index, c.Index));
                Assert.True(a.IsInGrid);

                // Moving a from the list into slot 1 sends b to the list at index 0.
                Press(list);
                Drop(Dialog.Private<PictureEdit>(slots, "pe1"));
                Assert.Equal((false, 1, true, 0), (a.IsInGrid, a.Index, b.IsInGrid, b.Index));
                Press(Dialog.Private<PictureEdit>(slots, "pe2"));
                Drop(list);
                Assert.Equal(0, Row(c.DataItemId).SequenceIndex);
                // The empty slot 3 is dropped on the list as well; the test expects this to finish
                // without error.
                Press(Dialog.Private<PictureEdit>(slots, "pe3"));
                Drop(list);
            }
        }

        [Fact]
        public void SaveHandsEachFilmToTheHostAndAnswersYes()
        {
            // Console output is captured because saving reports each film to the host as one line
            // of data item id, index and teeth, separated by tabs.
            var output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                using (var dialog = new Dialog())
                {
                    Bitewing(dialog);
                    DentitionImage film = dialog.Capture((x, y) => 0.5);
                    dialog.Field<SimpleButton>("btnSave").PerformClick();
                    Assert.Equal(film.DataItemId + "\t1\t16,17,18,46,47,48" + Environment.NewLine, output.ToString());
                    Assert.Equal(DialogResult.Yes, dialog.Form.DialogResult);
                }
            }
            finally
            {
                // The original console writer is restored even when an assertion fails, so later
                // tests still write to the real console.
                Console.SetOut(console);
            }
        }

        [Fact]
        public void ClosingStoresTheSequenceResavesTheFilesAndStopsTheSensor()
        {
            DentitionImage film;
            using (var dialog = new Dialog())
            {
                Bitewing(dialog);
                film = dialog.Capture((x, y) => 0.5);
                // Adding tooth 21 after capture checks that closing saves the DICOM file again
                // with the edited teeth.
                Click(dialog.Field<PermanentDentitionControl>("permanentDentitionControl1"), 21);
            }
            LvDbDataItem item = Row(film.DataItemId);
            // Closing created the sequence row with the bitewing (OcclusalFilm) type, linked the
            // film at index 1, and wrote a sequence thumbnail.
            LvDentalSequence sequence = DatabaseRows().DentalSequences.Single(s => s.Id == item.SequenceID);
            Assert.Equal(SequenceTypeEnum.OcclusalFilm, sequence.SequenceType);
            Assert.Equal(1, item.SequenceIndex);
            Assert.True(File.Exists(sequence.ThumbnailPath));
            Assert.Equal("16,17,18,46,47,48,21", DicomFile.Read(film.DcmPath).GetText(DicomFile.ToothPosition));

            // The sensor was stopped when the dialog closed, so this raw file is not read; after
            // the pause exactly one raw file must still be in the folder.
            Dialog.Expose((x, y) => 0.5);
            Thread.Sleep(500);
            Assert.Single(Directory.GetFiles(Dialog.Folder("Exposure"), "*.raw"));
        }

        /// <summary>
        /// Reads the database file directly, for the sequence rows that a session query here does
        /// not reach.
        /// </summary>
        private static QuanoVio.SmartvPro.DBRecordLib.Core.DatabaseFile DatabaseRows() => QuanoVio.SmartvPro.DBRecordLib.Core.DatabaseFile.Read();

        [Fact]
        public void ChangingTheDriverArmsTheSelectedSensor()
        {
            using (var dialog = new Dialog())
            {
                var drivers = dialog.Field<ComboBoxEdit>("cbeDriverList");
                // Calls the handler directly so the currently listed driver is armed again;
                // capturing afterwards shows it still works.
                Dialog.Call(dialog.Form, "cbeDriverList_SelectedIndexChanged", drivers, EventArgs.Empty);
                Assert.Equal("LvHDRSensor", dialog.Field<string>("currentSensorName"));
                dialog.Capture((x, y) => 0.5);
            }
        }

        [Fact]
        public void AFilmWhileAListFilmIsSelectedIsRefused()
        {
            using (var dialog = new Dialog())
            {
                var slots = Bitewing(dialog);
                dialog.Capture((x, y) => 0.5);
                dialog.WaitCountdown();
                // Capturing into the occupied slot 1 pushes the first film to the list, so the
                // list now holds a film.
                Press(Dialog.Private<PictureEdit>(slots, "pe1"));
                dialog.Capture((x, y) => 0.5);
                // Selecting the list film leaves no slot selected, so the next exposure has
                // nowhere to go.
                Press(Dialog.Private<GridControl>(slots, "gridImage"));

                Dialog.Expose((x, y) => 0.5);
                // Pump keeps processing until a message appears; the refused exposure must not add
                // a third film.
                Assert.True(Dialog.Pump(() => dialog.Messages.Any()));
                Assert.Equal("请先选择图像框再导入", dialog.Messages.Single());
                Assert.Equal(2, Dialog.Films.Count);

                // Once a slot is selected again, capture works as normal.
                Press(Dialog.Private<PictureEdit>(slots, "pe2"));
                dialog.Capture((x, y) => 0.5);
            }
        }

        [Fact]
        public void AnHdrFilmWithoutCalibrationFilesIsRefused()
        {
            // The calibration folder is moved aside and restored in finally, because other tests
            // need its files.
            string calibration = Dialog.Folder("Calibration File"), away = Dialog.Folder("Calibration away");
            try
            {
                Directory.Move(calibration, away);
                using (var dialog = new Dialog())
                {
                    Dialog.Expose((x, y) => 0.5);
                    Assert.True(Dialog.Pump(() => dialog.Messages.Any()));
                    Assert.Equal("未找到校准文件！", dialog.Messages.Single());
                }
                Directory.CreateDirectory(calibration);
                // Only the offset and pixel map are restored, without the gain file, so the check
                // reports an incomplete set instead of a missing folder, and no film gets a file
                // path.
                File.Copy(Path.Combine(away, "Offset.raw"), Path.Combine(calibration, "Offset.raw"));
                File.Copy(Path.Combine(away, "PixelMap.raw"), Path.Combine(calibration, "PixelMap.raw"));
                using (var dialog = new Dialog())
                {
                    Dialog.Expose((x, y) => 0.5);
                    Assert.True(Dialog.Pump(() => dialog.Messages.Any()));
                    Assert.Equal("缺少校准文件！", dialog.Messages.Single());
                    Assert.DoesNotContain(Dialog.Films, f => !string.IsNullOrEmpty(f.Path));
                }
            }
            finally
            {
                if (Directory.Exists(calibration))
                {
                    // Removes the partial folder before moving the full set back; Directory.Move
                    // fails if the target exists.
                    Directory.Delete(calibration, true);
                }
                Directory.Move(away, calibration);
            }
        }

        [Fact]
        public void TheCountdownWaitsWhileAnUnusedPreReadFilmIsThere()
        {
            using (var dialog = new Dialog())
            {
                dialog.Capture((x, y) => 0.5);
                dialog.WaitCountdown();
                // Starting the countdown again while the last capture is still unused must show
                // exactly one message.
                dialog.Form.StartTiming();
                Assert.Equal("已有未使用的预读图像", dialog.Messages.Single());
            }
        }
    }
}
