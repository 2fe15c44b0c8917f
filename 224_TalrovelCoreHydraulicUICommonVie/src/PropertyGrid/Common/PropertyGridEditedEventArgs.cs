/*
 * Carries the result of a property edit: the property name, whether all property grids should
 * refresh, and the edited view models. The constructor snapshots the view models with ToArray, so
 * later changes to the source do not alter the event data, and a null sequence throws
 * ArgumentNullException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Common
{
    internal class PropertyGridEditedEventArgs : EventArgs
    {
        public string PropertyName
        {
            get;
        }
        public bool RefreshAllPropertyGrids
        {
            get;
        }
        public IEnumerable<BasisPropertyEditorViewModel> EditedViewModels
        {
            get;
        }

        public PropertyGridEditedEventArgs(string propertyName, IEnumerable<BasisPropertyEditorViewModel> editedViewModels, bool refreshAllPropertyGrids)
        {
            PropertyName = propertyName;
            RefreshAllPropertyGrids = refreshAllPropertyGrids;
            EditedViewModels = editedViewModels.ToArray();
        }
    }
}
