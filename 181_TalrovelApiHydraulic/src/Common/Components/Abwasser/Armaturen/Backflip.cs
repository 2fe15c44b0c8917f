/*
 * Represents a Backflip fitting that carries only the shared component data and has no fields of
 * its own. One constructor passes the separate shared fields to Component, reordered to match the
 * base signature. The other hands a ComponentData object straight to the base, and the sealed
 * class adds nothing else.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;
using System;

namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Armaturen
{
    /// <summary>
    /// Backflip (seit Version 2024)
    /// Absschreibungsgruppe "1.7.12.3.5"
    /// xsd Abschnitt 1.7.12.3.5
    /// </summary>
    [Serializable]
    public sealed class Backflip : Component
    {
        public Backflip(ArticleNumber artikelnummer,
            String ausgelegterartikel, CadHandle bauteilhandle, String bauteilid, String bauteilklasse, String bauteilsymbol, ManufacturerId hersteller,
            String kurztext1, String kurztext2, Int32 nennweite, String produktlink, string ortsKennzeichnungsSystem)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
        }

        public Backflip(ComponentData.ComponentData componentData) : base(componentData)
        {
        }
    }
}
