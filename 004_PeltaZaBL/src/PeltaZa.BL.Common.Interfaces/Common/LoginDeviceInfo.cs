/*
 * Reads machine identity and operating system details through WMI when constructed, running five
 * queries synchronously. Each query returns the requested property of the first result as a
 * string, or an empty string when there is no result, the value is null or the query throws.
 */
using MELNOTIX.Libs.Common.Utils;
using System.Management;

namespace PeltaZa.BL.Common
{
    public class DeviceInfoManager
    {
        public string deviceId;
        public string deviceModel;
        public string osName;
        public string osVersion;
        public string devicePlatform;

        public DeviceInfoManager()
        {
            this.deviceId = this.GetWmiProperty("Win32_ComputerSystemProduct", "UUID");
            this.deviceModel = this.GetWmiProperty("Win32_ComputerSystem", "Model");
            this.osName = this.GetWmiProperty("Win32_OperatingSystem", "Caption");
            this.osVersion = this.GetWmiProperty("Win32_OperatingSystem", "Version");
            this.devicePlatform = this.GetWmiProperty("Win32_ComputerSystem", "SystemType");
        }

        private string GetWmiProperty(string wmiClass, string propertyName)
        {
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher($"SELECT {propertyName} FROM {wmiClass}"))
                {
                    // Returns from inside the loop, so only the first management object is read
                    // even when the class has several instances.
                    foreach (ManagementBaseObject obj in searcher.Get())
                    {
                        return obj[propertyName]?.ToString() ?? "";
                    }
                }
            }
            catch { }

            return "";
        }
    }
}
