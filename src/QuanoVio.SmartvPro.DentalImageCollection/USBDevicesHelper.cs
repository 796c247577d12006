/*
 * Reports whether a Plug and Play device with an exact display name is present, by scanning WMI
 * entities on a worker thread that the caller waits on.
 */
using System;
using System.Management;
using System.Threading;

namespace QuanoVio.SmartvPro.DentalImageCollection
{
    public class USBDevicesHelper
    {
        public const string HandySensorName = "HDR5xx/6xx Digital Intraoral Imaging Sensor";
        public const string HamamatsuSensorName = "Intra-oral X-ray image sensor";

        public static bool IsSensorConnected(string sensorName)
        {
            bool res = false;
            var t = new Thread(() =>
            {
                // The filter skips devices whose manufacturer is Microsoft or whose PNPDeviceID
                // starts with ROOT before any names are compared.
                using (var devices = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity WHERE Manufacturer!= 'Microsoft' AND NOT PNPDeviceID LIKE 'ROOT%' ").Get())
                {
                    foreach (var device in devices)
                    {
                        try
                        {
                            // Matching is exact and case-sensitive, and a missing or non-string
                            // Name never matches.
                            if ((device["Name"] as string) == sensorName)
                            {
                                // The worker writes the captured flag, and Join ensures it is set
                                // before it is returned.
                                res = true;
                                break;
                            }
                        }
                        catch (Exception)
                        {
                            // ignored
                        }
                    }
                    devices.Dispose();
                }
            });
            t.Start();
            t.Join();
            return res;
        }

    }
}
