using System;
using System.IO;
using System.Xml.Linq;

using Ixleria.Common.Classes;

namespace Ixleria.Configuration
{
    /// <summary>
    /// Small named values kept in an XML file, settings.xml, in the user's application-data folder
    /// under the product name; each value is an element named by its key.
    /// </summary>
    public class Settings
    {
        #region " Public Methods "
        public static string FilePath
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), AssemblyInfo.Product, "settings.xml");
            }
        }

        /// <summary>
        /// The value kept under the key, or an empty string when there is none.
        /// </summary>
        public static string GetValue(string key)
        {
            if (!File.Exists(FilePath))
            {
                return string.Empty;
            }

            XElement value = XDocument.Load(FilePath).Root.Element(key);
            return value == null ? string.Empty : value.Value;
        }

        public static void SetValue(string key, string value)
        {
            XDocument document = File.Exists(FilePath) ? XDocument.Load(FilePath) : new XDocument(new XElement("settings"));
            document.Root.SetElementValue(key, value);

            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            document.Save(FilePath);
        }
        #endregion
    }
}
