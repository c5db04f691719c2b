// Stand-in for System.ServiceProcess.ServiceController, the Windows service manager's client,
// compiled in where the build is not on Windows. It works on the service table kept by
// ServiceTable.cs (setting REXSVC_SERVICES_DIR): Start and Stop change a service's state there.
// Only the members that rexsvcadmin calls are here.
using System.Threading;
using ServiceManagerStandIn;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4
    }

    public enum ServiceStartMode
    {
        Boot = 0,
        System = 1,
        Automatic = 2,
        Manual = 3,
        Disabled = 4
    }

    public class TimeoutException : SystemException
    {
        public TimeoutException(string message) : base(message)
        {
        }
    }

    public class ServiceController
    {
        private readonly string _serviceName;
        private ServiceControllerStatus? _status;

        public ServiceController(string name)
        {
            _serviceName = name;
        }

        public string ServiceName
        {
            get { return _serviceName; }
        }

        /// <summary>
        /// Read once and kept until Refresh, as on Windows. Throws InvalidOperationException where
        /// the service is not installed.
        /// </summary>
        public ServiceControllerStatus Status
        {
            get
            {
                if (_status == null)
                {
                    switch (ServiceTable.get(_serviceName).State)
                    {
                        case "Running": _status = ServiceControllerStatus.Running; break;
                        case "Start Pending": _status = ServiceControllerStatus.StartPending; break;
                        case "Stop Pending": _status = ServiceControllerStatus.StopPending; break;
                        default: _status = ServiceControllerStatus.Stopped; break;
                    }
                }
                return _status.Value;
            }
        }

        public void Refresh()
        {
            _status = null;
        }

        public void Start()
        {
            ServiceEntry entry = ServiceTable.get(_serviceName);
            if (entry.StartMode == "Disabled")
            {
                throw new InvalidOperationException(string.Format("Cannot start service {0} on computer '.'. The service cannot be started because it is disabled.", _serviceName));
            }
            if (entry.State != "Stopped")
            {
                throw new InvalidOperationException(string.Format("Cannot start service {0} on computer '.'. An instance of the service is already running.", _serviceName));
            }
            entry.State = "Running";
            ServiceTable.write(_serviceName, entry);
        }

        public void Stop()
        {
            ServiceEntry entry = ServiceTable.get(_serviceName);
            if (entry.State == "Stopped")
            {
                throw new InvalidOperationException(string.Format("Cannot stop service {0} on computer '.'. The service has not been started.", _serviceName));
            }
            entry.State = "Stopped";
            ServiceTable.write(_serviceName, entry);
        }

        /// <summary>
        /// Re-reads the state every quarter second until it is the one asked for, and throws
        /// TimeoutException when the time runs out first.
        /// </summary>
        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime end = DateTime.UtcNow + timeout;
            while (true)
            {
                Refresh();
                if (Status == desiredStatus)
                {
                    return;
                }
                if (DateTime.UtcNow >= end)
                {
                    throw new TimeoutException("Time out has expired and the operation has not been completed.");
                }
                Thread.Sleep(250);
            }
        }
    }
}
