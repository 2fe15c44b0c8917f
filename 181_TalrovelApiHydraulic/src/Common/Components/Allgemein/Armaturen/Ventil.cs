/*
 * Holds a valve's shared article and CAD data in Component plus three hydraulic values: pressure
 * loss, Kvs value and zeta value. Each is set once by either constructor and is read-only after
 * that.
 */
using System;

using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;

using Talrovel.Api.Hydraulic.Identifiers;

using Talrovel.Api.Hydraulic.Cad;

namespace Talrovel.Api.Hydraulic.Common.Components.Allgemein.Armaturen
{
    [Serializable]
    public sealed class Ventil : Component
    {

        /// <summary>
        /// Stores the three values unchecked and independently. The code never derives one from
        /// another, so a caller must keep them consistent.
        /// </summary>
        public Ventil(double druckverlust, double kvswert, double zetawert , ArticleNumber artikelnummer, string ausgelegterartikel , CadHandle bauteilhandle, string bauteilid , string bauteilklasse , string bauteilsymbol , ManufacturerId hersteller, string kurztext1, string kurztext2, int nennweite, string produktlink, string ortsKennzeichnungsSystem)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            Druckverlust = druckverlust;
            KvsWert = kvswert;
            ZetaWert = zetawert;
        }

        /// <summary>
        /// Takes the same three values in the same order as the first constructor, with the shared
        /// data coming from componentdata.
        /// </summary>
        public Ventil(ComponentData.ComponentData componentdata, double druckverlust, double kvswert, double zetawert)
            : base(componentdata)
        {
            Druckverlust = druckverlust;
            KvsWert = kvswert;
            ZetaWert = zetawert;
        }

        [ValueDescription("Druckverlust", Unit = "hPa", ValueFormat = "F0")]
        public double Druckverlust { get; }

       
        [ValueDescription("Kvs-Wert", Unit = "m³/h", ValueFormat = "F2")]
        public double KvsWert { get; }

        [ValueDescription("Zetawert", ValueFormat = "F1")]
        public double ZetaWert { get; }
    }
}
