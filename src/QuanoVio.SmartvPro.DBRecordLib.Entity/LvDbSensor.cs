using QuanoVio.Interface.DataType.Database;
using QuanoVio.Interface.SensorInterface;
using QuanoVio.SmartvPro.DBRecordLib.Core;

namespace QuanoVio.SmartvPro.DBRecordLib.Entity
{
    /// <summary>A registered sensor driver: the SensorBase type to create and the size of its images.</summary>
    public class LvDbSensor : DbEntity, ILvSensor
    {
        public string AssemblyString { get; set; }
        public string TypeName { get; set; }
        public LvSensorType SensorType { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }
}
