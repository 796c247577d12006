/*
 * Patient and scan data for an image header. SaveDentalFilmDicomFile reads the patient fields from
 * it, writing PatientBirth as yyyyMMdd and PatientIsMale as M or F.
 */
using System;

namespace QuanoVio.Interface.DataType.ScsDpc
{
    public enum GeneralScanType
    {
        Smartv_DentalFilm
    }

    /// <summary>The patient and scan written into an image's header.</summary>
    public class SmartVParameters
    {
        public string PatientUID { get; set; }
        public string PatientName { get; set; }
        public DateTime PatientBirth { get; set; }
        public bool PatientIsMale { get; set; }
        public string Doctor { get; set; }
        public string Operator { get; set; }
        public string CellPhone { get; set; }
        public GeneralScanType ScanType { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }
}
