/*
 * Supplies the component-specific parts of the generic search presenter: the current and previous
 * component selections, the header text and the facet descriptions. Facets come from reflection
 * over the public properties of every distinct runtime type among the selected components.
 * Same-named properties are merged through PropertyByNameComparer and then filtered by the base
 * class's attribute rules, and a fixed component-type facet is added at the end.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.SearchDialog
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using Talrovel.Core.Hydraulic.UI.Common.Properties;
    using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;

    /// <summary>
    /// Präsentiert einen FacetedSearchDialog speziell für Bauteile.
    /// </summary>
    public class SearchDialogBauteilePresenter : SearchDialogPresenter<BasisBauteilPropertyEditorViewModel>
    {
        /// <summary>
        /// C'tor.
        /// </summary>
        /// <param name="selectedBauteile">Die selektierten Bauteile.</param>
        /// <param name="vormalsSelectedBauteile">Die vormals selektierten Bauteile.</param>
        public SearchDialogBauteilePresenter(IEnumerable<BasisBauteilPropertyEditorViewModel> selectedBauteile, IEnumerable<BasisBauteilPropertyEditorViewModel> vormalsSelectedBauteile)
        {
            SelectedBauteile = selectedBauteile;
            VormalsSelectedBauteile = vormalsSelectedBauteile;
        }

        /// <summary>
        /// Gibt die vormals selektierten Bauteile an.
        /// </summary>
        private IEnumerable<BasisBauteilPropertyEditorViewModel> VormalsSelectedBauteile { get; }

        /// <summary>
        /// Gibt die selektierten Bauteile an.
        /// </summary>
        public IEnumerable<BasisBauteilPropertyEditorViewModel> SelectedBauteile { get; }

        /// <inherit />
        protected override IEnumerable<BasisBauteilPropertyEditorViewModel> SelectedObjects => this.SelectedBauteile;

        /// <inherit />
        protected override IEnumerable<BasisBauteilPropertyEditorViewModel> OldSelectedObjects => this.VormalsSelectedBauteile;

        /// <inherit />
        protected override string HeaderText => Resources.SearchDialog_Finde_Bauteile;

        /// <inherit />
        protected override IEnumerable<FacetedSearchDialogViewModel.FacetedSearchProperty> CreateFacetedSearchProperties()
        {
            // Worked trace: if two selected types both declare "Nennweite", Distinct with the name
            // comparer keeps only the first one found. An empty selection yields no reflected
            // facets. The final Select and Where stay lazy, so attribute filtering runs when the
            // caller enumerates the result, and ShowDialog does that once via ToArray.
            IEnumerable<FacetedSearchDialogViewModel.FacetedSearchProperty> propertyInfos =
                this.SelectedBauteile
                    .Select(bauteil => bauteil.GetType())
                    .Distinct()
                    .SelectMany(type => type.GetProperties())
                    .ToArray()
                    .Distinct(new PropertyByNameComparer())
                    .ToArray()
                    .Select(CreateFacetedSearchProperty)
                    .Where(f => f != null);

            // Appended last with the nested expression "RohrnetzBauteil.DisplayName", which is
            // read on each item. Its string type makes it a plain StringFacet.
            return propertyInfos.Concat(new[]
            {
                new FacetedSearchDialogViewModel.FacetedSearchProperty(typeof(string), Resources.SearchDialogBauteilePresenter_Bauteiltyp, "RohrnetzBauteil.DisplayName", Resources.BauteilMitBauteilIdPropertyEditorViewModel_GroupName_Bauteildaten)
            });
        }
    }

    /// <summary>
    /// Treats two properties as equal when their names match, ignoring the declaring type and the
    /// property type. When names collide, the first property's type decides which facet kind is
    /// built.
    /// </summary>
    internal class PropertyByNameComparer : IEqualityComparer<PropertyInfo>
    {
        public bool Equals(PropertyInfo x, PropertyInfo y)
        {
            return x.Name.Equals(y.Name);
        }

        public int GetHashCode(PropertyInfo obj)
        {
            return obj.Name.GetHashCode();
        }
    }
}
