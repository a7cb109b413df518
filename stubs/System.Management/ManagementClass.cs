// Stand-in for Windows' WMI service (System.Management), used because Mono does not implement it.
// Instances come from wmi-data.xml beside this assembly.
using System.Linq;

namespace System.Management
{
    public class ManagementClass : ManagementObject
    {
        readonly ManagementPath classPath;

        public ManagementClass() { }

        public ManagementClass(ManagementScope scope, ManagementPath path, ObjectGetOptions options)
        {
            classPath = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            var instances = classPath == null ? null : WmiData.Instances(classPath.ClassName);
            if (instances == null)
                throw new ManagementException("Invalid class");
            return new ManagementObjectCollection(instances.Select(p => new ManagementObject { properties = p }).ToList());
        }
    }
}
