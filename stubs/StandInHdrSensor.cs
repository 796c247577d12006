// Stand-in for the HDR intra-oral X-ray sensor (a device): a SensorBase that takes its exposures from a folder.
// It answers GetSensorInfo() with its serial while the "SensorExposureDir" folder exists. Once armed by
// GetXrayImage, the first Width×Height little-endian uint16 .raw file that appears in the folder is read,
// removed and raised through ScanCompleteHandler(true, pixels) from the sensor's own thread; AbortScan disarms it.
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using QuanoVio.Interface.SensorInterface;

namespace QuanoVio.SmartvPro.Stubs
{
    public class StandInHdrSensor : SensorBase
    {
        public const int Width = 320;
        public const int Height = 240;
        private const string Serial = "HDR-STANDIN-0001";

        private readonly string exposureDir = GlobalConfig.GlobalConfig.ResolvePath(ConfigurationManager.AppSettings["SensorExposureDir"]);
        private volatile bool armed;
        private Thread watcher;

        public override string GetSensorInfo()
        {
            return Directory.Exists(exposureDir) ? Serial : string.Empty;
        }

        public override bool GetXrayImage(string sensorInfo)
        {
            armed = true;
            if (watcher == null)
            {
                watcher = new Thread(Watch) { IsBackground = true, Name = Serial };
                watcher.Start();
            }
            return true;
        }

        public override void AbortScan()
        {
            armed = false;
        }

        private void Watch()
        {
            while (true)
            {
                Thread.Sleep(100);
                string exposure = armed && Directory.Exists(exposureDir)
                    ? Directory.GetFiles(exposureDir, "*.raw").FirstOrDefault(f => new FileInfo(f).Length == Width * Height * 2)
                    : null;
                if (exposure != null)
                {
                    byte[] bytes = File.ReadAllBytes(exposure);
                    File.Delete(exposure);
                    var pixels = new ushort[Width * Height];
                    Buffer.BlockCopy(bytes, 0, pixels, 0, bytes.Length);
                    armed = false;
                    ScanCompleteHandler?.Invoke(true, pixels);
                }
            }
        }
    }
}
