/*
 * Exposes the insulation systems of a catalogue sheet, and lists their designations by projecting
 * each system's Bezeichnung.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt1000
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    ///     Contains the data of Scaummstoffe- und Schaumstofffolien nach VDI 3805 Blatt 1000.
    /// </summary>
    public class Blatt1000Daten : BlattDaten
    {
        /// <summary>
        ///     Gets or sets the list of insulation systems.
        /// </summary>
        public DämmSystemDaten[] DämmSysteme { get; set; }

        /// <summary>
        ///     Gets all available designations.
        /// </summary>
        public override IReadOnlyList<string> Bezeichnungen
        {
            get
            {
                // Builds a new list on every read, keeping the order of DämmSysteme; if
                // DämmSysteme was never set, this throws.
                return this.DämmSysteme.Select(s => s.Bezeichnung).ToList();
            }
        }
    }
}
