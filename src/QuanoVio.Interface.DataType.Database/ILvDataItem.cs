/*
 * Read-only view of a stored image: its study, folder and sequence slot.
 */
namespace QuanoVio.Interface.DataType.Database
{
    public interface ILvDataItem
    {
        string StudyUID { get; }
        string LocalPath { get; }
        int SequenceIndex { get; }
    }
}
