/*
 * A sequence row in DentalSequences. Its item list is not stored; each item's SequenceID holds the
 * link.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using QuanoVio.Interface.DataType.Database;
using QuanoVio.SmartvPro.DBRecordLib.Core;

namespace QuanoVio.SmartvPro.DBRecordLib.Entity
{
    /// <summary>A bitewing or full-mouth series; its data items point at it by SequenceID.</summary>
    public class LvDentalSequence : DbEntity, ILvDentalSequence
    {
        public string UId { get; set; }
        public SequenceTypeEnum SequenceType { get; set; }
        public DateTime CreateTime { get; set; }
        public long PatientId { get; set; }
        public string ThumbnailPath { get; set; }

        /// <summary>
        /// Because it is not serialized, this list is empty after DatabaseFile.Read.
        /// </summary>
        [XmlIgnore]
        public List<LvDbDataItem> RefDataItems { get; set; } = new List<LvDbDataItem>();

        /// <summary>
        /// Exposes the same list object through the interface, without copying it.
        /// </summary>
        IEnumerable<ILvDataItem> ILvDentalSequence.RefDataItems => RefDataItems;
    }
}
