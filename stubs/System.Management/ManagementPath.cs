// Stand-in for Windows' WMI service (System.Management), used because Mono does not implement it.
// Instances come from wmi-data.xml beside this assembly.
namespace System.Management
{
    public class ManagementPath
    {
        public ManagementPath() { }

        // Routines passes only a relative path, such as win32_logicaldisk.deviceid="C:".
        public ManagementPath(string path)
        {
            RelativePath = path;
        }

        public string Server { get; set; }

        public string NamespacePath { get; set; }

        public string RelativePath { get; set; }

        internal string ClassName
        {
            get
            {
                string rel = RelativePath ?? "";
                int dot = rel.IndexOf('.');
                return dot < 0 ? rel : rel.Substring(0, dot);
            }
        }

        // The key property and value of an instance path, or null for a class path.
        internal string[] Key
        {
            get
            {
                string rel = RelativePath ?? "";
                if (rel.Length == ClassName.Length)
                    return null;
                string keyPart = rel.Substring(ClassName.Length + 1);
                int eq = keyPart.IndexOf('=');
                if (eq < 0)
                    return null;
                string value = keyPart.Substring(eq + 1).Trim();
                if (value.Length >= 2 && (value[0] == '"' || value[0] == '\'') && value[value.Length - 1] == value[0])
                    value = value.Substring(1, value.Length - 2);
                return new[] { keyPart.Substring(0, eq).Trim(), value };
            }
        }
    }
}
