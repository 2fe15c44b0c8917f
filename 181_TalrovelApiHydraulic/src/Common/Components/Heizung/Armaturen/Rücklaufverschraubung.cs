using System;
using System.Xml.Serialization;

using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;

namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen
{
    /// <summary>
    /// Rücklaufverschraubung - Component class
    /// </summary>
    [Serializable]
    public sealed class Rücklaufverschraubung : Component
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Rücklaufverschraubung"/> class.
        /// </summary>
        /// <param name="druckverlust">Druckverlust in hPa</param>
        /// <param name="druckverlustsoll">Druckverlust Soll in hPa</param>
        /// <param name="istvoreinzustellen">Ist voreinzustellen</param>
        /// <param name="kvmax">Kv-Wert max. in m³/h</param>
        /// <param name="kvmin">Kv-Wert min in m³/h</param>
        /// <param name="kvwertist">Kv-Wert Ist in m³/h</param>
        /// <param name="kvwertsoll">Kv-Wert Soll in m³/h</param>
        /// <param name="ventileinstellung">Ventileinstellung </param>
        /// <param name="artikelnummer">Artikelnummer</param>
        /// <param name="ausgelegterartikel">Artikelbezeichnung</param>
        /// <param name="bauteilhandle">CAD-Handle</param>
        /// <param name="bauteilid">Bauteil-ID</param>
        /// <param name="bauteilklasse">Bauteilklasse (Katalogsystem)</param>
        /// <param name="bauteilsymbol">Bauteilsymbol (Katalogsystem)</param>
        /// <param name="hersteller">Hersteller</param>
        /// <param name="kurztext1">Kurztext 1</param>
        /// <param name="kurztext2">Kurztext 2</param>
        /// <param name="nennweite">Nennweite</param>
        /// <param name="produktlink">Produktlink</param>
        /// <param name="ortsKennzeichnungsSystem">Ortskennzeichnungssystem</param>
        public Rücklaufverschraubung(
            double druckverlust,
            double druckverlustsoll,
            bool istvoreinzustellen,
            double kvmax,
            double kvmin,
            double kvwertist,
            double kvwertsoll,
            string ventileinstellung,
            ArticleNumber artikelnummer,
            string ausgelegterartikel,
            CadHandle bauteilhandle,
            string bauteilid,
            string bauteilklasse,
            string bauteilsymbol,
            ManufacturerId hersteller,
            string kurztext1,
            string kurztext2,
            int nennweite,
            string produktlink,
            string ortsKennzeichnungsSystem)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            DruckVerlust = druckverlust;
            DruckVerlustSoll = druckverlustsoll;
            IstVoreinzustellen = istvoreinzustellen;
            KvMax = kvmax;
            KvMin = kvmin;
            KvWertIst = kvwertist;
            KvWertSoll = kvwertsoll;
            Ventileinstellung = ventileinstellung;
        }

        /// <summary>
        /// Serialisationskonstruktor
        /// </summary>
        /// <param name="componentdata">componentdata</param>
        public Rücklaufverschraubung(ComponentData.ComponentData componentdata,
            string ventileinstellung,
            double druckverlust,
            double druckverlustsoll,
            double kvwertist,
            double kvwertsoll,
            bool istvoreinzustellen,
            double kvmax,
            double kvmin)
     : base(componentdata)
        {
            Ventileinstellung = ventileinstellung;
            DruckVerlust = druckverlust;
            DruckVerlustSoll = druckverlustsoll;
            KvWertIst = kvwertist;
            KvWertSoll = kvwertsoll;
            IstVoreinzustellen = istvoreinzustellen;
            KvMax = kvmax;
            KvMin = kvmin;
        }

        #region Public Properties

        /// <summary>
        /// Druckverlust
        /// </summary>
        [ValueDescription("dP ", Unit = "hPa", ValueFormat = "F0")]
        public double DruckVerlust { get; }

        /// <summary>
        /// dPsoll
        /// </summary>
        [ValueDescription("dP-Soll ", Unit = "hPa", ValueFormat = "F0")]
        public double DruckVerlustSoll { get; }

        /// <summary>
        /// IstVoreinzustellen
        /// </summary>
        [ValueDescription("Voreinstellung")]
        public bool IstVoreinzustellen { get; }

        /// <summary>
        /// Kv_Max
        /// </summary>
        [ValueDescription("Kv Max ", Unit = "m³/h", ValueFormat = "F2")]
        public double KvMax { get; }

        /// <summary>
        /// Kv_Min
        /// </summary>
        [ValueDescription("Kv Min ", Unit = "m³/h", ValueFormat = "F2")]
        public double KvMin { get; }

        /// <summary>
        /// kvwert_ist
        /// </summary>
        [ValueDescription("Kv-Ist", Unit = "m³/h", ValueFormat = "F2")]
        public double KvWertIst { get; }

        /// <summary>
        /// KvWertSoll
        /// </summary>
        [ValueDescription("Kv-Soll", Unit = "m³/h", ValueFormat = "F2")]
        public double KvWertSoll { get; }

        /// <summary>
        /// Ventileinstellung
        /// </summary>
        [ValueDescription("Einstellwert", Unit = "NV")]
        public string Ventileinstellung { get; }

        #endregion
    }
}
