/*
 * Queries WMI for USB Plug and Play entries whose ID begins with either of two vendor/product
 * prefixes, and records the connection state, the matching devices and a driver status in a
 * ConnectionCheckResponse. Check runs checkConnection and then, depending on its flags,
 * checkVersionDetails. Both mutate the one response passed by ref. CheckStage advances from
 * CHECK_STARTED to CONNECTION_CHECKED, then to CHECK_ENDED if a signed driver row exists, so after
 * an exception the stage shows how far the check got.
 */
using System;
using System.Linq;
using System.Management;
using ZalnoVio.Classes;
using ZalnoVio.Enums;

namespace ZalnoVio
{
    public static class ConnectionChecker
    {
        public static ConnectionCheckResponse Check()
        {
            return Check(false,false);
        }
        public static ConnectionCheckResponse Check(bool doGetDriverVersionDetails, bool doCheckDriverIfNoDeviceFound)
        {
            //
            // retrieves connection state and driver version.
            //
            ConnectionCheckResponse checkResponse = new ConnectionCheckResponse();
            checkResponse.CheckStage = CheckStage.CHECK_STARTED;
            try
            {
                checkConnection(ref checkResponse);

                //
                // check driver version details if required, or if requested when no device was found
                //
                if (doGetDriverVersionDetails || 
                    (doCheckDriverIfNoDeviceFound && checkResponse.ConnectionStatus == ConnectionStatus.NOT_CONNECTED))
                {
                    // Reached when details are requested outright, or, e.g. with (false, true),
                    // when checkConnection found no device and left NOT_CONNECTED; with (false,
                    // true) and a device present it is skipped.
                    checkVersionDetails(ref checkResponse);
                }

                checkResponse.CheckStatus = CheckStatus.SUCCESS;
            }
            catch (Exception ex)
            {
                // Fields set before the failure, such as ConnectionStatus and CheckStage, are kept
                // next to the exception.
                checkResponse.CheckStatus = CheckStatus.ERROR;
                checkResponse.CheckException = ex;
            }
            return checkResponse;
        }
        private static void checkVersionDetails(ref ConnectionCheckResponse checkResponse)
        {
            //
            // check for a signed driver entry of the device
            //
            using (ManagementObjectSearcher search = new ManagementObjectSearcher("SELECT Description,DeviceID,DeviceName,DriverDate,DriverProviderName,DriverVersion,HardWareID,InfName,Manufacturer FROM Win32_PnPSignedDriver WHERE DeviceID IS NOT NULL AND (DeviceID LIKE 'USB\\\\VID_0525&PID_A4A2%' OR DeviceID LIKE 'USB\\\\VID_0525&PID_9901%')"))
            {
                // Only the existence of a matching row matters: the selected columns are never
                // read and the loop stops after the first row.
                foreach (ManagementObject result in search.Get())
                {
                    //
                    // NOTE:    this does not necessarily mean the driver is present,
                    //          some drivers leave ghost entries.
                    //
                    checkResponse.CheckStage = CheckStage.CHECK_ENDED;
                    break;
                }
            }
        }

        private static void checkConnection(ref ConnectionCheckResponse checkResponse)
        {
            // These defaults stand when the query returns no rows; each returned row switches the
            // connection to CONNECTED.
            checkResponse.ConnectionStatus = ConnectionStatus.NOT_CONNECTED;
            checkResponse.DriverStatus = DriverStatus.NOT_FOUND;

            using (ManagementObjectSearcher search = new ManagementObjectSearcher("SELECT Name,PNPDeviceID, HardwareID FROM Win32_PnPEntity WHERE PNPDeviceID LIKE 'USB\\\\VID_0525&PID_A4A2%' OR PNPDeviceID LIKE 'USB\\\\VID_0525&PID_9901%'"))
            {
                // With Rewindable false the results can be enumerated only once, which the single
                // foreach below does.
                search.Options.ReturnImmediately = true;
                search.Options.Rewindable = false;
                search.Options.EnumerateDeep = false;
                search.Options.EnsureLocatable = false;
                foreach (ManagementObject result in search.Get())
                {
                    string name = string.Empty;
                    string pnpDeviceID = string.Empty;
                    string hardwareID = string.Empty;
                    checkResponse.ConnectionStatus = ConnectionStatus.CONNECTED;
                    if (result["Name"] != null) name = result["Name"].ToString();
                    if (result["PNPDeviceID"] != null) pnpDeviceID = result["PNPDeviceID"].ToString();
                    // HardwareID is a string array; only its first entry is kept.
                    if (result["HardwareID"] != null) hardwareID = ((string[])result["HardwareID"]).ElementAt(0).ToString();

                    // A matching device whose name lacks the expected prefix marks the driver as
                    // unstable and stops the scan, so devices after it are not added;
                    // ConnectionStatus is already CONNECTED at that point.
                    if (name.StartsWith("GARRALIA2xx"))
                    {
                        checkResponse.AddDevice(name, pnpDeviceID, hardwareID);
                    }
                    else
                    {
                        checkResponse.DriverStatus = DriverStatus.UNSTABLE_DRIVER;
                        break;
                    }
                }
            }

            checkResponse.CheckStage = CheckStage.CONNECTION_CHECKED;
        }


    }
}
