/*
 * Derives a short machine id with SHA-256 from the first IDE disk serial number joined with the
 * first processor id, both read through WMI.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Management;

namespace LayoutIndicator.App_Code.Helpers
{
    public static class UniqueIdentifier
    {
        public static string calcUniqueComputerHash()
        {
            var diskSerial = GetFirstDiskSerialNumber();
            var cpuSerial = GetCpuSerialNumber();

            var uniqueString = diskSerial + cpuSerial;
            // BitConverter gives dash-separated upper-case hex. Without the dashes this is 64
            // characters, and the first 12 (48 bits of the hash) are kept.
            var machineId = BitConverter.ToString(SHA256.Create().ComputeHash(UTF8Encoding.UTF8.GetBytes(uniqueString))).Replace("-", "")
                .Substring(0, 12);

            return machineId;
        }

        private static string GetFirstDiskSerialNumber()
        {
            using var mbs = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive WHERE InterfaceType='IDE'");
            using var hardDriveNumberList = mbs.Get();
            foreach (ManagementObject wmi_HD in hardDriveNumberList)
            {
                // Returns on the first drive WMI reports as IDE. A missing property gives null,
                // which adds nothing to the joined string.
                using (wmi_HD) return wmi_HD["SerialNumber"]?.ToString().Trim();
            }

            return string.Empty;
        }

        private static string GetCpuSerialNumber()
        {
            using var mbs = new ManagementObjectSearcher("SELECT * FROM Win32_Processor");
            using var cpuNumberList = mbs.Get();
            foreach (ManagementObject mo in cpuNumberList)
            {
                // Only the first processor's id is used; a missing value gives null, which adds
                // nothing to the joined string.
                using (mo) return mo["ProcessorId"]?.ToString().Trim();
            }

            return string.Empty;
        }
    }
}
