/*
 * Represents a downpipe support as a sealed component that carries only the shared component data.
 * The first constructor forwards the separate fields to Component, moving ausgelegterartikel ahead
 * of artikelnummer and bauteilid behind kurztext2. The second takes a prepared ComponentData
 * object, and neither stores anything further.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;
using System;

namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Armaturen
{
    /// <summary>
    /// Material "Fallrohrstütze" (seit Version 3.1) - SAP Baustein
    /// Abschreibungsgruppie "7.12.1.5"
    /// xsd Abschnitt 1.7.12.1.5
    /// </summary>
    [Serializable]
    public sealed class Fallrohrstütze : Component
    {
        public Fallrohrstütze(ArticleNumber artikelnummer,
            String ausgelegterartikel, CadHandle bauteilhandle, String bauteilid, String bauteilklasse, String bauteilsymbol, ManufacturerId hersteller,
            String kurztext1, String kurztext2, Int32 nennweite, String produktlink, string ortsKennzeichnungsSystem)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
        }

        public Fallrohrstütze(ComponentData.ComponentData componentData) : base(componentData)
        {
        }
    }
}
