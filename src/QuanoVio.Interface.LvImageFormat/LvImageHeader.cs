/*
 * LvImageHeader carries an image's size, spacing and patient; LvImageInfo carries its DICOM
 * identifiers and output folder. SaveDentalFilmDicomFile combines both with the pixels: nx becomes
 * Columns, ny becomes Rows, and Pixel Spacing is written dy first, then dx.
 */
using System;
using QuanoVio.Interface.DataType.Database;
using QuanoVio.Interface.DataType.ScsDpc;

namespace QuanoVio.Interface.LvImageFormat
{
    public enum LvImageDataType
    {
        Uint16
    }

    public class LvImageHeader
    {
        public SmartVParameters PatientInfo { get; set; }

        /// <summary>Width, height and depth in pixels.</summary>
        public int nx { get; set; }
        public int ny { get; set; }
        public int nz { get; set; }

        /// <summary>Pixel spacing in mm.</summary>
        public float dx { get; set; }
        public float dy { get; set; }

        public float HistMax { get; set; }
        public float HistMin { get; set; }
        public bool IsMultipleFile { get; set; }
        public DateTime CheckTime { get; set; }
        public LvDataStorageType DataStorageType { get; set; }
        public LvDataType DataType { get; set; }
        public GeneralScanType ScanType { get; set; }
        public LvImageDataType PixelDataType { get; set; }
    }

    public class LvImageInfo
    {
        /// <summary>
        /// DicomUtils.GenerateID fills this along with SeriesUID, ImageUID and AccessionNO;
        /// ImageUID also names the .dcm file.
        /// </summary>
        public string StudyUID { get; set; }
        public string SeriesUID { get; set; }
        public string ImageUID { get; set; }
        public string AccessionNO { get; set; }
        public string DeviceNum { get; set; }

        /// <summary>The folder the image's files are written to.</summary>
        public string SlicePath { get; set; }

        /// <summary>FDI tooth numbers, "11,12,…".</summary>
        public string ToothPosition { get; set; }

        public int PreProcessAlgorithm { get; set; }
    }
}
