/*
 * Gathers data for a support report: product and version, Windows version and bitness, installed
 * memory, processor name, plugin details, license and the command log. Most values are computed
 * when their property is read, so each read of UserInformation queries WMI and the environment
 * again. UserInformation joins the system part from GetUserInformation with the command log from
 * GetCommandLogs. The Windows-name helpers read _operatingSystem, which only GetWindowsVersion
 * sets, so they must run after it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management;
using System.Text;
using Microsoft.Win32;
using Talrovel.Licensing;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Infos;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Services.Licensing;
using Talrovel.Studio.Services;

namespace Talrovel.Studio.Engine.ViewModels
{
    public class SupportInfos
    {
        /// <summary>
        /// Set by GetWindowsVersion on each call and read by AppendServicePack, GetWin32NT and
        /// GetWin32Windows; it stays null until WindowsVersion has been read.
        /// </summary>
        private OperatingSystem _operatingSystem;
        private readonly IApplicationInfo _ApplicationInfo;
        private readonly ICommandInterpreter _CommandInterpreter;
        public License License;
        private readonly IProjectServices _ProjectServices;

        #region Public Properties

        public ObservableCollection<string> CommandLogs
        {
            get { return _CommandInterpreter.CommandLog; }
        }
        public string Company
        {
            get { return _ApplicationInfo.CompanyName; }
        }
        /// <summary>
        /// Holds the lazy iterator from GetPluginInfos, so each plugin's details are fetched when
        /// GetUserInformation walks the sequence, not at construction.
        /// </summary>
        public IEnumerable<KeyValuePair<string, string>> PluginInfos { get; set; }
        public string ProcessorName
        {
            get { return GetProcessorName(); }
        }
        public string ProductName
        {
            get { return _ApplicationInfo.ProductName; }
        }
        public string SupportMailAdress
        {
            get { return _ApplicationInfo.SupportMailAdress; }
        }
        public string UserInformation
        {
            get
            {
                StringBuilder info = new StringBuilder(GetUserInformation());
                info.AppendLine();
                info.AppendLine(GetCommandLogs());
                
                return info.ToString();
            }
        }
        public System.Version Version
        {
            get { return _ApplicationInfo.Version; }
        }
        public string WindowsVersion
        {
            get { return GetWindowsVersion(); }
        }
        public string XBitOperatingSystem
        {
            get
            {
                // Starts with a comma because GetUserInformation appends it straight after the
                // Windows name, giving text such as Windows 7, Service Pack 1, x64.
                if (!Environment.Is64BitOperatingSystem) return ", x86";
                return ", x64";
            }
        }
        public string ActiveCommand
        {
            get
            {
                // Falls back to the last command when none is running, so the report still names
                // the most recent one.
                StudioCommand command = _CommandInterpreter.ActiveCommand ??
                                        _CommandInterpreter.LastCommand;
                if (command == null)
                {
                    return "<Kein Befehl aktiv>";
                }
                return command.CommandLine;
            }
        }
        public string ApplicationName
        {
            get { return "Talrovel STUDIO"; }
        }
        public string InstalledRamInMB
        {
            get
            {
                return String.Format("Installierter Arbeitsspeicher: {0} MB", GetInstalledRamInMB());
            }
        }

        #endregion

        #region Private methods

        private double GetInstalledRamInMB()
        {
            using (var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMemory"))
            using (var results = searcher.Get())
            {
                // Capacity is each memory module's size in bytes; the sizes are summed and divided
                // by 1024², so two modules of 8589934592 bytes give 16384 MB.
                var capacity = results.Cast<ManagementObject>().Sum(o => Double.Parse(o["Capacity"].ToString()));
                return capacity / (Math.Pow(1024, 2));
            }
        }

        #endregion
        #region Constructor

        public SupportInfos(ILicenseService licenseService, IApplicationInfo applicationInfo, ICommandInterpreter commandInterpreter, IProjectServices projectServices, IPluginService pluginService)
        {
            _ProjectServices = projectServices;
            _CommandInterpreter = commandInterpreter;

            _ApplicationInfo = applicationInfo;
            License = licenseService.CurrentLicense;
            PluginInfos = GetPluginInfos(pluginService.LoadedPlugins);
        }

        #endregion

        #region Private Methods

        private string AppendServicePack()
        {
            // Empty or null service-pack text adds nothing, leaving just the Windows name.
            if (!String.IsNullOrEmpty(_operatingSystem.ServicePack))
            {
                return ", " + _operatingSystem.ServicePack;
            }
            return String.Empty;
        }

        private string GetCommandLogs()
        {
            // The header states how many log lines follow; an empty log gives a count of 0 and
            // only the header and its underline.
            StringBuilder commandLogInfo = new StringBuilder(String.Format("Die letzten {0} ausgeführten Befehle:", CommandLogs.Count));
            commandLogInfo.AppendLine();
            commandLogInfo.AppendLine("============================");
            foreach (string line in CommandLogs)
            {
                commandLogInfo.AppendLine(line);
            }
            return commandLogInfo.ToString();
        }

        private string GetProcessorName()
        {
            using (var key = Registry.LocalMachine.OpenSubKey("HARDWARE\\DESCRIPTION\\System\\CentralProcessor\\0"))
            {
                // Reads the name of the first processor; if the value is absent, the result is an
                // empty string.
                return (string)key.GetValue("ProcessorNameString", "");
            }
        }

        private string GetUserInformation()
        {
            StringBuilder sysInfo = new StringBuilder();
            // A null Version leaves the text after the tab empty.
            sysInfo.AppendLine(ProductName + "\t" + (Version != null ? Version.ToString() : ""));
            sysInfo.AppendLine();
            sysInfo.Append(WindowsVersion);
            sysInfo.AppendLine(XBitOperatingSystem);
            sysInfo.AppendLine();
            sysInfo.AppendLine(InstalledRamInMB);
            sysInfo.AppendLine();
            sysInfo.AppendLine("Installierte CAD-Systeme:");
            sysInfo.AppendLine("==================");
            
            foreach (var pluginInfo in PluginInfos)
            {
                sysInfo.AppendLine(pluginInfo.Key + "\t" + pluginInfo.Value);
            }
            return sysInfo.ToString();
        }

        private string GetWin32NT()
        {
            // Maps NT version numbers to names, for example 6.1 to Windows 7. Any pair not listed
            // returns null, which the caller's string concatenation treats as empty, so only the
            // service-pack suffix remains.
            switch (_operatingSystem.Version.Major)
            {
                case 4:
                    return "Windows NT 4.0";
                case 5:
                    switch (_operatingSystem.Version.Minor)
                    {
                        case 0:
                            return "Windows 2000";
                        case 1:
                            return "Windows XP";
                        case 2:
                            return "Windows Server 2003";
                    }
                    break;
                case 6:
                    switch (_operatingSystem.Version.Minor)
                    {
                        case 0:
                            return "Vista";
                        case 1:
                            return "Windows 7";
                    }
                    break;
            }
            return null;
        }

        private string GetWin32Windows()
        {
            // On the Win32Windows platform only the minor number decides: 10 is Windows 98, 90 is
            // Windows Me, and any other value gives null.
            switch (_operatingSystem.Version.Minor)
            {
                case 10:
                    return "Windows 98";
                case 90:
                    return "Windows Me";
            }
            return null;
        }

        private string GetWindowsVersion()
        {
            // Refreshes the shared _operatingSystem before the helpers read it.
            _operatingSystem = Environment.OSVersion;

            switch (_operatingSystem.Platform)
            {
                case PlatformID.Win32Windows:
                    return GetWin32Windows() + AppendServicePack();
                case PlatformID.Win32NT:
                    return GetWin32NT() + AppendServicePack();
            }
            return "Unbekannte Windows-Version";
        }

        #endregion

        public IEnumerable<KeyValuePair<string, string>> GetPluginInfos(IEnumerable<IPlugin> plugins)
        {
            // Enumerates lazily: each plugin's GetInfos is called only when the result is
            // iterated, and it is called again on every iteration.
            foreach (var plugin in plugins)
            {
                foreach (var info in plugin.GetInfos())
                {
                    yield return info;
                }
            }
        }
    }
}
