// Stand-in for Windows' WMI service (System.Management), used because Mono does not implement it.
// Instances come from wmi-data.xml beside this assembly.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace System.Management
{
    // Reads wmi-data.xml: <wmi><class name="..."><instance Prop="value" .../></class></wmi>.
    internal static class WmiData
    {
        internal const string FileName = "wmi-data.xml";

        static XDocument document;

        static XDocument Load()
        {
            if (document == null)
            {
                string file = Path.Combine(Path.GetDirectoryName(typeof(WmiData).Assembly.Location), FileName);
                if (!File.Exists(file))
                    file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName);
                document = XDocument.Load(file);
            }
            return document;
        }

        // The property sets of every instance of the class, or null when the class is unknown. Every
        // instance holds every property named in its class; one it does not list is null.
        internal static List<Dictionary<string, object>> Instances(string className)
        {
            XElement cls = Load().Root.Elements("class").FirstOrDefault(
                c => string.Equals((string)c.Attribute("name"), className, StringComparison.OrdinalIgnoreCase));
            if (cls == null)
                return null;
            var names = cls.Elements("instance").Attributes().Select(a => a.Name.LocalName).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            return cls.Elements("instance")
                .Select(i => names.ToDictionary(n => n, n => (object)(string)i.Attributes().FirstOrDefault(
                    a => string.Equals(a.Name.LocalName, n, StringComparison.OrdinalIgnoreCase)), StringComparer.OrdinalIgnoreCase))
                .ToList();
        }
    }
}
