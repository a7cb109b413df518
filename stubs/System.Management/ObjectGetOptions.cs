// Stand-in for Windows' WMI service (System.Management), used because Mono does not implement it.
// Instances come from wmi-data.xml beside this assembly.
namespace System.Management
{
    public class ManagementNamedValueCollection
    {
    }

    public class ObjectGetOptions
    {
        public ObjectGetOptions(ManagementNamedValueCollection context, TimeSpan timeout, bool useAmendedQualifiers) { }
    }
}
