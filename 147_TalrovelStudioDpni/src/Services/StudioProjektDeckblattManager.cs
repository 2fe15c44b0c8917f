using Talrovel.Common.ProjectData.Model;
using Talrovel.Core.ProjectAndApplicationData.ProjectData;
using Talrovel.Studio.Services;

namespace Talrovel.Studio.Dpni.Services
{
    /// <summary>
    /// The cover sheet of a drawing's calculation is the one of the Studio's active project; without an active
    /// project there is none.
    /// </summary>
    public class StudioProjektDeckblattManager : IProjektDeckblattManager
    {
        private readonly IProjectServices _projectServices;

        public StudioProjektDeckblattManager(IProjectServices projectServices)
        {
            _projectServices = projectServices;
        }

        public bool IsProjectDataAvailable => _projectServices.ActiveProject != null;

        public ProjektDeckblatt GetProjektDeckblatt() => _projectServices.ActiveProject?.ProjektDeckblatt;

        /// <summary>
        /// Writes the cover sheet into the active project's storage and reads it back from there.
        /// </summary>
        public void SetProjektDeckblatt(ProjektDeckblatt deckblatt)
        {
            var project = _projectServices.ActiveProject;
            if (project == null)
            {
                return;
            }

            project.ObjectRepository.SaveObjectUsingXmlSerialization(deckblatt, "ProjectDeckblatt", null);
            project.ReloadProjektDeckblatt();
        }

        /// <summary>
        /// The cover sheet was edited in place: it is saved with the project.
        /// </summary>
        public void OnProjektDeckblattChanged()
        {
            _projectServices.ActiveProject?.SaveProjektDeckblatt();
        }
    }
}
