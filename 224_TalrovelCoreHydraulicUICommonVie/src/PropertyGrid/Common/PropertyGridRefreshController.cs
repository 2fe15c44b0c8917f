/*
 * Merges the setter notifications from several editor view models into a single PropertyGridEdited
 * event per edit. OnSetProperty counts the view models that declare a property with the given
 * name, counts down once per call, and raises the event when the count reaches zero. ViewModels
 * must be assigned before the first call, because the query reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Common
{
    internal class PropertyGridRefreshController : IPropertyGridRefreshController
    {
        private int _refreshCounter;
        private string _currentPropertyName;

        public IEnumerable<object> ObjectsToEdit
        {
            get;
        }
        public IEnumerable<BasisPropertyEditorViewModel> ViewModels
        {
            get;
            internal set;
        }
        public event PropertyGridEditedEventHandler PropertyGridEdited;

        public void OnSetProperty(string propertyName, bool refreshAllPropertyGrids)
        {
            // Opens a batch when none is running. Three view models with a "Length" property set
            // the counter to 3, and the third call brings it to 0 and raises the event. If none
            // match, the counter drops to -1, nothing fires, and the next call starts over.
            if (_refreshCounter <= 0)
            {
                _currentPropertyName = propertyName;
                _refreshCounter = GetEditedViewModels(propertyName).Count();
            }

            // Counts down whatever name is passed, so a call for another property during an open
            // batch counts toward that batch.
            _refreshCounter--;

            if (_refreshCounter == 0)
            {
                PropertyGridEdited?.Invoke(this, new PropertyGridEditedEventArgs(propertyName, GetEditedViewModels(propertyName), refreshAllPropertyGrids));
                _currentPropertyName = null;
            }
        }

        public PropertyGridRefreshController(IEnumerable<object> objectsToEdit)
        {
            // An existing array is kept as-is, and any other sequence is materialized once.
            ObjectsToEdit = objectsToEdit as object[] ?? objectsToEdit.ToArray();
        }

        private IEnumerable<BasisPropertyEditorViewModel> GetEditedViewModels(string name)
        {
            if (String.IsNullOrEmpty(name))
            {
                // A null or empty name counts every view model.
                return ViewModels;
            }

            // Distinct makes a view model count once even if reflection reports several properties
            // with that name, such as one hidden with new.
            return ViewModels.Select(viewModel => new { viewModel, properties = viewModel.GetType().GetProperties() })
                .SelectMany(a => a.properties, (a, property) => new { a, property })
                .Where(a => a.property.Name == name)
                .Select(entry => entry.a.viewModel)
                .Distinct();
        }
    }
}
