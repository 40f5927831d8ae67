/*
 * Logs each serial device that appears or disappears, by listening for WMI instance events on Plug
 * and Play entities whose name holds "(COM". Each public method starts a watcher of its own, so
 * calling one twice logs each change twice.
 */
using System;
using System.Management;
using log4net;

namespace BraroVex.Helpers
{
    /// <summary>
    /// Watches for a serial device being removed or inserted and logs its name.
    /// </summary>
    public class UsbHelper
    {
        public static readonly ILog log = LogManager.GetLogger("UsbHelper");

        private const string SerialDeviceCondition = "TargetInstance ISA 'Win32_PnPEntity' AND TargetInstance.Name LIKE '%(COM%'";

        public void RegisterManagementEventWatcherForUPhilRemoval()
        {
            StartWatcher("__InstanceDeletionEvent", "Removed");
        }

        public void RegisterManagementEventWatcherForUPhilInsertion()
        {
            StartWatcher("__InstanceCreationEvent", "Inserted");
        }

        private void StartWatcher(string eventClass, string change)
        {
            // WITHIN 2 seconds makes WMI poll for matching instances, so a change can be logged up
            // to two seconds after it happens.
            ManagementEventWatcher watcher = new ManagementEventWatcher(new WqlEventQuery(eventClass, TimeSpan.FromSeconds(2), SerialDeviceCondition));
            watcher.EventArrived += (sender, e) =>
            {
                ManagementBaseObject device = (ManagementBaseObject)e.NewEvent["TargetInstance"];
                log.Info(change + " " + device["Name"]);
            };
            watcher.Start();
        }
    }
}
