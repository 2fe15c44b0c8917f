/*
 * Holds a zone control valve: Component's shared article and CAD data plus one pressure loss in
 * hPa. Either constructor sets it once, and it is read-only afterwards.
 */
using System;

using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;

namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen
{
    [Serializable]
    public sealed class Zonenregulierventil : Component
    {

        /// <summary>
        /// Stores the pressure loss unchecked and passes the shared values to Component in
        /// Component's order, with ausgelegterartikel first.
        /// </summary>
        public Zonenregulierventil(double druckverlust, Identifiers.ArticleNumber artikelnummer, string ausgelegterartikel, Cad.CadHandle bauteilhandle, string bauteilid , string bauteilklasse , string bauteilsymbol , Identifiers.ManufacturerId hersteller, string kurztext1, string kurztext2, int nennweite, string produktlink, string ortsKennzeichnungsSystem)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            DruckVerlust = druckverlust;
        }

        public Zonenregulierventil(ComponentData.ComponentData componentdata, double druckverlust)
            : base(componentdata)
        {
            DruckVerlust = druckverlust;
        }

        /// <summary>
        /// Shown under the short label dP with an F0 format, so no decimals are requested.
        /// </summary>
        [ValueDescription("dP ", Unit = "hPa", ValueFormat = "F0")]
        public double DruckVerlust { get; }
    }
}
