/*
 * Runs one faceted search dialog over a set of objects and turns its outcome into selection
 * changes through three assignable actions. ShowDialog builds the property descriptions and the
 * view model, subscribes to FilterChanged and then waits on the viewer. While the dialog is open,
 * each filter change highlights the matches through AccentuationAction and stores them in
 * _lastSelectedObjects. On OK the stored matches go to SelectAction. On cancel the previous
 * selection is restored through SelectionOhneZoomAction. Subclasses provide the objects, the
 * previous selection, the header and the descriptions, and use CreateFacetedSearchProperty as the
 * shared attribute filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using Talrovel.Common.UiServices.ViewModels;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.SearchDialog
{
    using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;

    /// <summary>
    /// Basis-Klasse für SearchDialogPresenter
    /// </summary>
    /// <typeparam name="T">Der Typ der Ausgewählten Objekte.</typeparam>
    public abstract class SearchDialogPresenter<T> where T: class
    {
        /// <summary>
        /// Most recent filter result, wrapped lazily as Cast&lt;T&gt;. Each ShowDialog starts it with
        /// the unfiltered objects.
        /// </summary>
        private IEnumerable<T> _lastSelectedObjects;

        /// <summary>
        /// Die Action, die aufgerufen werden soll um die Objekte auszuwählen.
        /// </summary>
        public Action<IEnumerable<T>> AccentuationAction { get; set; }

        /// <summary>
        /// Die Action, die aufgerufen werden soll um die Objekte zu selektieren.
        /// </summary>
        public Action<IEnumerable<T>> SelectAction { get; set; }

        /// <summary>
        /// Gibt die Action an un die Objekte zu Selektieren ohne zu Zoomen.
        /// </summary>
        public Action<IEnumerable<T>> SelectionOhneZoomAction { get; set; }

        /// <summary>
        /// Gibt die aktuell selektierten Objekte an.
        /// </summary>
        protected abstract IEnumerable<T> SelectedObjects { get; }

        /// <summary>
        /// Gibt die vormals selektierten Objekte an.
        /// </summary>
        protected abstract IEnumerable<T> OldSelectedObjects { get; }

        /// <summary>
        /// Gibt den Header-Text des Dialogs an.
        /// </summary>
        protected abstract string HeaderText { get; }

        /// <summary>
        /// Erstellt die anzuzeigenden Facetten.
        /// </summary>
        /// <returns>Die Facetten als IEnumerable.</returns>
        protected abstract IEnumerable<FacetedSearchDialogViewModel.FacetedSearchProperty> CreateFacetedSearchProperties();

        /// <summary>
        /// Erstellt ein FacetedSearchProperty für die angegegbene PropertyInfo.
        /// </summary>
        /// <param name="propertyInfo">Die PropertyInfo.</param>
        /// <returns>Die erstelle FacetedSearchProperty</returns>
        protected static FacetedSearchDialogViewModel.FacetedSearchProperty CreateFacetedSearchProperty(PropertyInfo propertyInfo)
        {
            // Only properties carrying a DisplayAttribute qualify. Its name becomes the facet
            // label and its group name becomes GroupName.
            DisplayAttribute displayAttribute = propertyInfo.GetCustomAttributes(false).OfType<DisplayAttribute>().FirstOrDefault();

            if (displayAttribute == null)
            {
                return null;
            }

            // Properties marked as result properties never become facets.
            if (propertyInfo.GetCustomAttributes(false).OfType<IstErgebnisPropertyAttribute>().Any())
            {
                return null;
            }

            // The attribute is optional. When it is absent the property counts as enabled, and
            // only an explicit Enabled false excludes it.
            FacetedSearchAttribute facetedSearchAttribute = propertyInfo.GetCustomAttribute<FacetedSearchAttribute>();
            if (facetedSearchAttribute != null && !facetedSearchAttribute.Enabled)
            {
                return null;
            }

            // The expression is the CLR property name, so the facet reads the value by that name
            // from each item.
            return new FacetedSearchDialogViewModel.FacetedSearchProperty(
                propertyInfo.PropertyType,
                displayAttribute.GetName(),
                propertyInfo.Name,
                displayAttribute.GetGroupName());
        }

        /// <summary>
        /// Highlights first, then remembers the same matches for a possible OK.
        /// </summary>
        private void FacetFilterChanged(object sender, IEnumerable<object> filteredObjects)
        {
            Highlight(filteredObjects);
            _lastSelectedObjects = filteredObjects.Cast<T>();
        }

        /// <summary>
        /// Hebt die mitlebelebenden Objekte hervor.
        /// </summary>
        /// <param name="filteredObjects">Die Objekte, die hervorgehoben werden sollen.</param>
        private void Highlight(IEnumerable<object> filteredObjects)
        {
            // Cast<T> is lazy, so an item that is not a T fails only when the action enumerates
            // the sequence.
            AccentuationAction?.Invoke(filteredObjects.Cast<T>());
        }

        /// <summary>
        /// Zeigt den MessageBox mit dem angegebenen ViewModel.
        /// </summary>
        /// <param name="teilstreckenSearchDialogViewer">Der Message Dialog Viewer.</param>
        /// <returns>true wenn der Dialog mit Ok geschlossen wurde.</returns>
        public bool ShowDialog(IDialogViewer<FacetedSearchDialogViewModel> teilstreckenSearchDialogViewer)
        {
            // Materializes the subclass's possibly lazy query once, which runs the reflection and
            // attribute checks here.
            FacetedSearchDialogViewModel.FacetedSearchProperty[] facetedSearchProperties = this.CreateFacetedSearchProperties().ToArray();

            this._lastSelectedObjects = this.SelectedObjects.ToArray();
            FacetedSearchDialogViewModel viewModel = new FacetedSearchDialogViewModel(this.HeaderText, this.SelectedObjects, facetedSearchProperties);
            // Subscribing before the dialog is shown ensures filter changes made while it is open
            // reach this presenter.
            viewModel.FilterChanged += this.FacetFilterChanged;

            // Delegate equality compares target and method. When SelectAction and
            // AccentuationAction are the same handler, the selection is neither cleared here nor
            // set after OK, and highlighting alone stands for the selection. Otherwise the
            // selection is cleared without zooming, so only the highlights show while filtering.
            if (this.SelectAction != this.AccentuationAction)
            {
                this.SelectionOhneZoomAction?.Invoke(Enumerable.Empty<T>());
            }

            // Blocks until the dialog closes, and true means it was confirmed.
            bool result = teilstreckenSearchDialogViewer.ShowDialog(viewModel);
            if (result)
            {
                if (this.SelectAction != this.AccentuationAction)
                {
                    // Passes the last filter result, which is the unfiltered objects if no filter
                    // change happened while the dialog was open.
                    this.SelectAction?.Invoke(this._lastSelectedObjects);
                }
            }
            else
            {
                // On cancel the previous selection is restored without zooming, whether or not the
                // two actions are equal.
                this.SelectionOhneZoomAction?.Invoke(this.OldSelectedObjects);
            }

            return result;
        }
    }
}
