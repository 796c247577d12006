/*
 * Enum values stored in rows and headers; an unset field holds the first member, value 0.
 */
namespace QuanoVio.Interface.DataType.Database
{
    public enum LvPatientGender
    {
        Male,
        Female
    }

    public enum ItemStatus
    {
        Normal
    }

    public enum LvDataType
    {
        DentalFilm
    }

    public enum LvDataStorageType
    {
        Local
    }

    public enum SequenceTypeEnum
    {
        OcclusalFilm,
        WholeMouthFilm
    }
}
