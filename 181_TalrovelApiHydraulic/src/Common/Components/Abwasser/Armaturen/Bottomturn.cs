/*
 * Represents a floor bend as a sealed component with no data beyond the shared fields. Its first
 * constructor forwards those fields to Component in the base's parameter order. Its second
 * constructor takes them ready-made as ComponentData, and nothing else is stored.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;
using System;

namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Armaturen
{
    /// <summary>
    /// Bodenbogen, raumseitiger Endpunkt einer Verrohrung bei Verbrauchern mit Fallrohranschluss
    /// </summary>
    [Serializable]
    public sealed class Bottomturn : Component
    {
        public Bottomturn(ArticleNumber artikelnummer,
            String ausgelegterartikel, CadHandle bauteilhandle, String bauteilid, String bauteilklasse, String bauteilsymbol, ManufacturerId hersteller,
            String kurztext1, String kurztext2, Int32 nennweite, String produktlink, string ortsKennzeichnungsSystem)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
        }

        public Bottomturn(ComponentData.ComponentData componentData) : base(componentData)
        {
        }
    }
}
