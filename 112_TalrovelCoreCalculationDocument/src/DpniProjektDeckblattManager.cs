using System;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Core.ProjectAndApplicationData.ProjectData;
using Talrovel.ProjectDataStore;

namespace Talrovel.Core.Calculation.Document
{
    /// <summary>
    /// The cover sheet of a calculation document, kept in the document's project data store (and so
    /// saved and loaded with it). Setting or editing it calls the document's change callback.
    /// </summary>
    public class DpniProjektDeckblattManager : IProjektDeckblattManager
    {
        private readonly IProjectDataStore _projectDataStore;
        private readonly Action _projektDeckblattChanged;

        public DpniProjektDeckblattManager(IProjectDataStore projectDataStore, Action projektDeckblattChanged)
        {
            _projectDataStore = projectDataStore;
            _projektDeckblattChanged = projektDeckblattChanged;
        }

        public bool IsProjectDataAvailable => _projectDataStore.Contains<ProjektDeckblatt>();

        /// <summary>Null while the document has no cover sheet.</summary>
        public ProjektDeckblatt GetProjektDeckblatt()
        {
            return IsProjectDataAvailable ? _projectDataStore.GetItem<ProjektDeckblatt>() : null;
        }

        public void SetProjektDeckblatt(ProjektDeckblatt deckblatt)
        {
            _projectDataStore.SetItem(deckblatt);
            OnProjektDeckblattChanged();
        }

        public void OnProjektDeckblattChanged()
        {
            _projektDeckblattChanged();
        }
    }
}
