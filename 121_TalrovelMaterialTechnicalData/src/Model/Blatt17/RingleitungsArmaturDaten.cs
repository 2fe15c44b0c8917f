/*
 * Extends the shared product data with a single boolean inliner-compatibility flag.
 */
using Talrovel.VDIErweiterungen.Model.Blatt17;

namespace Talrovel.Material.TechnicalData.Model.Blatt17
{
    public class RingleitungsArmaturDaten : ProduktDaten
    {
        public bool IsInlinerCompatible { get; set; }
    }
}
