/*
 * Event data for a property-grid edit of components: the property name, the edited components and
 * a refresh flag, all fixed by the constructor and read-only afterwards.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Bauteile
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Talrovel.Core.PipeNetwork.Model.Bauteile;

    public class BauteilePropertyGridEditedEventArgs : EventArgs
    {
        public string PropertyName { get; }
        public bool RefreshAllPropertyGrids { get; }
        public IEnumerable<IRohrnetzBauteil> EditedBauteile { get; }

        public BauteilePropertyGridEditedEventArgs(string propertyName, IEnumerable<IRohrnetzBauteil> editedBauteile, bool refreshAllPropertyGrids)
        {
            this.PropertyName = propertyName;
            this.RefreshAllPropertyGrids = refreshAllPropertyGrids;
            // ToArray takes a snapshot of the sequence here, so a deferred query runs only once
            // and later changes to the caller's collection are not seen; a null sequence throws
            // ArgumentNullException.
            this.EditedBauteile = editedBauteile.ToArray();
        }
    }
}
