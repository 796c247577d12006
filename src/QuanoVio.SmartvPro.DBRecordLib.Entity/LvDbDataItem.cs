/*
 * An image row in DataItems. SequenceID and SequenceIndex link it to an LvDentalSequence and its
 * slot; DentalFilmAdapter sets them, and ScreenShotUtility orders thumbnails by SequenceIndex.
 */
using QuanoVio.Interface.DataType.Database;
using QuanoVio.Interface.DataType.ScsDpc;
using QuanoVio.SmartvPro.DBRecordLib.Core;

namespace QuanoVio.SmartvPro.DBRecordLib.Entity
{
    /// <summary>One stored image: its DICOM identity and the folder that holds its .dcm and thumbnail.jpg.</summary>
    public class LvDbDataItem : DbEntity, ILvDataItem
    {
        public string Uid { get; set; }
        /// <summary>
        /// XmlSerializer writes the patient as a nested copy inside each item row.
        /// </summary>
        public LvDbPatient RefPatient { get; set; }
        public string Doctor { get; set; }
        public string Operator { get; set; }
        public string StudyUID { get; set; }
        public string SeriesUID { get; set; }
        public string ImageUID { get; set; }
        public string AccessionNO { get; set; }
        public GeneralScanType ScanType { get; set; }
        public LvDataType DataType { get; set; }
        public LvDataStorageType DataStorageType { get; set; }
        public string LocalPath { get; set; }
        public long CreateTimeLong { get; set; }
        public long UpdateTimeLong { get; set; }
        public ItemStatus DataItemStatus { get; set; }
        public long SequenceID { get; set; }
        public int SequenceIndex { get; set; }
    }
}
