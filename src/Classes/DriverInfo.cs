/*
 * Carries descriptive values for one device driver as settable strings, with no behaviour of its
 * own.
 */
using Microsoft.Win32;
using System.Management;


namespace ZalnoVio.Classes
{
    public class DriverInfo
    {

        public string Description { get; set; }
        public string DeviceName { get; set; }
        public string DeviceId { get; set; }
        /// <summary>
        /// Kept as a string, so it is neither validated nor comparable as a date here.
        /// </summary>
        public string DriverDate { get; set; }
        public string DriverProviderName { get; set; }
        public string DriverVersion { get; set; }
        public string HardWareID { get; set; }
        public string InfName { get; set; }
        public string Manufacturer { get; set; }
        public string Rev { get; set; }

    }
}
