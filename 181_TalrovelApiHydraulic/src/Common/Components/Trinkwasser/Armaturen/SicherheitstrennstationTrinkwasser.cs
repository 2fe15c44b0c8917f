namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen
{
    using System;
    using System.ComponentModel;

    using Talrovel.Api.Hydraulic.Cad;
    using Talrovel.Api.Hydraulic.Common.ComponentData;
    using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
    using Talrovel.Api.Hydraulic.Identifiers;

    /// <summary>
    /// Representiert eine Sicherheitstrennstation im Trinkwasser.
    /// </summary>
    [Serializable]
    [DisplayName("Sicherheitstrennstation (Trinkwasser)")]
    public sealed class SicherheitstrennstationTrinkwasser : Allgemein.Component
    {
        /// <summary>
        /// Initialisiert die Klasse <see cref="SicherheitstrennstationTrinkwasser"/>.
        /// </summary>
        /// <param name="ausgelegterartikel">Artikel- und Variantenbezeichnung im Aufdruck</param>
        /// <param name="artikelnummer">Artikelnummer des eingebauten Artikels</param>
        /// <param name="bauteilhandle">Bauteil-Handle für das Schubsystem 3D</param>
        /// <param name="bauteilklasse">Bauteil-Klasse Schubsystem 3D</param>
        /// <param name="bauteilsymbol">Bauteil-Symbol für das Schubsystem 3D</param>
        /// <param name="hersteller">Hersteller des eingebauten Artikels</param>
        /// <param name="kurztext1">Bauteil-Kurztext 1 (Bauteilkennung, Aufdruck)</param>
        /// <param name="kurztext2">Bauteil-Kurztext 2 (Bauteilbezeichnung)</param>
        /// <param name="bauteilid">Indentifier des Bauteils auf dem Plan</param>
        /// <param name="produktlink">Link auf das Produkt im Internet</param>
        /// <param name="nennweite">Nennweite des Bauteils (DN)</param>
        /// <param name="durchflussmengenbegrenzunginltrpromin">Durchflussmengenbegrenzung in l/min</param>
        /// <param name="geodätischehöhe">Geodätische Höhe in m</param>
        /// <param name="istspülrelevant">Ist das Bauteil spülrelevant</param>
        /// <param name="wirdzweiterzulaufbenötigt">Wird ein zweiter Zulauf benötigt</param>
        /// <param name="berechnetermindestversorgungsdruck">Berechneter Mindestversorgungsdruck in Pa</param>
        /// <param name="förderstrom">Förderstrom in l/s</param>
        /// <param name="eingangsdruck">Eingangsdruck in Pa</param>
        /// <param name="durchflussberechnung">Durchflussberechnung</param>
        /// <param name="ortsKennzeichnungsSystem">Ortskennzeichnung des Bauteils im Ortskennzeichnungssystem (=,+,-)</param>
        /// <exception cref="ArgumentNullException">Ein als Pflicht gekennzeichneter Parameter ist <c>null</c>.</exception>
        /// <exception cref="ArgumentOutOfRangeException">Die Nennweite muss größer 0 sein.</exception>
        public SicherheitstrennstationTrinkwasser(string ausgelegterartikel, ArticleNumber artikelnummer, CadHandle bauteilhandle, string bauteilklasse, string bauteilsymbol, ManufacturerId hersteller, string kurztext1, string kurztext2, string bauteilid, string produktlink, int nennweite, double durchflussmengenbegrenzunginltrpromin, double geodätischehöhe, bool istspülrelevant, bool wirdzweiterzulaufbenötigt, double berechnetermindestversorgungsdruck, double förderstrom, double eingangsdruck, string durchflussberechnung, string ortsKennzeichnungsSystem)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            this.DurchflussMengenBegrenzungInLtrProMin = durchflussmengenbegrenzunginltrpromin;
            this.GeodätischeHöhe = geodätischehöhe;
            this.IstSpülrelevant = istspülrelevant;
            this.WirdZweiterZulaufBenötigt = wirdzweiterzulaufbenötigt;
            this.BerechneterMindestVersorgungsdruck = berechnetermindestversorgungsdruck;
            this.Förderstrom = förderstrom;
            this.EingangsDruck = eingangsdruck;
            this.Durchflussberechnung = durchflussberechnung;
        }

        /// <summary>
        /// Initialisiert die Klasse <see cref="SicherheitstrennstationTrinkwasser"/>.
        /// </summary>
        /// <param name="componentdata">Allgemeine Komponentendaten.</param>
        /// <param name="durchflussmengenbegrenzunginltrpromin">Durchflussmengenbegrenzung in l/min</param>
        /// <param name="geodätischehöhe">Geodätische Höhe in m</param>
        /// <param name="istspülrelevant">Ist das Bauteil spülrelevant</param>
        /// <param name="wirdzweiterzulaufbenötigt">Wird ein zweiter Zulauf benötigt</param>
        /// <param name="berechnetermindestversorgungsdruck">Berechneter Mindestversorgungsdruck in Pa</param>
        /// <param name="förderstrom">Förderstrom in l/s</param>
        /// <param name="eingangsdruck">Eingangsdruck in Pa</param>
        /// <param name="durchflussberechnung">Durchflussberechnung</param>
        public SicherheitstrennstationTrinkwasser(ComponentData componentdata, double durchflussmengenbegrenzunginltrpromin, double geodätischehöhe, bool istspülrelevant, bool wirdzweiterzulaufbenötigt, double berechnetermindestversorgungsdruck, double förderstrom, double eingangsdruck, string durchflussberechnung)
            :base(componentdata)
        {
            this.DurchflussMengenBegrenzungInLtrProMin = durchflussmengenbegrenzunginltrpromin;
            this.GeodätischeHöhe = geodätischehöhe;
            this.IstSpülrelevant = istspülrelevant;
            this.WirdZweiterZulaufBenötigt = wirdzweiterzulaufbenötigt;
            this.BerechneterMindestVersorgungsdruck = berechnetermindestversorgungsdruck;
            this.Förderstrom = förderstrom;
            this.EingangsDruck = eingangsdruck;
            this.Durchflussberechnung = durchflussberechnung;
        }

        /// <summary>
        /// Berechneter Mindestversorgungsdruck in Pa
        /// </summary>
        [ValueDescription("Förderdruck", Unit = "hPa", ValueFormat = "F0")]
        public double BerechneterMindestVersorgungsdruck { get; }

        /// <summary>
        /// Durchflussberechnung
        /// </summary>
        [ValueDescription("Durchflussberechnung")]
        public string Durchflussberechnung { get; }

        /// <summary>
        /// Durchflussmengenbegrenzung in l/min
        /// </summary>
        [ValueDescription("DMB", Unit = "l/min", ValueFormat = "F1")]
        public double DurchflussMengenBegrenzungInLtrProMin { get; }

        /// <summary>
        /// Eingangsdruck in Pa
        /// </summary>
        [ValueDescription("Mindesteingangsdruck", Unit = "hPa", ValueFormat = "F0")]
        public double EingangsDruck { get; }

        /// <summary>
        /// Förderstrom in l/s
        /// </summary>
        [ValueDescription("Förderstrom", Unit = "l/s", ValueFormat = "F2")]
        public double Förderstrom { get; }

        /// <summary>
        /// Geodätische Höhe in m
        /// </summary>
        [ValueDescription("Feste geod. Höhe", Unit = "m", ValueFormat = "F2")]
        public double GeodätischeHöhe { get; }

        /// <summary>
        /// Ist das Bauteil spülrelevant
        /// </summary>
        [ValueDescription("Spülrelevant")]
        public bool IstSpülrelevant { get; }

        /// <summary>
        /// Wird ein zweiter Zulauf benötigt
        /// </summary>
        [ValueDescription("Zweiter Zulauf")]
        public bool WirdZweiterZulaufBenötigt { get; }
    }
}
