/*
 * Gives read access to predefined values offered for selection. A type id selects the set of
 * values, and each value comes back as an IPickerRecord with a key, a display name and a
 * description.
 */
using System.Collections.Generic;

namespace Talrovel.Common.Services.Contracts.Persistence
{
    /// <summary>
    /// Bietet zugriff auf die gesetzlichen Vorgabewerten die zur Wahl angeboten werden.
    /// Die Verwaltung der Daten ist nicht im Applikationsbereich.
    /// 
    /// Die Daten selber setzen sich aus zwei Hauptkatoegorien zusammen:
    /// - Die Definition der zur Wahl angebotene Daten bzw. Vorgabewerten
    /// - Die Vorgabewerte selber
    /// 
    /// Die Definitionen sind im Definitionsdateien geregelt, die Vorgabewerten in Wertetabellen.
    /// </summary>
    public interface IPickerDataRepository
    {
        /// <summary>
        /// Gibt alle verfügbaren Vorgaben für den entsprechenden Typ zurück.
        /// </summary>
        IEnumerable<IPickerRecord> GetAvailableValues(string typeId);
    }

    /// <summary>
    /// Represents one offered value. Key, DisplayName and Description are read-only, while
    /// HerstellerId and Derivate can be set.
    /// </summary>
    public interface IPickerRecord
    {
        string HerstellerId { get; set; }
        string Derivate { get; set; }

        string Key { get; }
        string DisplayName { get; }
        string Description { get; }
    }
}
