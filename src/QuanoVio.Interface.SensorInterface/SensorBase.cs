using System;

namespace QuanoVio.Interface.SensorInterface
{
    public enum LvSensorType
    {
        LvHDRSensor,
        LvIntraoralX
    }

    /// <summary>An X-ray sensor driver, created by name from the sensors table.</summary>
    public abstract class SensorBase
    {
        /// <summary>Raised from the driver's thread after an exposure: (result, pixels).</summary>
        public Action<bool, ushort[]> ScanCompleteHandler;

        /// <summary>The sensor's id while it is connected, else empty.</summary>
        public abstract string GetSensorInfo();

        /// <summary>Arms the sensor for one exposure and returns at once.</summary>
        public abstract bool GetXrayImage(string sensorInfo);

        public abstract void AbortScan();
    }
}
