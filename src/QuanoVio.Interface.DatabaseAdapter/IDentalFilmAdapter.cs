using QuanoVio.SmartvPro.DBRecordLib;
using QuanoVio.SmartvPro.DBRecordLib.Entity;

namespace QuanoVio.Interface.DatabaseAdapter
{
    public interface IDentalFilmAdapter
    {
        /// <summary>Inserts the sequence (giving it its Id) or updates it, and links its RefDataItems to it.</summary>
        void UpdateDentalSequence(LvDentalSequence sequence);

        /// <summary>Sets one data item's sequence and place in it; (id, 0, 0) detaches it.</summary>
        void UpdateSequenceInfo(long dataItemId, long sequenceId, int sequenceIndex);
    }

    public static class DbAdapterFactory
    {
        public static IDentalFilmAdapter GetDentalFilmAdapterInstance()
        {
            return new DentalFilmAdapter();
        }
    }
}
