/*
 * The Talrovel base as the modules and the heat-load document use it (ITalrovelBase): the folder of
 * the Talrovel DLLs (symbols, configuration files), the licences it was handed, the installation's
 * material options, the projects and the active one, the configuration parameters (the logo texts
 * the heat-load program prints) and the heat-load module HH. Written from its callers (DPNIBase,
 * DPNIPipeData, the label and symbol dialogs, HH, HHInstance, the heat-load document of 168 and the
 * logo settings of 271). A licence that it was not handed answers Lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Talrovel.Common.Installation;
using Talrovel.Interface.Delegates;
using Talrovel.Interface.DHCI;
using Talrovel.Interface.LicenseServices;
using Talrovel.Interface.ProjectServices;

namespace Talrovel.Interface
{
    public partial class TalrovelBase : ITalrovelBase, IDisposable
    {
        private readonly IDictionary<TalrovelLicenses, License> licenses = new Dictionary<TalrovelLicenses, License>();
        private readonly Dictionary<string, string> configurationParameters = new Dictionary<string, string>();
        private readonly List<Project> projects = new List<Project>();
        private readonly List<TalrovelModule> modules = new List<TalrovelModule>();
        private readonly InstallationInfo installationInfo;
        private HH hh;

        public TalrovelBase()
        {
            DLLPath = Path.GetDirectoryName(typeof(TalrovelBase).Assembly.Location);
        }

        /// <param name="licenses">the licences of the interface modules (a licence not named is Lock)</param>
        /// <param name="installationInfo">the installation; its manufacturers are the material options with their start parameters</param>
        /// <param name="dllPath">the folder of the Talrovel DLLs and configuration files</param>
        public TalrovelBase(IDictionary<TalrovelLicenses, License> licenses, InstallationInfo installationInfo, string dllPath)
        {
            if (licenses != null)
                this.licenses = licenses;
            this.installationInfo = installationInfo;
            DLLPath = dllPath;
        }

        public event ActiveProjectChangedDelegate ActiveProjectChanged;

        public string DLLPath { get; }

        /// <summary>The project of the active window; there is only ever one.</summary>
        public Project ActiveProject { get; set; }

        public IDenHH HH => hh;

        public IEnumerable<Project> Projects => projects;

        /// <summary>The installation's material options (its manufacturers) with the start parameters of each.</summary>
        public IReadOnlyDictionary<string, string> OptionId2Params
            => (installationInfo?.Modules.Hersteller ?? new List<Hersteller>()).ToDictionary(h => h.Name, h => h.Params);

        /// <summary>The folder of the heat-load program W32_hhdd.exe: the one of the Talrovel interface.</summary>
        public static string GetTalrovelCalculationPath() => Path.GetDirectoryName(typeof(TalrovelBase).Assembly.Location);

        public License GetLicense(TalrovelLicenses license)
            => licenses.TryGetValue(license, out License value) ? value : License.Lock;

        public T GetModule<T>(string ModulID) where T : TalrovelModule
            => modules.OfType<T>().FirstOrDefault(m => m.ModulString == ModulID);

        public bool ConfigurationParameterExists(string key) => configurationParameters.ContainsKey(key);

        public string GetConfigurationParameter(string key)
            => configurationParameters.TryGetValue(key, out string value) ? value : null;

        public void SetConfigurationParameter(string key, string value) => configurationParameters[key] = value;

        /// <summary>
        /// The start parameter of the heat-load program: "company;parameters;option". The option is the
        /// one kept for the document (getActualOptionId) if the installation holds it, else the one the
        /// user picks (getOptionId, given the kept one), which is then kept (setActualOptionId); null
        /// when none is picked.
        /// </summary>
        public string GetStartParam(Func<string, string> getOptionId, Func<string> getActualOptionId, Action<string> setActualOptionId)
        {
            string optionId = getActualOptionId();
            if (string.IsNullOrEmpty(optionId) || !OptionId2Params.ContainsKey(optionId))
            {
                optionId = getOptionId(optionId);
                if (string.IsNullOrEmpty(optionId) || !OptionId2Params.ContainsKey(optionId))
                    return null;
                setActualOptionId(optionId);
            }
            return string.Join(";", installationInfo?.GetDerivat()?.Sortiment ?? "", OptionId2Params[optionId], optionId);
        }

        /// <summary>The company the heat-load program is started for: the parameters the installation gives the option (norm), else the company as given.</summary>
        public string GetToStartHHCompany(string company, string norm, string language)
            => norm != null && OptionId2Params.TryGetValue(norm, out string parameters) && !string.IsNullOrEmpty(parameters) ? parameters : company ?? "";

        /// <summary>The heat-load module for the heat-load document (one program, one project): the project is the demo project the module needs, outside Projects.</summary>
        public bool InitHHForHeizlastDocument()
        {
            hh = new HH(this) { HeizlastDocumentModus = true };
            modules.Add(hh);
            ActiveProject = new Project(IntPtr.Zero, Path.Combine(DLLPath, "Heizlast"), "", "", null);
            return hh.Open();
        }

        public void CloseHH()
        {
            if (hh == null)
                return;
            hh.Close();
            modules.Remove(hh);
            hh = null;
        }

        public Project ProjectNew(IntPtr parentHandle, string filename, string startParams)
        {
            Project project = new Project(parentHandle, filename, "", "", startParams);
            projects.Add(project);
            ActiveProject = project;
            foreach (TalrovelModule module in modules)
                module.ProjectOpen();
            ActiveProjectChanged?.Invoke(project);
            return project;
        }

        /// <summary>A new project whose start parameters come from the configuration (getConfig("StartParams")).</summary>
        public Project ProjectNew(IntPtr parentHandle, string filename, Func<string, string> getConfig)
            => ProjectNew(parentHandle, filename, getConfig("StartParams"));

        public Project ProjectOpen(IntPtr parentHandle, string ProjectName)
            => File.Exists(ProjectName) ? ProjectNew(parentHandle, ProjectName, (string)null) : null;

        public void ShowAboutBox()
        {
            MessageBox.Show(string.Join(Environment.NewLine, modules.Select(m => m.ModulInfo)
                .Select(info => $"{info.ModulName} {info.Version} ({info.DateString}): {info.Description}")), "Talrovel");
        }

        /// <summary>The building data (cover data) of the heat-load project.</summary>
        public void ShowCover()
        {
            hh?.ShowBuildingData();
        }

        /// <summary>The heat-load program opened, saved, changed or closed its project: the active project follows it; the answer is yes.</summary>
        internal void DHCI_FileAction(DHCIFileActionAttribute fileAction, string filename, string guid, ref bool answer)
        {
            if (ActiveProject != null && fileAction != DHCIFileActionAttribute.faNo)
                ActiveProject.Modified = fileAction == DHCIFileActionAttribute.faChanged;
            answer = true;
        }

        public void Dispose()
        {
            CloseHH();
            projects.Clear();
            ActiveProject = null;
        }
    }
}
