// Stand-in for Windows' WMI service (System.Management), used because Mono does not implement it.
// Instances come from wmi-data.xml beside this assembly.
namespace System.Management
{
    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message) { }
    }
}
