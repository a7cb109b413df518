// Stand-in for Windows' WMI service (System.Management), used because Mono does not implement it.
// Instances come from wmi-data.xml beside this assembly.
using System.Linq;

namespace System.Management
{
    public class ManagementObject : ManagementBaseObject
    {
        readonly ManagementPath path;

        public ManagementObject() { }

        public ManagementObject(string path)
        {
            this.path = new ManagementPath(path);
        }

        // Loads the instance the path names; throws when there is none, as WMI does.
        public void Get()
        {
            string[] key = path == null ? null : path.Key;
            var instances = key == null ? null : WmiData.Instances(path.ClassName);
            if (instances == null)
                throw new ManagementException("Invalid object path");
            properties = instances.FirstOrDefault(p =>
            {
                object v;
                return p.TryGetValue(key[0], out v) && string.Equals((string)v, key[1], StringComparison.OrdinalIgnoreCase);
            });
            if (properties == null)
                throw new ManagementException("Not found");
        }

        internal override void Bind()
        {
            if (properties == null)
                Get();
        }
    }
}
