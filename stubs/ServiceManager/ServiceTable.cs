// Stand-in for the Windows service manager's table of installed services, shared by the
// ServiceController and WMI stand-ins beside it. Each installed service is one file, named after
// the service, in the folder that the setting REXSVC_SERVICES_DIR names; it holds two lines,
// "StartMode=Auto|Manual|Disabled" and "State=Running|Stopped|Start Pending|Stop Pending".
// A service without a file is not installed. The table lasts between runs, as the real one does.
using System;
using System.Collections.Generic;
using System.IO;

namespace ServiceManagerStandIn
{
    internal class ServiceEntry
    {
        public string StartMode;
        public string State;
    }

    internal static class ServiceTable
    {
        public const string FolderSetting = "REXSVC_SERVICES_DIR";

        private static string getServiceFile(string serviceName)
        {
            string folder = Environment.GetEnvironmentVariable(FolderSetting);
            if (string.IsNullOrEmpty(folder))
            {
                folder = "/var/lib/rexsvcadmin/services";
            }
            return Path.Combine(folder, serviceName);
        }

        /// <summary>
        /// Returns null where the service is not installed.
        /// </summary>
        public static ServiceEntry read(string serviceName)
        {
            string path = getServiceFile(serviceName);
            if (!File.Exists(path))
            {
                return null;
            }
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(path))
            {
                int separator = line.IndexOf('=');
                if (separator > 0)
                {
                    values[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
                }
            }
            string startMode, state;
            values.TryGetValue("StartMode", out startMode);
            values.TryGetValue("State", out state);
            return new ServiceEntry { StartMode = startMode ?? "Manual", State = state ?? "Stopped" };
        }

        public static void write(string serviceName, ServiceEntry entry)
        {
            File.WriteAllText(getServiceFile(serviceName), string.Format("StartMode={0}\nState={1}\n", entry.StartMode, entry.State));
        }

        /// <summary>
        /// Throws InvalidOperationException where the service is not installed, as the service
        /// manager does.
        /// </summary>
        public static ServiceEntry get(string serviceName)
        {
            ServiceEntry entry = read(serviceName);
            if (entry == null)
            {
                throw new InvalidOperationException(string.Format("Service {0} was not found on computer '.'.", serviceName));
            }
            return entry;
        }
    }
}
