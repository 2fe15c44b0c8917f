/*
 * Root of the project data dialog. It creates the eight page view models once and hands each of
 * them the same ProjektDeckblatt whenever Model is set, so all pages edit one shared object and
 * each runs its OnProjektDatenChanged hook. ViewModels re-exposes the base collection with the
 * page type by casting. The cast holds because the constructor fills the collection with
 * ProjektDatenContainerViewModel instances.
 */
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ProjectData
{
    internal class ProjektDeckblattViewModel : TreeViewDialogViewModel
    {
        private ProjektDeckblatt _model;

        public ProjektDeckblattViewModel()
        {
            ViewModels = CreateContainerViewModels().ToArray();
        }
        public new IEnumerable<ProjektDatenContainerViewModel> ViewModels { get => (IEnumerable<ProjektDatenContainerViewModel>)base.ViewModels; set => base.ViewModels = value; }

        public ProjektDeckblatt Model
        {
            get => _model;
            set
            {
                _model = value;
                UpdateViewModels();
            }
        }

        private void UpdateViewModels()
        {
            // Setting Model to null passes null to every page as well.
            foreach (var vm in ViewModels)
            {
                vm.ProjektDaten = Model;
            }
        }

        private static IEnumerable<ProjektDatenContainerViewModel> CreateContainerViewModels()
        {
            return new ProjektDatenContainerViewModel[]
            {
                new ArchitektViewModel(),
                new BauAmtViewModel(),
                new BauherrViewModel(),
                new BenutzerDefinierteDatenViewModel(),
                new LiegenschaftsDatenViewModel(),
                new MaterialauszugsOptionenViewModel(),
                new PlanerViewModel(),
                new ProjektDatenViewModel()
            };
        }
    }
}
