/*
 * Pipe-section counterpart to the component presenter: it feeds the current and previous
 * pipe-section selections and its own header into the generic presenter. Facets come from the same
 * reflection pipeline. Properties of all distinct runtime types are merged by name and filtered by
 * attributes. Unlike the component presenter, they are then sorted by display name, and no fixed
 * facet is appended.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.SearchDialog
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using Talrovel.Core.Hydraulic.UI.Common.Properties;
    using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Teilstrecken;

    /// <summary>
    /// Präsentiert einen FacetedSearchDialog speziell für Teilstrecken.
    /// </summary>
    public class SearchDialogTeilstreckenPresenter : SearchDialogPresenter<TeilstreckeEditorViewModel>
    {
        /// <summary>
        /// C'tor.
        /// </summary>
        /// <param name="selectedTeilstrecken">Die selektierten Bauteile.</param>
        /// <param name="vormalsSelektierteTeilstrecken">Die vormals selektierten Bauteile.</param>
        public SearchDialogTeilstreckenPresenter(IEnumerable<TeilstreckeEditorViewModel> selectedTeilstrecken, IEnumerable<TeilstreckeEditorViewModel> vormalsSelektierteTeilstrecken)
        {
            SelectedTeilstrecken = selectedTeilstrecken;
            VormalsSelektierteTeilstrecken = vormalsSelektierteTeilstrecken;
        }

        /// <summary>
        /// Gibt die vormals selektierten Bauteile an.
        /// </summary>
        private IEnumerable<TeilstreckeEditorViewModel> VormalsSelektierteTeilstrecken { get; }

        /// <summary>
        /// Gibt die selektierten Bauteile an.
        /// </summary>
        public IEnumerable<TeilstreckeEditorViewModel> SelectedTeilstrecken { get; }

        /// <inherit />
        protected override IEnumerable<TeilstreckeEditorViewModel> SelectedObjects => this.SelectedTeilstrecken;

        /// <inherit />
        protected override IEnumerable<TeilstreckeEditorViewModel> OldSelectedObjects => this.VormalsSelektierteTeilstrecken;

        /// <inherit />
        protected override string HeaderText => Resources.SearchDialog_Finde_Teilstrecken;

        /// <inherit />
        protected override IEnumerable<FacetedSearchDialogViewModel.FacetedSearchProperty> CreateFacetedSearchProperties()
        {

            // Sorts by the DisplayAttribute name, not the property name, using the default
            // culture-sensitive string comparison. OrderBy is stable, so equal labels keep their
            // reflection order. An empty selection gives an empty list.
            IEnumerable<FacetedSearchDialogViewModel.FacetedSearchProperty> propertyInfos =
                this.SelectedTeilstrecken
                    .Select(ts => ts.GetType())
                    .Distinct()
                    .SelectMany(type => type.GetProperties())
                    .ToArray()
                    .Distinct(new PropertyByNameComparer())
                    .ToArray()
                    .Select(CreateFacetedSearchProperty)
                    .Where(f => f != null)
                    .OrderBy(t => t.Name);

            // Materializes here, so reflection and sorting run inside this call rather than when
            // the caller enumerates.
            return propertyInfos.ToArray();
        }
    }
}
