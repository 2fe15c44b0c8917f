/*
 * Event data for a property-grid edit of Teilstrecke objects: the property name, the edited items
 * and a refresh flag, all fixed by the constructor and read-only afterwards.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Teilstrecken
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Talrovel.Core.Hydraulic.Teilstrecken;

    public class TeilstreckenPropertyGridEditedEventArgs : EventArgs
    {
        public string PropertyName { get; }
        public bool RefreshAllPropertyGrids { get; }
        public IEnumerable<Teilstrecke> EditedTeilstrecken { get; }

        public TeilstreckenPropertyGridEditedEventArgs(string propertyName, IEnumerable<Teilstrecke> editedTeilstrecken, bool refreshAllPropertyGrids)
        {
            this.PropertyName = propertyName;
            this.RefreshAllPropertyGrids = refreshAllPropertyGrids;
            // ToArray takes a snapshot of the sequence here, so a deferred query runs only once
            // and later changes to the caller's collection are not seen; a null sequence throws
            // ArgumentNullException.
            this.EditedTeilstrecken = editedTeilstrecken.ToArray();
        }
    }
}
