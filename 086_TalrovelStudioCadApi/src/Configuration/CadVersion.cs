/*
 * Describes the CAD versions the application knows about and keeps one process-wide registry of
 * them. Each version supplies its own install check and start logic. RegisterCadVersion adds a
 * version to the supported list and, if its IsInstalled check returns true at that moment, to the
 * installed list as well. Both properties return the live lists, so callers see later
 * registrations.
 */
using System.Collections.Generic;
using Talrovel.Common.Graphics;
using Talrovel.Studio.CadApi.DocumentHandling;

namespace Talrovel.Studio.CadApi.Configuration
{
    public abstract class CadVersion
    {
        public string DisplayName { get; set; }
        public string Name { get; set; }
        public LazyLoadedImage Image { get; set; }

        public double VersionNr { get; set; }
        public string AppProgID { get; set; }
        public string ArxFile { get; set; }
        public string RegistryKey { get; set; }
        public string CadRegistryPath { get; set; }
        public string CadExePath { get; set; }

        public abstract bool IsInstalled();
        public abstract ICadApplication CreateAndStartApplication(string fileName);

        public override string ToString()
        {
            return DisplayName;
        }
    }

    public class CadVersionRegistry
    {
        private static CadVersionRegistry _Instance;
        private readonly List<CadVersion> _supportedVersions = new List<CadVersion>();
        private readonly List<CadVersion> _installedVersions = new List<CadVersion>();

        private CadVersionRegistry()
        {
        }

        /// <summary>
        /// Created on first access. Every caller shares this single registry.
        /// </summary>
        public static CadVersionRegistry Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new CadVersionRegistry();
                }
                return _Instance;
            }
        }

        public IEnumerable<CadVersion> SupportedVersions
        {
            get { return _supportedVersions; }
        }

        public IEnumerable<CadVersion> InstalledVersions
        {
            get { return _installedVersions; }
        }

        /// <summary>
        /// IsInstalled is evaluated only once, here, so a version installed later is not added to
        /// the installed list. Registering the same object twice adds it twice to each list.
        /// </summary>
        public void RegisterCadVersion(CadVersion cadVersion)
        {
            _supportedVersions.Add(cadVersion);

            if (cadVersion.IsInstalled())
            {
                _installedVersions.Add(cadVersion);
            }
        }
    }
}
