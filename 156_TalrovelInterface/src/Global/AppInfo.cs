/*
 * Finds configuration files in two places: a "DPNIConfig" folder next to this assembly, and a
 * per-user ApplicationData folder built from the assembly's company name, product name and
 * major.minor file version. GetConfigFileName checks the given path first, then the user folder,
 * then the program folder. The parameterless path getters never create folders; the bool overloads
 * create the folder when asked.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Talrovel.Interface.Global
{
    class AppInfo
    {
        #region ________ Konstruktor ____________
        public AppInfo()
        {

        }
        #endregion



        #region ________ Metoder ____________

        /// <summary>
        /// A FileName that exists is returned as given; otherwise only DefaultName is searched for,
        /// so the user folder's copy wins over the program folder's. Returns String.Empty when no
        /// file is found, so callers must check for it.
        /// </summary>
        public static string GetConfigFileName(string FileName, string DefaultName)
        {
            if (File.Exists(FileName))
                return FileName;

            string FileNameOnly = DefaultName;

            // Finns i UserConfig?
            if (File.Exists(GetUserConfigPath() + @"\" + FileNameOnly))
                return GetUserConfigPath() + @"\" + FileNameOnly;

            // Finns i Program?
            if (File.Exists(GetLocalConfigPath() + @"\" + FileNameOnly))
                return GetLocalConfigPath() + @"\" + FileNameOnly;

            return String.Empty;
        }

        /// <summary>
        /// Hämta programmets Sökväg till konfigurationer
        /// </summary>
        public static string GetLocalConfigPath()
        {
            return AppInfo.GetLocalConfigPath(false);
        }

        /// <summary>
        /// Hämta programmets Sökväg till konfigurationer
        /// </summary>
        public static string GetLocalConfigPath(bool create)
        {
            // The folder sits beside the assembly file, not the current working directory.
            string localConfigPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(AppInfo).Assembly.Location), "DPNIConfig");

            if (create)
            {
                if (!System.IO.Directory.Exists(localConfigPath))
                    System.IO.Directory.CreateDirectory(localConfigPath);
            }

            return localConfigPath;
        }

        /// <summary>
        /// Hämta den lokala användarens sökväg till konfigurationer för detta program.
        /// </summary>
        /// <returns>Användarens konfigurationskatalog</returns>
        public static string GetUserConfigPath()
        {
            return AppInfo.GetUserConfigPath(false);
        }

        /// <summary>
        /// Hämta den lokala användarens sökväg till konfigurationer för detta program.
        /// </summary>
        /// <returns>Användarens konfigurationskatalog</returns>
        public static string GetUserConfigPath(bool create)
        {
            // The path is built as ApplicationData\Company\Product\Version. For example, company
            // C, product P and version 2.1 give ApplicationData\C\P\2.1.
            string appTempPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            appTempPath = appTempPath + @"\" + AppInfo.Company;
            appTempPath = appTempPath + @"\" + AppInfo.Product;
            appTempPath = appTempPath + @"\" + AppInfo.Version;
            // Only creates the folder. Callers that pass false may get a path that does not exist
            // yet.
            if (create)
            {
                if (!System.IO.Directory.Exists(appTempPath))
                    System.IO.Directory.CreateDirectory(appTempPath);
            }
            return appTempPath;
        }
        #endregion


        #region ________ Egenskaper ____________

        public static string Version
        {
            get
            {
                FileVersionInfo oFileVersionInfo = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
                // Only the major and minor parts are used. A build or revision change keeps the
                // same user folder, but a minor change moves to a new, empty one.
                return oFileVersionInfo.FileMajorPart.ToString() + "." + oFileVersionInfo.FileMinorPart.ToString();
            }
        }

        public static string Company
        {
            get
            {
                // Each property reads the file's version info again on every call.
                FileVersionInfo oFileVersionInfo = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
                return oFileVersionInfo.CompanyName;
            }
        }

        public static string Product
        {
            get
            {
                FileVersionInfo oFileVersionInfo = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
                return oFileVersionInfo.ProductName;
            }
        }

        #endregion
    }
}
