/*
 * Manages the open areas (Freifläche) of the drainage-area tool by closing the generic manager
 * base over Freifläche and FreiflächenSelection. All callbacks, options and the floor-plan flag go
 * to the base. This class adds only how a new area is made and flags that mark the manager as the
 * open-area kind rather than the roof-area kind.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.UI.Abwasser.Extensions;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Entwässerungsflächen
{
    /// <summary>
    /// ViewModel, welches sich um die Verwaltung der Freiflächen kümmert (as <see cref="DachflächenManagerViewModel"/> does for the roof areas).
    /// </summary>
    public class FreiflächenManagerViewModel : EntwässerungsflächenManagerViewModel<Freifläche, FreiflächenSelection>
    {
        /// <summary>
        /// Adds nothing of its own: every argument goes to the base unchanged and in the same
        /// order.
        /// </summary>
        public FreiflächenManagerViewModel(Func<FreiflächenSelection> getEntwässerungsflächenSelection, string defaultAbflussbeiwertId, AddAreaCallback addArea, EntwässerungsflächenPlacementDialogCallback entwässerungsflächenPlacementDialogCallback,
                                           Action<Entwässerungsfläche> raiseEntwässerungsflächeRemovedEvent, Action<bool, bool> raiseHatchEntwässerungsflächeEvent, RegenwasserOptionen regenwasserOptionen, bool istGrundriss)
            : base(getEntwässerungsflächenSelection, defaultAbflussbeiwertId, addArea, entwässerungsflächenPlacementDialogCallback, raiseEntwässerungsflächeRemovedEvent, raiseHatchEntwässerungsflächeEvent, regenwasserOptionen, istGrundriss)
        {
        }

        /// <inheritdoc />
        protected override Freifläche ErzeugeEntwässerungsfläche(IEnumerable<Freifläche> verfügbareFlächen, String abflussBeiwertId)
        {
            // The new area comes from the ErzeugeNeueFreifläche extension over the areas already
            // available, with the given abflussBeiwertId.
            return verfügbareFlächen.ErzeugeNeueFreifläche(abflussBeiwertId);
        }

        /// <inheritdoc />
        public override Boolean IsDachflächenViewModel => false;

        /// <inheritdoc />
        public override Boolean IsFreiflächenViewModel => true;
    }
}
