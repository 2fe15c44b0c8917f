using System;
using System.Collections.Generic;
using System.Windows;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.UI.Abwasser.Extensions;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Entwässerungsflächen
{
    /// <summary>
    /// ViewModel, welches sich um die Verwaltung der Dachflächen kümmert.
    /// </summary>
    public class DachflächenManagerViewModel : EntwässerungsflächenManagerViewModel<Dachfläche, DachflächenSelection>
    {
        #region Konstruktor

        /// <summary>
        /// Erzeugt eine neue Instanz von <see cref="DachflächenManagerViewModel"/>.
        /// </summary>
        /// <param name="getEntwässerungsflächenSelection">Abfrage nach der Entwässerungsflächenliste.</param>
        /// <param name="defaultAbflussbeiwertId">Default-Wert zum Abflussbeiwert.</param>
        /// <param name="addArea">Callback, um Entwässerungsflächen mehrere hinzuzufügen.</param>
        /// <param name="entwässerungsflächenPlacementDialogCallback">Variable um auf die Entwässerungsflächensetzung im Plan zu reagieren.</param>
        /// <param name="raiseEntwässerungsflächeRemovedEvent">Variable um zu informieren ob das Event gefeuert werden soll.</param>
        /// <param name="raiseHatchEntwässerungsflächeEvent">Variable um auf die Darstellung der Schraffur zu reagieren.</param>
        /// <param name="regenwasserOptionen">Optionen für Regenwasser</param>
        /// <param name="istGrundriss">Gibt es sich bei der Berechnung um ein Grundrissbauteil handelt.</param>
        public DachflächenManagerViewModel(Func<DachflächenSelection> getEntwässerungsflächenSelection, string defaultAbflussbeiwertId, AddAreaCallback addArea, EntwässerungsflächenPlacementDialogCallback entwässerungsflächenPlacementDialogCallback,
                                           Action<Entwässerungsfläche> raiseEntwässerungsflächeRemovedEvent, Action<bool, bool> raiseHatchEntwässerungsflächeEvent, RegenwasserOptionen regenwasserOptionen, bool istGrundriss)
            : base(getEntwässerungsflächenSelection, defaultAbflussbeiwertId, addArea, entwässerungsflächenPlacementDialogCallback, raiseEntwässerungsflächeRemovedEvent, raiseHatchEntwässerungsflächeEvent, regenwasserOptionen, istGrundriss)
        {

        }
        #endregion

        #region Methoden
        /// <inheritdoc />
        protected override Dachfläche ErzeugeEntwässerungsfläche(IEnumerable<Dachfläche> verfügbareFlächen, String abflussBeiwertId)
        {
            // Creation is delegated to the roof-area extension on the given available areas, so
            // this manager only ever produces Dachfläche instances; the runoff coefficient id is
            // forwarded unchanged.
            return verfügbareFlächen.ErzeugeNeueDachfläche(abflussBeiwertId);
        }
        #endregion

        #region Eigenschaften
        /// <inheritdoc />
        public override Boolean IsDachflächenViewModel
        {
            // Fixed to true so that consumers testing this flag treat this manager as the one for
            // roof areas; it must stay the opposite of IsFreiflächenViewModel.
            get { return true; }
        }

        /// <inheritdoc />
        public override Boolean IsFreiflächenViewModel
        {
            // Always false here, because a roof-area manager is never the open-area manager.
            // Changing only one of the two flags would mark it as both kinds or as neither.
            get { return false; }
        }
        #endregion

    }
}
