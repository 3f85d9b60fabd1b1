// Stand-in for Windows' service control manager, which these machines lack; the build compiles it
// in place of System.ServiceProcess where the OS isn't Windows. Each service is a file named after
// it in the current folder. Its last line is the service's status, and each change appends the new
// status, so the file keeps the service's history. A service with no file doesn't exist.
using System;
using System.IO;
using System.Linq;
using System.Threading;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        Running = 4
    }

    public class ServiceController
    {
        private readonly string serviceName;

        public ServiceController(string name)
        {
            serviceName = name;
        }

        public ServiceControllerStatus Status
        {
            get
            {
                if (!File.Exists(serviceName))
                    throw new InvalidOperationException("Service " + serviceName + " was not found.");
                return (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), File.ReadAllLines(serviceName).Last());
            }
        }

        public void Start()
        {
            ChangeStatus(ServiceControllerStatus.Stopped, ServiceControllerStatus.Running);
        }

        public void Stop()
        {
            ChangeStatus(ServiceControllerStatus.Running, ServiceControllerStatus.Stopped);
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            var deadline = DateTime.UtcNow + timeout;
            while (Status != desiredStatus)
            {
                if (DateTime.UtcNow > deadline)
                    throw new TimeoutException("Service " + serviceName + " did not reach " + desiredStatus + ".");
                Thread.Sleep(250);
            }
        }

        // As on Windows, a service that isn't in the status the change starts from is left as it is.
        private void ChangeStatus(ServiceControllerStatus fromStatus, ServiceControllerStatus toStatus)
        {
            if (Status != fromStatus)
                throw new InvalidOperationException("Service " + serviceName + " is not " + fromStatus + ".");
            File.AppendAllText(serviceName, toStatus + Environment.NewLine);
        }
    }
}
