using System;
using System.IO;
using Talrovel.Common.Installation;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.Services.Persistence;
using Talrovel.Core.Calculation.Contracts;
using Talrovel.Studio.Engine.Services;

namespace Talrovel.Core.Calculation.Document
{
    /// <summary>
    /// The folders and settings a calculation document works with outside the Studio (in the CAD
    /// plug-in): laid out as the Studio's application folders are, on the product data folder and the
    /// user configuration folder that the calculation connector finds for the installation.
    /// </summary>
    public class TalrovelApplicationData : ITalrovelApplicationData
    {
        public TalrovelApplicationData(string programDataDirectory, string userConfigDirectory, ConfigurationDataRepository configurationDataRepository = null)
        {
            ProgramDataDirectory = programDataDirectory;
            UserConfigDirectory = userConfigDirectory;
            ConfigurationDataRepository = configurationDataRepository ?? new ConfigurationDataRepository(userConfigDirectory);
            UserDataRepository = new UserDataRepository(Path.Combine(userConfigDirectory, "UserDataRepository.xml"))
                                 {
                                     ParentRepository = new ApplicationDataRepository(Path.Combine(programDataDirectory, "ApplicationDataRepository.xml"))
                                 };
        }

        /// <summary>The version of the default installation.</summary>
        public string ApplicationVersion => Installations.GetDefaultInstance(true).Version;

        public string UserConfigDirectory { get; }

        public string ApplicationConfigDirectory => Path.Combine(ProgramDataDirectory, "Configuration");

        /// <summary>The folder of the calculation assemblies.</summary>
        public string DpniCoreDirectory => Path.GetDirectoryName(typeof(TalrovelApplicationData).Assembly.Location);

        /// <summary>The report and options templates shipped with the program.</summary>
        public string DefaultOptionsDirectory => Path.Combine(DpniCoreDirectory, @"Templates\Configuration\");

        public string ProgramDataDirectory { get; }

        public string PrivateDocumentsDirectory => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Talrovel");

        public ConfigurationDataRepository ConfigurationDataRepository { get; }

        public IUserDataRepository UserDataRepository { get; }

        /// <summary>The program's folder under the user's temporary folder, created when missing.</summary>
        public static string GetTempDirectory()
        {
            var tempDirectory = Path.Combine(Path.GetTempPath(), "Talrovel");
            Directory.CreateDirectory(tempDirectory);
            return tempDirectory;
        }
    }
}
