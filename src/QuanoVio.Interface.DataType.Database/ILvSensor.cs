/*
 * Empty interface, implemented by LvDbSensor as its repository row type.
 */
namespace QuanoVio.Interface.DataType.Database
{
    public interface ILvSensor
    {
    }
}
