/*
 * Declares the 3D-view selection contract. Callers select components by handle with a
 * DpniSelectionMode, read back the HighlightType of each selected handle, and listen to
 * ComponentsHighlighted for changes. Two settable flags switch graying out of edited sections on
 * or off.
 */
using System;
using System.Collections.Generic;

namespace Talrovel.Core.Dpni.Contracts.Ui
{
    /// <summary>
    /// Stellt die Logik zum Selektieren von Objekten in der 3D-Ansicht dar.
    /// </summary>
    public interface IDpniSelection
    {
        /// <summary>
        /// Ereignis weist darauf hin, dass sich die Objekthervorhebung geändert hat.
        /// </summary>
        event EventHandler<ComponentsHighlightEventArgs> ComponentsHighlighted;

        /// <summary>
        /// Returns nothing, so a caller that needs the outcome reads GetCurrentSelection afterwards
        /// or listens to ComponentsHighlighted.
        /// </summary>
        void SelectComponents(IEnumerable<string> handles, DpniSelectionMode selectionMode, bool respectExistingSelection);

        /// <summary>
        /// Ruft die Informationen über die aktuelle Selektion ab. Der <see cref="IReadOnlyDictionary{TKey, TValue}"/>-Schlüssel stellt den Handle eines Objektes dar, der <see cref="HighlightType"/> den Grad der Hervorhebung des Objektes.
        /// </summary>
        IReadOnlyDictionary<string, HighlightType> GetCurrentSelection();
        /// <summary>
        /// Takes only a HighlightType, so every component it selects gets that one level, from
        /// Level1 down to GrayedOut.
        /// </summary>
        void SelectDefaultComponents(HighlightType type);

        /// <summary>
        /// Ruft ab oder legt fest, ob in der 3D-Ansicht geänderte Teilstrecken grauen sollen.
        /// </summary>
        bool IsGrayoutEditedSectionsActive { get; set; }

        /// <summary>
        /// Ruft ab oder legt fest, ob in der 3D-Ansicht geometrisch geänderte Teilstrecken grauen sollen.
        /// </summary>
        bool IsGrayoutEditedGeometricSectionsActive { get; set; }
    }
}
