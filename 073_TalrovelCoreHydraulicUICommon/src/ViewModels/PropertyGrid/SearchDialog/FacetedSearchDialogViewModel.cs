/*
 * Builds the dialog's filter facets once from the supplied property descriptions and exposes them
 * with the header text, the searchable items and an icon. The Type of each description chooses the
 * facet kind. Strings, doubles and nullable ints get their own facet classes. Bool, bool? and
 * every other type become string facets whose converter turns each value into display text.
 * Whoever applies the facets reports the current matches through OnFilterChanged, which passes
 * them on to FilterChanged subscribers such as the presenter.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.SearchDialog
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Reflection;
    using Talrovel.Common.DomainTypes.Globalization;
    using Talrovel.Common.DomainTypes.WpfConverter.Extensions;
    using Talrovel.Common.DomainTypes.WpfConverter.Services;
    using Talrovel.Core.Hydraulic.UI.Common.Properties;
    using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
    using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Teilstrecken;
    using Talrovel.Ui.Wpf.Graphics;
    using Talrovel.Ui.Wpf.ViewModels;
    using Talrovel.Utils.FacetedSearch.Facets;

    /// <summary>
    /// ViewModel für die Suche nach Bauteilen.
    /// </summary>
    public class FacetedSearchDialogViewModel : TalrovelDialogViewModel
    {
        /// <summary>
        /// C'tor.
        /// </summary>
        /// <param name="facetedSearchProperties">Die anzuzeigenden Facetten.</param>
        /// <param name="headerText">Header-Text</param>
        /// <param name="items">Die durchsuchbaren Objekte.</param>
        public FacetedSearchDialogViewModel(string headerText, IEnumerable<object> items, IEnumerable<FacetedSearchProperty> facetedSearchProperties)
        {
            HeaderText = headerText;
            Items = items;
            // ToArray runs the lazy iterator exactly once, so each facet is a single lasting
            // instance. Without it, every enumeration of Facets would rerun CreateFacets and
            // create fresh facet objects, dropping any filter state held on the earlier ones.
            Facets = CreateFacets(facetedSearchProperties).ToArray();
            // The icon is read from a resource in the executing assembly at this relative path, so
            // the image has to stay embedded under that name.
            Image = ImageHelper.CreateBitmapImageFromResource(System.Reflection.Assembly.GetExecutingAssembly(), @"Images\magnifying_glass_48.png");
        }

        /// <summary>
        /// Image.
        /// </summary>
        public System.Windows.Media.ImageSource Image { get; }

        /// <summary>
        /// Iterator that yields one facet per property, in input order, and every facet gets
        /// CollapsedCount 5. Types are matched by exact equality, so for example int, float or
        /// decimal do not hit a typed branch and fall through to the repository lookup at the end.
        /// </summary>
        private IEnumerable<FacetBase> CreateFacets(IEnumerable<FacetedSearchProperty> properties)
        {

            foreach (FacetedSearchProperty propertyInfo in properties)
            {
                if (propertyInfo.Type == typeof(string))
                {
                    var facet = new StringFacet {DisplayName = propertyInfo.Name, Expression = propertyInfo.Expression, CollapsedCount = 5};
                    yield return facet;
                }
                else if (propertyInfo.Type == typeof(double))
                {
                    // The range step of 5 is applied to every double property, whatever its
                    // magnitude.
                    var facet = new DoubleRangeFacet {DisplayName = propertyInfo.Name, Expression = propertyInfo.Expression, Step = 5, CollapsedCount = 5};
                    yield return facet;
                }
                else if (propertyInfo.Type == typeof(int?))
                {
                    // Nullable ints use the private NullableIntFacet subclass.
                    var facet = new NullableIntFacet { DisplayName = propertyInfo.Name, Expression = propertyInfo.Expression, CollapsedCount = 5 };
                    yield return facet;
                }
                else if (propertyInfo.Type == typeof(bool))
                {
                    var facet = new StringFacet { DisplayName = propertyInfo.Name, Expression = propertyInfo.Expression, CollapsedCount = 5 };
                    // The raw value is cast to bool and shown as the localized yes or no text, so
                    // the user filters on those strings.
                    facet.Converter = o => (bool)o ? Resources.FacetedSearch_Ja : Resources.FacetedSearch_Nein;
                    yield return facet;
                }
                else if (propertyInfo.Type == typeof(bool?))
                {
                    var facet = new StringFacet { DisplayName = propertyInfo.Name, Expression = propertyInfo.Expression, CollapsedCount = 5 };
                    // Three-way mapping: null gives the "undefined" text, true gives yes and false
                    // gives no, so unset values get their own facet entry.
                    facet.Converter = o => ((bool?)o).HasValue ? ((bool?)o == true ? Resources.FacetedSearch_Ja : Resources.FacetedSearch_Nein) : Resources.FacetedSearch_undefiniert;
                    yield return facet;
                }
                else
                {
                    // For other types the repository is asked for value-type info by type and
                    // display name. When it finds one, values are shown in full-precision display
                    // form. Otherwise the value's own ToString is used.
                    var datenTyp = CommonValueTypeInfoRepository.TryGetCommonValueTypeInfo(propertyInfo.Type, propertyInfo.Name);
                    if (datenTyp != null)
                    {
                        var facet = new StringFacet(){DisplayName = propertyInfo.Name, Expression = propertyInfo.Expression, CollapsedCount = 5};
                        facet.Converter = o => datenTyp.GetGlobalDisplayString(o, Precision.Plus4);
                        yield return facet;
                    }
                    else
                    {
                        var facet = new StringFacet() {DisplayName = propertyInfo.Name, Expression = propertyInfo.Expression, CollapsedCount = 5};
                        facet.Converter = o => o.ToString();
                        yield return facet;
                    }
                }
            }

        }

        /// <summary>
        /// Gibt die Name und der Ausdruck, mitdenen das Filtern über Reflection
        /// gemacht wird
        /// </summary>
        public class FacetedSearchProperty
        {
            /// <summary>
            /// C'tor
            /// </summary>
            /// <param name="type">Der Typ der Eigenschaft</param>
            /// <param name="name">Name</param>
            /// <param name="expression">Der Expression um die Eigenschaft auszulesen.</param>
            /// <param name="groupName">Name</param>
            public FacetedSearchProperty(Type type, string name, string expression, string groupName)
            {
                Name = name;
                Expression = expression;
                GroupName = groupName;
                Type = type;
            }

            /// <summary>
            /// Der Name der Facette
            /// </summary>
            public string Name { get; }

            /// <summary>
            /// Der Ausdruck, mitdenen das Filtern über Reflection
            /// gemacht wird
            /// </summary>
            public string Expression { get; }

            /// <summary>
            /// Der Gruppenname
            /// </summary>
            public string GroupName { get; }

            /// <summary>
            /// Type
            /// </summary>
            public Type Type { get; }

            /// <summary>
            /// Translates the object as a string
            /// </summary>
            /// <returns>Returns a string that represents the property</returns>
            public override string ToString()
            {
                // Example: group "G", name "Länge", type Double and expression "Laenge" give
                // "G/Länge (Double): Laenge".
                return GroupName + "/" + Name + " (" + Type.Name + "): " + Expression;
            }
        }

        /// <summary>
        /// Adds nothing to Facet&lt;int?&gt;. It only gives the nullable-int case a concrete,
        /// non-generic class.
        /// </summary>
        private class NullableIntFacet : Facet<int?>
        {
            public NullableIntFacet()
            {
            }
        }

        /// <summary>
        /// Alle wichtigen durchsuchbaren Objekte
        /// </summary>
        public IEnumerable<object> Items { get; }

        /// <summary>
        /// Die zur Verfügung stehenden Facetten.
        /// </summary>
        public IEnumerable<FacetBase> Facets { get; }

        /// <summary>
        /// Die ausgewählten gefilterten Objekte auswählen.
        /// </summary>
        /// <param name="filteredItems">Die gefilterten Objekte.</param>
        public void OnFilterChanged(IEnumerable<object> filteredItems)
        {
            // Raised with the current matches. With no subscriber the call does nothing.
            FilterChanged?.Invoke(this, filteredItems);
        }

        /// <summary>
        /// Wird verwendet um die gefilterten Objekte auszuwählen.
        /// </summary>
        public event EventHandler<IEnumerable<object>> FilterChanged;

        /// <summary>
        /// Gibt den Header-Text des Dialogs an.
        /// </summary>
        public string HeaderText { get; }
    }
}
