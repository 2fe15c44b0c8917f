namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Verbraucher
{
    using Talrovel.Api.Hydraulic.Cad;
    using Talrovel.Api.Hydraulic.Common.ComponentData;
    using Talrovel.Api.Hydraulic.Identifiers;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Entspricht einem Wärmeverbraucher mit kv oder Zeta-Wert.
    /// </summary>
    [Serializable]
    [DisplayName("Wärmeverbraucher mit kv oder Zetawert")]
    public sealed class Wärmeverbrauchermitkvoderzetawert : ThermischerVerbraucherMitKvOderZetaWert
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="Wärmeverbrauchermitkvoderzetawert"/>-Klasse.
        /// </summary>
        /// <param name="druckverlust">Druckverlust.</param>
        /// <param name="gesamtfließweglänge">Gesamt-Fließweglänge.</param>
        /// <param name="inhalt">Inhalt.</param>
        /// <param name="kvswert">Kv-Sollwert.</param>
        /// <param name="leistung">Leistung.</param>
        /// <param name="massenstrom">Massenstrom.</param>
        /// <param name="rücklauffließweglänge">Rücklauf-Fließweglänge.</param>
        /// <param name="rücklauftemperatur">Rücklauftemperatur.</param>
        /// <param name="vorlauffließweglänge">Vorlauf-Fließweglänge.</param>
        /// <param name="vorlauftemperatur">Vorlauftemperatur.</param>
        /// <param name="zetawert">Zeta-Wert.</param>
        /// <param name="artikelnummer">Artikelnummer.</param>
        /// <param name="ausgelegterartikel">Ausgelegter Artikel.</param>
        /// <param name="bauteilhandle">CAD handle.</param>
        /// <param name="bauteilid">Bauteil Id.</param>
        /// <param name="bauteilklasse">Kassenschlüssel.</param>
        /// <param name="bauteilsymbol">Objekttyp.</param>
        /// <param name="hersteller">Hersteller Id.</param>
        /// <param name="kurztext1">Kurztext 1.</param>
        /// <param name="kurztext2">Kurztext 2.</param>
        /// <param name="nennweite">Nennweite.</param>
        /// <param name="produktlink">Produktseite.</param>
        /// <param name="ortsKennzeichnungsSystem">Ortsbezeichnung.</param>
        public Wärmeverbrauchermitkvoderzetawert(
            double druckverlust,
            double gesamtfließweglänge,
            double inhalt,
            double kvswert,
            double leistung,
            double massenstrom,
            double rücklauffließweglänge,
            double rücklauftemperatur,
            double vorlauffließweglänge,
            double vorlauftemperatur,
            double zetawert,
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
            : base(druckverlust, gesamtfließweglänge, inhalt, kvswert, leistung, massenstrom, rücklauffließweglänge, rücklauftemperatur, vorlauffließweglänge, vorlauftemperatur, zetawert, artikelnummer, ausgelegterartikel, bauteilhandle, bauteilid, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, nennweite, produktlink, ortsKennzeichnungsSystem)
        {
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="Wärmeverbrauchermitkvoderzetawert"/>-Klasse.
        /// </summary>
        /// <param name="componentdata">Common component data.</param>
        /// <param name="gesamtfließweglänge">Gesamt-Fließweglänge.</param>
        /// <param name="rücklauffließweglänge">Rücklauf-Fließweglänge.</param>
        /// <param name="vorlauffließweglänge">Vorlauf-Fließweglänge.</param>
        /// <param name="inhalt">Inhalt.</param>
        /// <param name="leistung">Leistung.</param>
        /// <param name="massenstrom">Massenstrom.</param>
        /// <param name="rücklauftemperatur">Rücklauftemperatur.</param>
        /// <param name="vorlauftemperatur">Vorlauftemperatur.</param>
        /// <param name="druckverlust">Druckverlust in Landes-Einheit.</param>
        /// <param name="zetawert">Zeta-Wert.</param>
        /// <param name="kvswert">Kv-Sollwert.</param>
        public Wärmeverbrauchermitkvoderzetawert(
            ComponentData componentdata,
            double gesamtfließweglänge,
            double rücklauffließweglänge,
            double vorlauffließweglänge,
            double inhalt,
            double leistung,
            double massenstrom,
            double rücklauftemperatur,
            double vorlauftemperatur,
            double druckverlust,
            double zetawert,
            double kvswert)
            : base(componentdata, gesamtfließweglänge, rücklauffließweglänge, vorlauffließweglänge, inhalt, leistung, massenstrom, rücklauftemperatur, vorlauftemperatur, druckverlust, zetawert, kvswert)
        {
        }
    }
}
