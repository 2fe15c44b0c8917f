/*
 * Event data for a property grid edit: the edited property's name, the affected components,
 * whether all grids should refresh, and a settable AvoidOptionenChanged flag. The components are
 * copied into an array at construction, so a null sequence throws ArgumentNullException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile
{
    public class BauteilePropertyGridEditedEventArgs : EventArgs
    {
        public BauteilePropertyGridEditedEventArgs(string propertyName, IEnumerable<IRohrnetzBauteil> editedBauteile, bool refreshAllPropertyGrids)
        {
            PropertyName = propertyName;
            RefreshAllPropertyGrids = refreshAllPropertyGrids;
            EditedBauteile = editedBauteile.ToArray();
        }

        public string PropertyName { get; }

        public bool RefreshAllPropertyGrids { get; }

        public IEnumerable<IRohrnetzBauteil> EditedBauteile { get; }

        public bool AvoidOptionenChanged { get; set; }
    }
}
