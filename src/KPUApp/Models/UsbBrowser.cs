using System.Collections.Generic;
using System.Management;
using BraroVex.Models;

namespace KPUApp.Models
{
    /// <summary>
    /// Finds the serial ports of the devices attached to this machine.
    /// </summary>
    public static class UsbBrowser
    {
        /// <summary>
        /// Lists the COM ports of the devices whose id holds omniId, or of every serial device when
        /// omniId is empty.
        /// </summary>
        public static List<ComPortItem> GetUPhileComPort(string omniId)
        {
            List<ComPortItem> ret = new List<ComPortItem>();

            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT Name, DeviceID FROM Win32_PnPEntity WHERE Name LIKE '%(COM%'"))
            {
                foreach (ManagementBaseObject device in searcher.Get())
                {
                    string name = (string)device["Name"];
                    string deviceId = (string)device["DeviceID"];

                    if (string.IsNullOrEmpty(omniId) || deviceId.Contains(omniId))
                    {
                        // The name ends with the port, as in "USB Serial Port (COM3)".
                        int start = name.LastIndexOf("(COM") + 1;
                        ret.Add(new ComPortItem(name.Substring(start, name.IndexOf(')', start) - start)));
                    }
                }
            }

            return ret;
        }
    }
}
