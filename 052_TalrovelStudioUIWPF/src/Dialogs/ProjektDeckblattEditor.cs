/*
 * Edits the active project's ProjektDeckblatt through ProjectDataEditor, supplying the licensed
 * assortment IDs, the ProgramData folder and the caller's canEditPostleitzahl flag, and saves only
 * when the editor returns true.
 */
using System.Linq;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.Printing.Contracts;
using Talrovel.Core.ProjectAndApplicationData.UI.Views.ProjectData;
using Talrovel.Studio.Engine.Services.Licensing;
using Talrovel.Studio.Services;

namespace Talrovel.Studio.UI.WPF.Dialogs
{
    internal class ProjektDeckblattEditor : IProjektDeckblattEditor
    {
        private readonly IProjectServices _projectServices;
        private readonly ILicenseService _licenseService;
        private readonly IApplicationFolders _applicationFolders;

        public ProjektDeckblattEditor(
            IProjectServices projectServices,
            ILicenseService licenseService,
            IApplicationFolders applicationFolders)
        {
            _projectServices = projectServices;
            _licenseService = licenseService;
            _applicationFolders = applicationFolders;
        }

        public bool Show(bool canEditPostleitzahl)
        {
            // Copies the license service's IDs into an array before the editor opens.
            var assortmentIds = _licenseService.AvailableAssortmentIds.ToArray();

            // Requires an active project; on a false result nothing is saved, and false is
            // returned to callers such as EditProjectDataCommand.
            if (!ProjectDataEditor.Show(_projectServices.ActiveProject.ProjektDeckblatt, assortmentIds, _applicationFolders.ProgramData, canEditPostleitzahl))
            {
                return false;
            }

            _projectServices.ActiveProject.SaveProjektDeckblatt();
            return true;
        }
    }
}
