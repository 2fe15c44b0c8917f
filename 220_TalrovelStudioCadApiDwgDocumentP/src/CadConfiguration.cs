/*
 * Defines the user-editable CAD base settings as a configuration section. The default DWG file
 * version, the drawing-header template and the block directory are stored properties. The list of
 * file versions and the default CAD system are computed on each read and never saved. Both path
 * getters check the stored value against the file system on every read. If the check fails, they
 * fall back to folders resolved through the service locator. Setters store values unchecked.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using Talrovel.Common;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.Utilities;
using Talrovel.Studio.CadApi.Configuration;
using Talrovel.Studio.Engine.Resolver;

namespace Talrovel.Studio.CadApi.DwgDocumentProvider
{
    [UserEditableConfigurationSection("CAD/Basiseinstellungen")]
    public class CadConfiguration : ExtendedConfigurationSection
    {

        public IEnumerable<CadFileVersion> AvailableCadFileVersions
        {
            get { return EnumHelper.GetValues<CadFileVersion>(); }
        }

        [ConfigurationProperty("DefaultFileVersion", DefaultValue = CadFileVersion.Dwg2007)]
        public CadFileVersion DefaultFileVersion
        {
            get
            {
                CadFileVersion result;
                // If the stored text names no CadFileVersion member, TryParse leaves result at the
                // enum's default value, and the getter returns that.
                Enum.TryParse<CadFileVersion>(this["DefaultFileVersion"].ToString(), out result);
                return result;
            }
            set { this["DefaultFileVersion"] = value; }
        }


        public CadVersion DefaultCADSystem
        {
            get
            {
                // FirstOrDefault yields null when no supported version has this name, so callers
                // get null rather than an exception.
                return CadVersionRegistry.Instance.SupportedVersions.FirstOrDefault(v => v.Name == "LorviRen");   
            }

        }

        [ConfigurationProperty("ZeichenkopfDwgName")]
        public string ZeichenkopfDwgName
        {
            get
            {
                // The existence check runs again on every read, so a file deleted after it was set
                // also yields the template path.
                if (String.IsNullOrEmpty((string)this["ZeichenkopfDwgName"]) || !File.Exists((string)this["ZeichenkopfDwgName"]))
                {
                    return Path.Combine(ServiceLocator.Resolve<IApplicationFolders>().ApplicationDirectory, @"Templates\CAD\Zeichnungskopf-DWG.dwg");
                }
                
                return (string)this["ZeichenkopfDwgName"];
            }

            set
            {
                this["ZeichenkopfDwgName"] = value;
            }
        }

        [ConfigurationProperty("BlockDirectory")]
        public string BlockDirectory
        {
            get
            {
                var empty = String.IsNullOrEmpty((string)this["BlockDirectory"]);
                var present = Directory.Exists((string)this["BlockDirectory"]);

                if (empty || !present)
                {
                    return Path.Combine(ServiceLocator.Resolve<IApplicationFolders>().GlobalDirectory, "Custom", "Blöcke");
                }

                return (string)this["BlockDirectory"];
            }

            set
            {
                this["BlockDirectory"] = value;
            }
        }



    }
}
