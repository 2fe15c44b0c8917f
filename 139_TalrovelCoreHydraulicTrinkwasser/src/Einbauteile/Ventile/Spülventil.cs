/*
 * Registers a flushing valve component with a computed zeta value whose Merkmale are
 * SpülventilMerkmale and whose product is used for sizing. Through IBauteilMitRegelungsMerkmalen,
 * it hands those same Merkmale out as its regulation settings.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Persistence;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile
{
    [Serializable]
    [BauteilRegistration]
    [ProduktErmittlungsVerhalten(ErlaubeNennweitenVerkleinerung = true)]
    [ProduktWirdFürDimensionierungGebraucht]
    [ComponentKind(componentTrade.Trinkwasser,componentKind.TrinkwasserSpulventil)]
    public class Spülventil : EinbauteilMitBerechnetemZetaWert<SpülventilMerkmale>, ISpülventil, IBauteilMitRegelungsMerkmalen
    {
        public override string[] TypNamen =>
            new string[] { Properties.Resources.BauteilTyp_VAV_mit_Motorantrieb };

        /// <summary>
        /// The result is typed as the base RegelungsMerkmale, so callers that need
        /// flushing-specific values such as IsTemperaturGeführt must cast it.
        /// </summary>
        public RegelungsMerkmale GetRegelungsMerkmale()
        {
            return Merkmale;
        }
    }
}
