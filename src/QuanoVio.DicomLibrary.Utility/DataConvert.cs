/*
 * Saves a corrected intraoral film as a new DICOM file, or rewrites the image of an existing one.
 * SaveDentalFilmDicomFile builds a DicomFile from the header's patient, the info's identifiers and
 * fixed image attributes. Both public methods then pass through Fill for tooth positions, size and
 * pixels before DicomFile.Write serializes the file. Pixel words become bytes by a raw memory
 * copy, so the bytes are in the machine's byte order.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using QuanoVio.Interface.LvImageFormat;

namespace QuanoVio.DicomLibrary.Utility
{
    public static class DataConvert
    {
        /// <summary>
        /// Written both as the meta group's media storage class and as the data set's SOP Class
        /// UID, and the two must agree.
        /// </summary>
        private const string IntraOralXRayImageStorage = "1.2.840.10008.5.1.4.1.1.1.3";

        /// <summary>Writes the film as &lt;ImageUID&gt;.dcm in info.SlicePath; true when written.</summary>
        public static bool SaveDentalFilmDicomFile(LvImageHeader header, ushort[] datas, LvImageInfo info)
        {
            var patient = header.PatientInfo;
            var file = new DicomFile();
            // File Meta Information Version is binary OB data, so it is stored directly as two
            // bytes rather than through SetText.
            file.Elements[0x00020001] = ("OB", new byte[] { 0, 1 });
            file.SetText(0x00020002, "UI", IntraOralXRayImageStorage);
            file.SetText(0x00020003, "UI", info.ImageUID);
            // Must match how DicomFile.Write encodes elements: explicit VR, little endian.
            file.SetText(DicomFile.TransferSyntaxUid, "UI", "1.2.840.10008.1.2.1");
            // Declares UTF-8 as the character set, matching the UTF8 encoding in SetText, so
            // non-ASCII names keep their meaning.
            file.SetText(0x00080005, "CS", "ISO_IR 192");
            file.SetText(0x00080016, "UI", IntraOralXRayImageStorage);
            file.SetText(0x00080018, "UI", info.ImageUID);
            file.SetText(0x00080050, "SH", info.AccessionNO);
            file.SetText(0x00080060, "CS", "IO");
            file.SetText(0x00080090, "PN", patient.Doctor);
            file.SetText(0x00081070, "PN", patient.Operator);
            // Private creator for group 0009, which reserves block 10; DicomFile.ToothPosition
            // (0009,1001) is stored under it.
            file.SetText(0x00090010, "LO", "QuanoVio");
            file.SetText(DicomFile.PatientName, "PN", patient.PatientName);
            file.SetText(DicomFile.PatientId, "LO", patient.PatientUID);
            file.SetText(0x00100030, "DA", patient.PatientBirth.ToString("yyyyMMdd"));
            file.SetText(0x00100040, "CS", patient.PatientIsMale ? "M" : "F");
            file.SetText(0x00181000, "LO", info.DeviceNum);
            file.SetText(0x0020000D, "UI", info.StudyUID);
            file.SetText(0x0020000E, "UI", info.SeriesUID);
            file.SetUShort(0x00280002, 1);
            file.SetText(0x00280004, "CS", "MONOCHROME2");
            // Pixel Spacing lists row spacing first, so dy comes before dx. The invariant culture
            // keeps a dot as the decimal point: dy 0.2 and dx 0.1 give 0.2\0.1.
            file.SetText(0x00280030, "DS", string.Format(CultureInfo.InvariantCulture, "{0}\\{1}", header.dy, header.dx));
            file.SetUShort(0x00280100, 16);
            file.SetUShort(0x00280101, 16);
            // With 16 bits allocated and stored, the high bit is 15. Pixel Representation 0 on the
            // next line marks the pixels as unsigned, matching the ushort data.
            file.SetUShort(0x00280102, 15);
            file.SetUShort(0x00280103, 0);
            // Two bytes per pixel; Rows and Columns come from nx and ny, so datas should hold
            // nx·ny values.
            var bytes = new byte[datas.Length * 2];
            Buffer.BlockCopy(datas, 0, bytes, 0, bytes.Length);
            Fill(file, bytes, info.ToothPosition, header.nx, header.ny);
            try
            {
                // Creates the folder when it is missing and leaves an existing one as it is. IO
                // and access errors from here or from Write give false; any other exception
                // propagates.
                Directory.CreateDirectory(info.SlicePath);
                file.Write(Path.Combine(info.SlicePath, info.ImageUID + ".dcm"));
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>Rewrites the pixels, size and tooth positions of an existing file; false when there is none.</summary>
        public static bool ReSaveDentalFilmDicomFile(string dcmPath, IntPtr pixels, string toothPos, int width, int height)
        {
            // Checked first so that a missing path returns false instead of failing inside
            // DicomFile.Read.
            if (!File.Exists(dcmPath))
            {
                return false;
            }
            // pixels must point at width·height uint16 values; for example, 1000×800 copies
            // 1,600,000 bytes.
            var bytes = new byte[width * height * 2];
            Marshal.Copy(pixels, bytes, 0, bytes.Length);
            // All elements read from the file are kept; Fill replaces only the tooth position,
            // Rows, Columns and Pixel Data.
            DicomFile file = DicomFile.Read(dcmPath);
            Fill(file, bytes, toothPos, width, height);
            file.Write(dcmPath);
            return true;
        }

        /// <summary>
        /// Overwrites these four elements whether or not they already exist, so both save paths
        /// leave the size and the pixel bytes consistent.
        /// </summary>
        private static void Fill(DicomFile file, byte[] pixels, string toothPosition, int width, int height)
        {
            file.SetText(DicomFile.ToothPosition, "LT", toothPosition);
            file.SetUShort(DicomFile.Rows, height);
            file.SetUShort(DicomFile.Columns, width);
            file.Elements[DicomFile.PixelData] = ("OW", pixels);
        }
    }
}
