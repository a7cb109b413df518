using System;
using System.Reflection;

namespace Ixleria.Common.Classes
{
    public class AssemblyInfo
    {
        #region " Public Properties "
        /// <summary>
        /// Assembly Title - Whatever is set to the Title, is what this Function Returns
        /// </summary>
        /// <returns>String</returns>
        public static string Title
        {
            get
            {
                AssemblyTitleAttribute ct = (AssemblyTitleAttribute)System.Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute));
                
                return ct.Title;
            }
        }

        public static string Description
        {
            get
            {
                AssemblyDescriptionAttribute ad = (AssemblyDescriptionAttribute)System.Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyDescriptionAttribute));

                return ad.Description;
            }
        }

        public static string Version
        {
            get
            {
                AssemblyFileVersionAttribute fv = (AssemblyFileVersionAttribute)System.Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyFileVersionAttribute));
              
                return fv.Version;
            }
        }

        public static string Copyright
        {
            get
            {

                AssemblyCopyrightAttribute cp = (AssemblyCopyrightAttribute)System.Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyCopyrightAttribute));

                return cp.Copyright;
            }
        }

        public static string Product
        {
            get
            {
                AssemblyProductAttribute pd = (AssemblyProductAttribute)System.Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyProductAttribute));
               
                return pd.Product;
            }
        }

        public static string CompanyName
        {
            get
            {
                AssemblyCompanyAttribute cm = (AssemblyCompanyAttribute)System.Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyCompanyAttribute));
                
                return cm.Company;
            }
        }
        #endregion
    }

}
