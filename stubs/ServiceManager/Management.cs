// Stand-in for System.Management (WMI), compiled in where the build is not on Windows. It answers
// the three things rexsvcadmin asks of WMI: a service's StartMode and State (Win32_Service, read
// from the service table in ServiceTable.cs), its ChangeStartMode method, and the processor
// packages of this machine with their NumberOfCores (Win32_Processor, read from /proc/cpuinfo).
// Only the members that rexsvcadmin calls are here.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using ServiceManagerStandIn;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly string _serviceName;
        private Dictionary<string, object> _properties;

        /// <summary>
        /// Takes a path of the form Win32_Service.Name='name'.
        /// </summary>
        public ManagementObject(string path)
        {
            Match match = Regex.Match(path, @"^Win32_Service\.Name='([^']*)'$");
            if (!match.Success)
            {
                throw new ArgumentException("Only Win32_Service.Name='...' paths are served here: " + path);
            }
            _serviceName = match.Groups[1].Value;
        }

        internal ManagementObject(Dictionary<string, object> properties)
        {
            _properties = properties;
        }

        /// <summary>
        /// Throws InvalidOperationException where the service is not installed.
        /// </summary>
        public void Get()
        {
            ServiceEntry entry = ServiceTable.get(_serviceName);
            _properties = new Dictionary<string, object>
            {
                { "Name", _serviceName },
                { "StartMode", entry.StartMode },
                { "State", entry.State }
            };
        }

        public object this[string propertyName]
        {
            get
            {
                if (_properties == null)
                {
                    Get();
                }
                return _properties[propertyName];
            }
        }

        /// <summary>
        /// Serves Win32_Service.ChangeStartMode: "Automatic", "Manual" or "Disabled". Returns the
        /// method's return value, 0 on success and 21 (invalid parameter) for another mode.
        /// </summary>
        public object InvokeMethod(string methodName, object[] args)
        {
            if (methodName != "ChangeStartMode")
            {
                throw new NotSupportedException(methodName);
            }
            ServiceEntry entry = ServiceTable.get(_serviceName);
            switch (args[0] as string)
            {
                case "Automatic": entry.StartMode = "Auto"; break;
                case "Manual": entry.StartMode = "Manual"; break;
                case "Disabled": entry.StartMode = "Disabled"; break;
                default: return 21u;
            }
            ServiceTable.write(_serviceName, entry);
            return 0u;
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> _objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            _objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return _objects.GetEnumerator();
        }
    }

    public class ManagementObjectSearcher
    {
        private readonly string _query;

        public ManagementObjectSearcher(string queryString)
        {
            _query = queryString;
        }

        /// <summary>
        /// Serves "Select NumberOfCores from Win32_Processor": one row per processor package
        /// ("physical id" in /proc/cpuinfo) with its "cpu cores".
        /// </summary>
        public ManagementObjectCollection Get()
        {
            if (!Regex.IsMatch(_query, @"\bfrom\s+Win32_Processor\b", RegexOptions.IgnoreCase))
            {
                throw new NotSupportedException(_query);
            }
            Dictionary<string, int> coresByPackage = new Dictionary<string, int>();
            string package = "0";
            foreach (string line in File.ReadAllLines("/proc/cpuinfo"))
            {
                int separator = line.IndexOf(':');
                if (separator < 0)
                {
                    continue;
                }
                string key = line.Substring(0, separator).Trim();
                string value = line.Substring(separator + 1).Trim();
                if (key == "physical id")
                {
                    package = value;
                }
                else if (key == "cpu cores")
                {
                    coresByPackage[package] = int.Parse(value);
                }
            }
            if (coresByPackage.Count == 0)
            {
                // No topology in /proc/cpuinfo: one package holding every processor.
                coresByPackage[package] = Environment.ProcessorCount;
            }
            List<ManagementObject> rows = new List<ManagementObject>();
            foreach (int cores in coresByPackage.Values)
            {
                rows.Add(new ManagementObject(new Dictionary<string, object> { { "NumberOfCores", (uint)cores } }));
            }
            return new ManagementObjectCollection(rows);
        }
    }
}
