/*
 * Base of the waste-water consumers that lie at the start of a flow path (roof and yard drains,
 * ventilation, emergency outlets); it keeps the number of that flow path beside the component data.
 */
using System;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Identifiers;

namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Armaturen
{
    [Serializable]
    public abstract class WasteWaterConsumer : Component
    {
        protected WasteWaterConsumer(ArticleNumber artikelnummer, string ausgelegterartikel, CadHandle bauteilhandle, string bauteilid, string bauteilklasse,
            string bauteilsymbol, ManufacturerId hersteller, string kurztext1, string kurztext2, int nennweite, string produktlink, int fließwegnummer, string ortsKennzeichnungsSystem)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            FließwegNummer = fließwegnummer;
        }

        protected WasteWaterConsumer(ComponentData.ComponentData componentdata, int fließwegnummer) : base(componentdata)
        {
            FließwegNummer = fließwegnummer;
        }

        [ValueDescription("Fließwegnummer", ValueFormat = "F0")]
        public int FließwegNummer { get; }
    }
}
