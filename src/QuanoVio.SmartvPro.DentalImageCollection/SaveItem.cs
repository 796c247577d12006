/*
 * Plain record pairing a data item id, an index and a poses string.
 */
using System;

namespace QuanoVio.SmartvPro.DentalImageCollection
{
    public class SaveItem
    {
        public long DataItemId { get; set; }
        public int Index { get; set; }
        public string Poses { get; set; }
    }
}
