namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Verbraucher
{
    using Talrovel.Api.Hydraulic.Cad;
    using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
    using Talrovel.Api.Hydraulic.Common.ComponentData;
    using Talrovel.Api.Hydraulic.Identifiers;
    using System;

    /// <summary>
    /// Entspricht einem Ventilheizkörper.
    /// </summary>
    [Serializable]
    public sealed class Ventilheizkörper : Component
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="Ventilheizkörper"/> Klasse.
        /// </summary>
        /// <param name="autorität">Autorität.</param>
        /// <param name="druckverlust">Druckverlust in Landes-Einheit.</param>
        /// <param name="druckverlustmax">dP Max in Landes-Einheit.</param>
        /// <param name="etage">Etage.</param>
        /// <param name="gesamtfließweglänge">Fließweglänge gesamt in Meter.</param>
        /// <param name="heizflächenbeschreibung">Heizflächenbeschreibung.</param>
        /// <param name="heizflächendokument">Heizflächendokument.</param>
        /// <param name="heizflächennummer">Heizflächennummer.</param>
        /// <param name="heizkörperhöheinmillimeter">Heizkörperhöhe in Millimeter.</param>
        /// <param name="heizkörperlängeinmillimeter">Heizkörperlänge in Millimeter.</param>
        /// <param name="heizkörpertiefeinmillimeter">Heizkörpertiefe in Millimeter.</param>
        /// <param name="inhalt">Inhalt.</param>
        /// <param name="kvmax">Kv-Max in Landes-Einheit.</param>
        /// <param name="kvmin">Kv-Min in Landes-Einheit.</param>
        /// <param name="kvsollwert">Kv-Sollwert.</param>
        /// <param name="kvswert">Kv-Wert.</param>
        /// <param name="kvwertist">Kv-Ist-Wert in Landes-Einheit.</param>
        /// <param name="leistung">Leistung.</param>
        /// <param name="massenstrom">Massenstrom.</param>
        /// <param name="raumbezeichnung">Raumbezeichnung.</param>
        /// <param name="raumnummer">Raumnummer.</param>
        /// <param name="rücklauffließweglänge">Fließweglänge Rücklauf in Meter.</param>
        /// <param name="rücklauftemperatur">Rücklauftemperatur.</param>
        /// <param name="ventileinsatzproduktlink">Ventileinsatzproduktlink.</param>
        /// <param name="ventileinstellung">Ventileinstellung.</param>
        /// <param name="xpBand">XP-Band.</param>
        /// <param name="vorlauffließweglänge">Fließweglänge Vorlauf in Meter.</param>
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
        public Ventilheizkörper(
            double autorität,
            double druckverlust,
            double druckverlustmax,
            string etage,
            double gesamtfließweglänge,
            string heizflächenbeschreibung,
            string heizflächendokument,
            string heizflächennummer,
            double heizkörperhöheinmillimeter,
            double heizkörperlängeinmillimeter,
            double heizkörpertiefeinmillimeter,
            double inhalt,
            double kvmax,
            double kvmin,
            double kvsollwert,
            double kvswert,
            double kvwertist,
            double leistung,
            double massenstrom,
            string raumbezeichnung,
            string raumnummer,
            double rücklauffließweglänge,
            double rücklauftemperatur,
            string ventileinsatzproduktlink,
            string ventileinstellung,
            double xpBand,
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
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            this.Autorität = autorität;
            this.Druckverlust = druckverlust;
            this.DruckVerlustMax = druckverlustmax;
            this.Etage = etage;
            this.GesamtFließwegLänge = gesamtfließweglänge;
            this.HeizflächenBeschreibung = heizflächenbeschreibung;
            this.HeizflächenDokument = heizflächendokument;
            this.Heizflächennummer = heizflächennummer;
            this.HeizkörperHöheInMilliMeter = heizkörperhöheinmillimeter;
            this.HeizkörperLängeInMilliMeter = heizkörperlängeinmillimeter;
            this.HeizkörperTiefeInMilliMeter = heizkörpertiefeinmillimeter;
            this.Inhalt = inhalt;
            this.KvMax = kvmax;
            this.KvMin = kvmin;
            this.KvSollWert = kvsollwert;
            this.KvsWert = kvswert;
            this.KvWertIst = kvwertist;
            this.Leistung = leistung;
            this.Massenstrom = massenstrom;
            this.Raumbezeichnung = raumbezeichnung;
            this.Raumnummer = raumnummer;
            this.RücklaufFließwegLänge = rücklauffließweglänge;
            this.RücklaufTemperatur = rücklauftemperatur;
            this.VentilEinsatzProduktLink = ventileinsatzproduktlink;
            this.Ventileinstellung = ventileinstellung;
            this.XpBand = xpBand;
            this.VorlaufFließwegLänge = vorlauffließweglänge;
            this.VorlaufTemperatur = vorlauftemperatur;
            this.ZetaWert = zetawert;
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="Ventilheizkörper"/> Klasse.
        /// </summary>
        /// <param name="componentdata">Common component data.</param>
        /// <param name="ventileinstellung">Ventileinstellung.</param>
        /// <param name="xpBand">XP-Band.</param>
        /// <param name="gesamtfließweglänge">Fließweglänge gesamt in Meter.</param>
        /// <param name="rücklauffließweglänge">Fließweglänge Rücklauf in Meter.</param>
        /// <param name="vorlauffließweglänge">Fließweglänge Vorlauf in Meter.</param>
        /// <param name="inhalt">Inhalt.</param>
        /// <param name="leistung">Leistung.</param>
        /// <param name="massenstrom">Massenstrom.</param>
        /// <param name="rücklauftemperatur">Rücklauftemperatur.</param>
        /// <param name="vorlauftemperatur">Vorlauftemperatur.</param>
        /// <param name="heizflächenbeschreibung">Heizflächenbeschreibung.</param>
        /// <param name="druckverlust">Druckverlust in Landes-Einheit.</param>
        /// <param name="zetawert">Zeta-Wert.</param>
        /// <param name="heizflächendokument">Heizflächendokument.</param>
        /// <param name="etage">Etage.</param>
        /// <param name="heizflächennummer">Heizflächennummer.</param>
        /// <param name="raumbezeichnung">Raumbezeichnung.</param>
        /// <param name="raumnummer">Raumnummer.</param>
        /// <param name="heizkörperhöheinmillimeter">Heizkörperhöhe in Millimeter.</param>
        /// <param name="heizkörperlängeinmillimeter">Heizkörperlänge in Millimeter.</param>
        /// <param name="heizkörpertiefeinmillimeter">Heizkörpertiefe in Millimeter.</param>
        /// <param name="autorität">Autorität.</param>
        /// <param name="druckverlustmax">dP Max in Landes-Einheit.</param>
        /// <param name="kvmax">Kv-Max in Landes-Einheit.</param>
        /// <param name="kvmin">Kv-Min in Landes-Einheit.</param>
        /// <param name="kvwertist">Kv-Ist-Wert in Landes-Einheit.</param>
        /// <param name="kvsollwert">Kv-Sollwert.</param>
        /// <param name="kvswert">Kv-Wert.</param>
        /// <param name="ventileinsatzproduktlink">Ventileinsatzproduktlink.</param>
        public Ventilheizkörper(
            ComponentData componentdata,
            string ventileinstellung,
            double xpBand,
            double gesamtfließweglänge,
            double rücklauffließweglänge,
            double vorlauffließweglänge,
            double inhalt,
            double leistung,
            double massenstrom,
            double rücklauftemperatur,
            double vorlauftemperatur,
            string heizflächenbeschreibung,
            double druckverlust,
            double zetawert,
            string heizflächendokument,
            string etage,
            string heizflächennummer,
            string raumbezeichnung,
            string raumnummer,
            double heizkörperhöheinmillimeter,
            double heizkörperlängeinmillimeter,
            double heizkörpertiefeinmillimeter,
            double autorität,
            double druckverlustmax,
            double kvmax,
            double kvmin,
            double kvwertist,
            double kvsollwert,
            double kvswert,
            string ventileinsatzproduktlink)
            : base(componentdata)
        {
            this.Ventileinstellung = ventileinstellung;
            this.XpBand = xpBand;
            this.GesamtFließwegLänge = gesamtfließweglänge;
            this.RücklaufFließwegLänge = rücklauffließweglänge;
            this.VorlaufFließwegLänge = vorlauffließweglänge;
            this.Inhalt = inhalt;
            this.Leistung = leistung;
            this.Massenstrom = massenstrom;
            this.RücklaufTemperatur = rücklauftemperatur;
            this.VorlaufTemperatur = vorlauftemperatur;
            this.HeizflächenBeschreibung = heizflächenbeschreibung;
            this.Druckverlust = druckverlust;
            this.ZetaWert = zetawert;
            this.HeizflächenDokument = heizflächendokument;
            this.Etage = etage;
            this.Heizflächennummer = heizflächennummer;
            this.Raumbezeichnung = raumbezeichnung;
            this.Raumnummer = raumnummer;
            this.HeizkörperHöheInMilliMeter = heizkörperhöheinmillimeter;
            this.HeizkörperLängeInMilliMeter = heizkörperlängeinmillimeter;
            this.HeizkörperTiefeInMilliMeter = heizkörpertiefeinmillimeter;
            this.Autorität = autorität;
            this.DruckVerlustMax = druckverlustmax;
            this.KvMax = kvmax;
            this.KvMin = kvmin;
            this.KvWertIst = kvwertist;
            this.KvSollWert = kvsollwert;
            this.KvsWert = kvswert;
            this.VentilEinsatzProduktLink = ventileinsatzproduktlink;
        }

        /// <summary>
        /// Gets die Autorität.
        /// </summary>
        [ValueDescription("Autorität", ValueFormat = "F2")]
        public double Autorität { get; }

        /// <summary>
        /// Gets den Druckverlust in hPa.
        /// </summary>
        [ValueDescription("Druckverlust", Unit = "hPa", ValueFormat = "F0")]
        public double Druckverlust { get; }

        /// <summary>
        /// Gets den dP-Max in hPa.
        /// </summary>
        [ValueDescription("dP Max", Unit = "hPa", ValueFormat = "F0")]
        public double DruckVerlustMax { get; }

        /// <summary>
        /// Gets die Etage.
        /// </summary>
        [ValueDescription("Etage")]
        public string Etage { get; }

        /// <summary>
        /// Gets die Gesamt-Fließweglänge in Meter.
        /// </summary>
        [ValueDescription("Fließweglänge Gesamt", Unit = "m", ValueFormat = "F2")]
        public double GesamtFließwegLänge { get; }

        /// <summary>
        /// Gets die Heizflächenbeschreibung.
        /// </summary>
        [ValueDescription("Beschreibung")]
        public string HeizflächenBeschreibung { get; }

        /// <summary>
        /// Gets die Heizflächendokument.
        /// </summary>
        [ValueDescription("Heizflächendokument")]
        public string HeizflächenDokument { get; }

        /// <summary>
        /// Gets die Heizflächennummer.
        /// </summary>
        [ValueDescription("Heizflächennummer")]
        public string Heizflächennummer { get; }

        /// <summary>
        /// Gets die Heizkörperhöhe in Millimeter.
        /// </summary>
        [ValueDescription("Höhe", Unit = "mm", ValueFormat = "F0")]
        public double HeizkörperHöheInMilliMeter { get; }

        /// <summary>
        /// Gets die Heizkörperlänge in Millimeter.
        /// </summary>
        [ValueDescription("Länge", Unit = "mm", ValueFormat = "F0")]
        public double HeizkörperLängeInMilliMeter { get; }

        /// <summary>
        /// Gets die Heizkörpertiefe in Millimeter.
        /// </summary>
        [ValueDescription("Tiefe", Unit = "mm", ValueFormat = "F0")]
        public double HeizkörperTiefeInMilliMeter { get; }

        /// <summary>
        /// Gets den Inhalt in Liter.
        /// </summary>
        [ValueDescription("Inhalt", Unit = "l", ValueFormat = "F1")]
        public double Inhalt { get; }

        /// <summary>
        /// Gets den Kv-Max in m³/h.
        /// </summary>
        [ValueDescription("Kv Max ", Unit = "m³/h", ValueFormat = "F2")]
        public double KvMax { get; }

        /// <summary>
        /// Gets den Kv-Min in m³/h.
        /// </summary>
        [ValueDescription("Kv Min ", Unit = "m³/h", ValueFormat = "F2")]
        public double KvMin { get; }

        /// <summary>
        /// Gets den Kv-Sollwert in m³/h.
        /// </summary>
        [ValueDescription("Kv-Soll", Unit = "m³/h", ValueFormat = "F2")]
        public double KvSollWert { get; }

        /// <summary>
        /// Gets den Kv-Wert in m³/h.
        /// </summary>
        [ValueDescription("Kv-Wert", Unit = "m³/h", ValueFormat = "F2")]
        public double KvsWert { get; }

        /// <summary>
        /// Gets den Kv-Ist-Wert in m³/h.
        /// </summary>
        [ValueDescription("Kv-Ist", Unit = "m³/h", ValueFormat = "F2")]
        public double KvWertIst { get; }

        /// <summary>
        /// Gets die Leistung in W.
        /// </summary>
        [ValueDescription("Leistung", Unit = "W", ValueFormat = "F0")]
        public double Leistung { get; }

        /// <summary>
        /// Gets den Massenstrom in kg/h.
        /// </summary>
        [ValueDescription("Massenstrom", Unit = "kg/h", ValueFormat = "F1")]
        public double Massenstrom { get; }

        /// <summary>
        /// Gets die Raumbezeichnung.
        /// </summary>
        [ValueDescription("Raumbezeichnung")]
        public string Raumbezeichnung { get; }

        /// <summary>
        /// Gets die Raumnummer.
        /// </summary>
        [ValueDescription("Raumnummer")]
        public string Raumnummer { get; }

        /// <summary>
        /// Gets die Rücklauf-Fließweglänge in Meter.
        /// </summary>
        [ValueDescription("Fließweglänge Rücklauf", Unit = "m", ValueFormat = "F2")]
        public double RücklaufFließwegLänge { get; }

        /// <summary>
        /// Gets die Rücklauftemperatur.
        /// </summary>
        [ValueDescription("Rücklauftemperatur", Unit = "°C")]
        public double RücklaufTemperatur { get; }

        /// <summary>
        /// Gets die Ventileinsatzproduktlink.
        /// </summary>
        [ValueDescription("Ventileinsatz")]
        public string VentilEinsatzProduktLink { get; }

        /// <summary>
        /// Gets die Ventileinstellung.
        /// </summary>
        [ValueDescription("Einstellwert", Unit = "NV")]
        public string Ventileinstellung { get; }

        /// <summary>
        /// Gets die Vorlauf-Fließweglänge in Meter.
        /// </summary>
        [ValueDescription("Fließweglänge Vorlauf", Unit = "m", ValueFormat = "F2")]
        public double VorlaufFließwegLänge { get; }

        /// <summary>
        /// Gets die Vorlauftemperatur.
        /// </summary>
        [ValueDescription("Vorlauftemperatur", Unit = "°C")]
        public double VorlaufTemperatur { get; }

        /// <summary>
        /// Gets den Zeta-Wert.
        /// </summary>
        [ValueDescription("Zeta-Wert", ValueFormat = "F1")]
        public double ZetaWert { get; }

        /// <summary>
        /// Gets den XP-Band.
        /// </summary>
        [ValueDescription("XP-Band", ValueFormat = "F0")]
        public double XpBand { get; }
    }
}
