using System;
using System.Collections.Generic;
using ZalnoVio.Enums;

namespace ZalnoVio.Classes
{
    /// <summary>
    /// The outcome of one ConnectionChecker.Check: its stage and status, the connection and driver
    /// states, and the devices found.
    /// </summary>
    public class ConnectionCheckResponse
    {
        public CheckStage CheckStage { get; set; }
        public CheckStatus CheckStatus { get; set; }
        public ConnectionStatus ConnectionStatus { get; set; }
        public DriverStatus DriverStatus { get; set; }
        public Exception CheckException { get; set; }

        public List<DriverInfo> Devices { get; } = new List<DriverInfo>();

        public void AddDevice(string name, string pnpDeviceID, string hardwareID)
        {
            Devices.Add(new DriverInfo { DeviceName = name, DeviceId = pnpDeviceID, HardWareID = hardwareID });
        }
    }
}
