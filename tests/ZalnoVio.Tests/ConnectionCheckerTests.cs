/*
 * Tests ConnectionChecker.Check against WMI instances that WmiData.Use writes just before each
 * call. Each test asserts on the response's stage, status, connection and driver states and device
 * list. Each test replaces the whole instance file first, so no test sees another's data. The last
 * test passes a hand-written instance to see how a malformed property is reported.
 */
using System;
using System.Linq;
using Xunit;
using ZalnoVio.Enums;

namespace ZalnoVio.Tests
{
    public class ConnectionCheckerTests
    {
        [Fact]
        public void Check_RecordsEveryConnectedDevice()
        {
            // The unrelated hub sits between the two devices. The expected ID list leaves it out
            // and keeps the file's order, and HardWareID is expected to be the first ';'-separated
            // entry of the A4A2 HardwareID.
            WmiData.Use(WmiData.GarraliaA4A2, WmiData.OtherUsbDevice, WmiData.Garralia9901);

            var response = ConnectionChecker.Check();

            Assert.Equal(CheckStatus.SUCCESS, response.CheckStatus);
            Assert.Equal(CheckStage.CONNECTION_CHECKED, response.CheckStage);
            Assert.Equal(ConnectionStatus.CONNECTED, response.ConnectionStatus);
            Assert.Equal(new[] { "USB\\VID_0525&PID_A4A2\\5&1", "USB\\VID_0525&PID_9901\\7&3" }, response.Devices.Select(d => d.DeviceId));
            Assert.Equal("USB\\VID_0525&PID_A4A2&REV_0311", response.Devices[0].HardWareID);
            Assert.Equal("GARRALIA2xx USB Device", response.Devices[0].DeviceName);
        }

        [Fact]
        public void Check_WithoutDevice_ReportsNotConnected()
        {
            WmiData.Use(WmiData.OtherUsbDevice);

            var response = ConnectionChecker.Check();

            Assert.Equal(CheckStatus.SUCCESS, response.CheckStatus);
            Assert.Equal(ConnectionStatus.NOT_CONNECTED, response.ConnectionStatus);
            Assert.Equal(DriverStatus.NOT_FOUND, response.DriverStatus);
            Assert.Empty(response.Devices);
        }

        [Fact]
        public void Check_DeviceNameWithoutPrefix_MarksDriverUnstableAndStops()
        {
            // The empty Devices list means the properly named 9901 instance after the unnamed A4A2
            // one is not recorded either.
            WmiData.Use(WmiData.UnnamedA4A2, WmiData.Garralia9901);

            var response = ConnectionChecker.Check();

            Assert.Equal(ConnectionStatus.CONNECTED, response.ConnectionStatus);
            Assert.Equal(DriverStatus.UNSTABLE_DRIVER, response.DriverStatus);
            Assert.Empty(response.Devices);
        }

        [Fact]
        public void Check_SignedDriverQuery_RunsWhenAskedFor()
        {
            WmiData.Use(WmiData.Garralia9901, WmiData.SignedDriver);
            // The expected stage depends on both the flags and which WMI classes have instances.
            // With a PnP device and a signed driver, (true, false) ends the check, while (false,
            // true) stops at CONNECTION_CHECKED.
            Assert.Equal(CheckStage.CHECK_ENDED, ConnectionChecker.Check(true, false).CheckStage);
            Assert.Equal(CheckStage.CONNECTION_CHECKED, ConnectionChecker.Check(false, true).CheckStage);

            WmiData.Use(WmiData.SignedDriver);
            Assert.Equal(CheckStage.CHECK_ENDED, ConnectionChecker.Check(false, true).CheckStage);

            WmiData.Use(WmiData.Garralia9901);
            Assert.Equal(CheckStage.CONNECTION_CHECKED, ConnectionChecker.Check(true, false).CheckStage);
        }

        [Fact]
        public void Check_EmptyHardwareID_ReportsError()
        {
            // The HardwareID element is empty. The test expects Check to catch the resulting
            // exception and return it in CheckException with ERROR status instead of throwing.
            WmiData.Use("<Win32_PnPEntity><Name>GARRALIA2xx USB Device</Name><PNPDeviceID>USB\\VID_0525&amp;PID_A4A2\\5&amp;1</PNPDeviceID><HardwareID></HardwareID></Win32_PnPEntity>");

            var response = ConnectionChecker.Check();

            Assert.Equal(CheckStatus.ERROR, response.CheckStatus);
            Assert.IsType<ArgumentOutOfRangeException>(response.CheckException);
        }
    }
}
