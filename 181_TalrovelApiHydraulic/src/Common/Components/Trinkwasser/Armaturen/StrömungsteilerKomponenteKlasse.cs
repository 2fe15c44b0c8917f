namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen
{
    using System;
    using System.ComponentModel;

    using Talrovel.Api.Hydraulic.Cad;
    using Talrovel.Api.Hydraulic.Common.ComponentData;
    using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
    using Talrovel.Api.Hydraulic.Identifiers;

    /// <summary>
    /// Representiert einen Strömungsteiler.
    /// </summary>
    [Serializable]
    public sealed class Strömungsteiler : Allgemein.Component
    {
        /// <summary>
        /// Initialisiert die Klasse <see cref="Strömungsteiler"/>.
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
        /// <param name="druckverlustimdurchgang">Druckverlust bei Durchgangswasser in Pa</param>
        /// <param name="teilstreckenNummer">Teilstreckennummer</param>
        /// <param name="ortsKennzeichnungsSystem">Ortskennzeichnung des Bauteils im Ortskennzeichnungssystem (=,+,-)</param>
        /// <exception cref="ArgumentNullException">Ein als Pflicht gekennzeichneter Parameter ist <c>null</c>.</exception>
        /// <exception cref="ArgumentOutOfRangeException">Die Nennweite muss größer 0 sein.</exception>
        public Strömungsteiler(string ausgelegterartikel, ArticleNumber artikelnummer, CadHandle bauteilhandle, string bauteilklasse, string bauteilsymbol, ManufacturerId hersteller, string kurztext1, string kurztext2, string bauteilid, string produktlink, int nennweite, double druckverlustimdurchgang, int teilstreckenNummer, string ortsKennzeichnungsSystem)
                    : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            this.DruckverlustImDurchgang = druckverlustimdurchgang;
            this.TeilstreckenNummer = teilstreckenNummer;
        }

        /// <summary>
        /// Initialisiert die Klasse <see cref="Strömungsteiler"/>.
        /// </summary>
        /// <param name="componentdata">Allgemeine Komponentendaten.</param>
        /// <param name="druckverlustimdurchgang">Druckverlust bei Durchgangswasser in Pa</param>
        /// <param name="teilstreckenNummer">Teilstreckennummer</param>
        public Strömungsteiler(ComponentData componentdata, double druckverlustimdurchgang, int teilstreckenNummer)
            :base(componentdata)
        {
            this.DruckverlustImDurchgang = druckverlustimdurchgang;
            this.TeilstreckenNummer = teilstreckenNummer;
        }

        /// <summary>
        /// Druckverlust bei Durchgangswasser
        /// </summary>
        [ValueDescription("Druckverlust im Durchgang", Unit = "hPa", ValueFormat = "F0")]
        public double DruckverlustImDurchgang { get; }

        /// <summary>
        /// TeilstreckenNummer
        /// </summary>
        [ValueDescription("Teilstreckennummer", Fullformat = "TS-Nr.:{0}")]
        public int TeilstreckenNummer { get; }
    }
}
