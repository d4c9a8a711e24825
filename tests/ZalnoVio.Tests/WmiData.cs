/*
 * Supplies the WMI data for all tests. Each constant is one XML element named after its WMI class,
 * with one child per property. Use wraps the given elements in a WMI root, writes them to a fixed
 * temp file and points WMI_STANDIN_DATA at that file.
 */
using System;
using System.IO;
using Xunit;

// All tests share WMI_STANDIN_DATA, the installer folder and the display.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalnoVio.Tests
{
    /// <summary>
    /// Writes the WMI instances that the System.Management stand-in reads, and points it at them.
    /// </summary>
    static class WmiData
    {
        /// <summary>
        /// In the stored XML, &amp;amp; is a literal &amp; and each C# \\ is one backslash, so
        /// PNPDeviceID reads USB\VID_0525&amp;PID_A4A2\5&amp;1. HardwareID holds two entries
        /// separated by ';'.
        /// </summary>
        public const string GarraliaA4A2 = "<Win32_PnPEntity><Name>GARRALIA2xx USB Device</Name><PNPDeviceID>USB\\VID_0525&amp;PID_A4A2\\5&amp;1</PNPDeviceID><HardwareID>USB\\VID_0525&amp;PID_A4A2&amp;REV_0311;USB\\VID_0525&amp;PID_A4A2</HardwareID></Win32_PnPEntity>";
        public const string Garralia9901 = "<Win32_PnPEntity><Name>GARRALIA2xx USB Device (270)</Name><PNPDeviceID>USB\\VID_0525&amp;PID_9901\\7&amp;3</PNPDeviceID><HardwareID>USB\\VID_0525&amp;PID_9901&amp;REV_0100</HardwareID></Win32_PnPEntity>";
        public const string OtherUsbDevice = "<Win32_PnPEntity><Name>Generic USB Hub</Name><PNPDeviceID>USB\\VID_05E3&amp;PID_0608\\6&amp;1</PNPDeviceID><HardwareID>USB\\VID_05E3&amp;PID_0608</HardwareID></Win32_PnPEntity>";
        public const string UnnamedA4A2 = "<Win32_PnPEntity><Name>USB Composite Device</Name><PNPDeviceID>USB\\VID_0525&amp;PID_A4A2\\5&amp;9</PNPDeviceID><HardwareID>USB\\VID_0525&amp;PID_A4A2</HardwareID></Win32_PnPEntity>";
        public const string SignedDriver = "<Win32_PnPSignedDriver><DeviceID>USB\\VID_0525&amp;PID_9901\\7&amp;3</DeviceID><DeviceName>GARRALIA2xx USB Device</DeviceName></Win32_PnPSignedDriver>";

        public static void Use(params string[] instances)
        {
            string file = Path.Combine(Path.GetTempPath(), "zalnovio-wmi-test.xml");
            // Each call overwrites the file, and the searcher rereads it on every Get, so a call
            // between two checks changes what the second one finds.
            File.WriteAllText(file, "<WMI>" + string.Concat(instances) + "</WMI>");
            Environment.SetEnvironmentVariable("WMI_STANDIN_DATA", file);
        }
    }
}
