/*
 * Writes sequences and item-to-sequence links into the database file, each call in one
 * DatabaseFile.Update. Items are looked up in the file by Id and changed there; item objects
 * passed in memory also get their SequenceID set.
 */
using QuanoVio.Interface.DatabaseAdapter;
using QuanoVio.SmartvPro.DBRecordLib.Core;
using QuanoVio.SmartvPro.DBRecordLib.Entity;

namespace QuanoVio.SmartvPro.DBRecordLib
{
    public class DentalFilmAdapter : IDentalFilmAdapter
    {
        public void UpdateDentalSequence(LvDentalSequence sequence)
        {
            DatabaseFile.Update(file =>
            {
                // Id 0 marks a sequence that is not yet stored; the new Id is set on the caller's
                // own object.
                if (sequence.Id == 0)
                {
                    sequence.Id = DatabaseFile.NextId(file.DentalSequences);
                }
                // Removing and then adding replaces the stored row with this object, which moves
                // the sequence to the end of the list.
                file.DentalSequences.RemoveAll(s => s.Id == sequence.Id);
                file.DentalSequences.Add(sequence);
                foreach (LvDbDataItem item in sequence.RefDataItems)
                {
                    item.SequenceID = sequence.Id;
                    SetSequenceInfo(file, item.Id, sequence.Id, item.SequenceIndex);
                }
            });
        }

        public void UpdateSequenceInfo(long dataItemId, long sequenceId, int sequenceIndex)
        {
            DatabaseFile.Update(file => SetSequenceInfo(file, dataItemId, sequenceId, sequenceIndex));
        }

        private static void SetSequenceInfo(DatabaseFile file, long dataItemId, long sequenceId, int sequenceIndex)
        {
            // An Id that matches no row is ignored without error.
            LvDbDataItem row = file.DataItems.Find(i => i.Id == dataItemId);
            if (row != null)
            {
                row.SequenceID = sequenceId;
                row.SequenceIndex = sequenceIndex;
            }
        }
    }
}
