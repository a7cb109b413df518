// Stand-in for Windows' WMI service (System.Management), used because Mono does not implement it.
// Instances come from wmi-data.xml beside this assembly.
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementBaseObject : IDisposable
    {
        internal Dictionary<string, object> properties;

        internal ManagementBaseObject() { }

        public object this[string propertyName]
        {
            get
            {
                Bind();
                object value;
                if (!properties.TryGetValue(propertyName, out value))
                    throw new ManagementException("Not found");
                return value;
            }
        }

        internal virtual void Bind() { }

        // Nothing is held open: the instances are read from the file.
        public void Dispose() { }
    }
}
