using System;
using System.Management;
using System.ServiceProcess;

namespace rexsvcadmin
{
    /// <summary>
    /// Service settings that ServiceController cannot change, done through WMI.
    /// </summary>
    internal static class ServiceHelper
    {
        /// <summary>
        /// Sets the installed service's start mode, e.g. Automatic or Disabled. Throws where the
        /// service is not installed or WMI refuses the change.
        /// </summary>
        public static void ChangeStartMode(ServiceController serviceController, ServiceStartMode mode)
        {
            ManagementObject managementObject = new ManagementObject(string.Format("Win32_Service.Name='{0}'", serviceController.ServiceName));
            uint returnValue = Convert.ToUInt32(managementObject.InvokeMethod("ChangeStartMode", new object[] { mode.ToString() }));
            if (returnValue != 0)
            {
                throw new InvalidOperationException(string.Format("Could not change the start mode of {0} to {1} (error {2}).",
                                                                  serviceController.ServiceName, mode, returnValue));
            }
        }
    }
}
