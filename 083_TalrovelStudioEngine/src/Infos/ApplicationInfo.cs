/*
 * Reports product data read from assembly attributes, the main window icon, a fixed support
 * address and a folder set. The attribute properties look at the assembly of the runtime type, so
 * a derived class in another assembly reports that assembly's attributes.
 */
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Talrovel.Common.Installation;
using Talrovel.Common.Services.Contracts.Configuration;

namespace Talrovel.Studio.Engine.Infos
{
    public class ApplicationInfo : IApplicationInfo
    {
        public string CompanyName
        {
            get
            {
                // Returns an empty string when the attribute is absent; Single is used because
                // this attribute type allows only one instance.
                return !GetType().Assembly.IsDefined(typeof(System.Reflection.AssemblyCompanyAttribute), false)
                    ? string.Empty
                    : GetType().Assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyCompanyAttribute), false).Cast<System.Reflection.AssemblyCompanyAttribute>().Single().Company;
            }
        }

        public string Copyright
        {
            get
            {
                return !GetType().Assembly.IsDefined(typeof(System.Reflection.AssemblyCopyrightAttribute), false)
                    ? string.Empty
                    : GetType().Assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyCopyrightAttribute), false).Cast<System.Reflection.AssemblyCopyrightAttribute>().Single().Copyright;
            }
        }

        /// <summary>
        /// Null when no main window exists yet.
        /// </summary>
        public ImageSource Icon => Application.Current.MainWindow?.Icon;

        public string ProductName
        {
            get
            {
                return !GetType().Assembly.IsDefined(typeof(System.Reflection.AssemblyProductAttribute), false)
                    ? string.Empty
                    : GetType().Assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false).Cast<System.Reflection.AssemblyProductAttribute>().Single().Product;
            }
        }

        public string SupportMailAdress => "support@company.example";

        public string Trademark
        {
            get
            {
                return !GetType().Assembly.IsDefined(typeof(System.Reflection.AssemblyTrademarkAttribute), false)
                    ? string.Empty
                    : GetType().Assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyTrademarkAttribute), false).Cast<System.Reflection.AssemblyTrademarkAttribute>().Single().Trademark;
            }
        }

        /// <summary>
        /// Version taken from the runtime type's assembly name, not from the installation.
        /// </summary>
        public System.Version Version => GetType().Assembly.GetName().Version;

        /// <summary>
        /// Built once per ApplicationInfo during construction from the default Installations
        /// instance, so creating an ApplicationInfo already creates the user configuration
        /// directory.
        /// </summary>
        public IApplicationFolders Directories { get; } = new ApplicationFolders(Installations.GetDefaultInstance(true));
    }
}
