/*
 * A sequence's images, plus the thumbnail path that callers may set.
 */
using System.Collections.Generic;

namespace QuanoVio.Interface.DataType.Database
{
    public interface ILvDentalSequence
    {
        IEnumerable<ILvDataItem> RefDataItems { get; }
        string ThumbnailPath { get; set; }
    }
}
