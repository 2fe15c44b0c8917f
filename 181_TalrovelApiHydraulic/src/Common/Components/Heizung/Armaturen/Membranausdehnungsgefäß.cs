/*
 * Models a membrane expansion vessel as a Component with thirteen read-only sizing values: volumes
 * in litres and pressures in hPa, each labelled by a ValueDescription attribute with its unit and
 * format string. One constructor takes the catalogue and article fields and hands them to the
 * Component base. The other takes a ComponentData for the base and serves as the serialisation
 * path. Both only copy their doubles into the get-only properties, so an instance is fixed once
 * built, and any relation between its pressures is left to whoever computes them.
 */
using System;
using System.Xml.Serialization;

using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;

namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen
{
    /// <summary>
    /// Membranausdehnungsgefäß - Component class
    /// </summary>
    [Serializable]
    public sealed class Membranausdehnungsgefäß : Component
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Membranausdehnungsgefäß"/> class.
        /// </summary>
        /// <param name="anlagenvolumen">Anlagevolumen in l</param>
        /// <param name="ausdehnungsvolumen">Ausdehnungsvolumen in l</param>
        /// <param name="enddruck">Enddruck in hPa</param>
        /// <param name="maximalfülldruck">Maximalfülldruck in hPa</param>
        /// <param name="maximalzulässigerbetriebsdruck">Max. zul. Betriebsdruck in hPa</param>
        /// <param name="mindestfülldruck">Mindestfülldruck in hPa</param>
        /// <param name="mindestnennvolumen">Mindestnennvolumen in l</param>
        /// <param name="produktnennvolumen">Produktnennvolumen in l</param>
        /// <param name="produktvordruck">Produkt-Vordruck in hPa</param>
        /// <param name="statischerdruck">Statischer Druck in hPa</param>
        /// <param name="verdampfungsdruck">Verdampfungsdruck in hPa</param>
        /// <param name="vordruck">Vordruck in hPa</param>
        /// <param name="wasservorlage">Wasservorlage in l</param>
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
        public Membranausdehnungsgefäß(
            double anlagenvolumen, 
            double ausdehnungsvolumen, 
            double enddruck, 
            double maximalfülldruck, 
            double maximalzulässigerbetriebsdruck, 
            double mindestfülldruck, 
            double mindestnennvolumen, 
            double produktnennvolumen, 
            double produktvordruck, 
            double statischerdruck, 
            double verdampfungsdruck,
            double vordruck, 
            double wasservorlage, 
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
            string ortsKennzeichnungsSystem
            )
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            // Each assignment copies its argument unchanged, with no check or conversion. A caller
            // must already supply volumes in litres and pressures in hPa, for example a system
            // volume of 250 l as 250 and not as 0.25 m³.
            Anlagenvolumen = anlagenvolumen;
            Ausdehnungsvolumen = ausdehnungsvolumen;
            // Pressures are kept in hPa, where 1 bar equals 1000 hPa, so an end pressure of 2.5
            // bar arrives here as 2500. Its F0 format string has no decimal places.
            EndDruck = enddruck;
            Maximalfülldruck = maximalfülldruck;
            Maximalzulässigerbetriebsdruck = maximalzulässigerbetriebsdruck;
            // Mindestfülldruck and Maximalfülldruck are stored independently; keeping the minimum
            // below the maximum rests with the caller.
            Mindestfülldruck = mindestfülldruck;
            Mindestnennvolumen = mindestnennvolumen;
            // Produktnennvolumen and Mindestnennvolumen, and likewise Produktvordruck and
            // Vordruck, are separate values; the class stores each pair side by side and never
            // compares them.
            Produktnennvolumen = produktnennvolumen;
            Produktvordruck = produktvordruck;
            StatischerDruck = statischerdruck;
            VerdampfungsDruck = verdampfungsdruck;
            Vordruck = vordruck;
            // Wasservorlage is a litre value like Anlagenvolumen and Ausdehnungsvolumen, and its
            // F2 format string gives two decimals, so 3.5 formats as 3.50.
            Wasservorlage = wasservorlage;
        }

        /// <summary>
        /// Serialisationskonstruktor
        /// </summary>
        /// <param name="componentdata"></param>
        public Membranausdehnungsgefäß(ComponentData.ComponentData componentdata,
            double maximalzulässigerbetriebsdruck,
            double produktnennvolumen,
             double produktvordruck,
            double anlagenvolumen,            
            double ausdehnungsvolumen,
             double enddruck,
             double maximalfülldruck,
            double mindestfülldruck,
             double mindestnennvolumen,
             double statischerdruck,
             double verdampfungsdruck,
             double vordruck,
             double wasservorlage)
    : base(componentdata)
        {
            // This overload lists its doubles in a different order from the first constructor.
            // Here the first double after componentdata is the maximum allowed operating pressure;
            // there the first double is the system volume. A positional call that mixes the two
            // orders would put a litre value into an hPa property without any error.
            Maximalzulässigerbetriebsdruck = maximalzulässigerbetriebsdruck;
            Produktnennvolumen = produktnennvolumen;
            Produktvordruck = produktvordruck;
            // From here on the order is anlagenvolumen, ausdehnungsvolumen, enddruck and so on,
            // matching the first overload minus the three values moved to the front.
            Anlagenvolumen = anlagenvolumen;
            Ausdehnungsvolumen = ausdehnungsvolumen;
            EndDruck = enddruck;
            Maximalfülldruck = maximalfülldruck;
            Mindestfülldruck = mindestfülldruck;
            Mindestnennvolumen = mindestnennvolumen;
            StatischerDruck = statischerdruck;
            VerdampfungsDruck = verdampfungsdruck;
            Vordruck = vordruck;
            // Get-only auto-properties can be set only in this class's constructors, so these
            // assignments are the sole way the vessel values enter an instance built from
            // componentdata.
            Wasservorlage = wasservorlage;
        }

        #region Public Properties

        /// <summary>
        /// Anlagevolumen
        /// </summary>
        [ValueDescription("Anlagevolumen", Unit = "l", ValueFormat = "F2")]
        public double Anlagenvolumen { get; }

        /// <summary>
        /// Ausdehnungsvolumen
        /// </summary>
        [ValueDescription("Ausdehnungsvolumen", Unit = "l", ValueFormat = "F2")]
        public double Ausdehnungsvolumen { get; }

        /// <summary>
        /// Enddruck
        /// </summary>
        [ValueDescription("Enddruck", Unit = "hPa", ValueFormat = "F0")]
        public double EndDruck { get; }

        /// <summary>
        /// Maximalfülldruck
        /// </summary>
        [ValueDescription("Maximalfülldruck", Unit = "hPa", ValueFormat = "F0")]
        public double Maximalfülldruck { get; }

        /// <summary>
        /// Max. zul. Betriebsdruck
        /// </summary>
        [ValueDescription("Max. zul. Betriebsdruck", Unit = "hPa", ValueFormat = "F0")]
        public double Maximalzulässigerbetriebsdruck { get; }

        /// <summary>
        /// Mindestfülldruck
        /// </summary>
        [ValueDescription("Mindestfülldruck", Unit = "hPa", ValueFormat = "F0")]
        public double Mindestfülldruck { get; }

        /// <summary>
        /// Mindestnennvolumen
        /// </summary>
        [ValueDescription("Mindestnennvolumen", Unit = "l", ValueFormat = "F2")]
        public double Mindestnennvolumen { get; }

        /// <summary>
        /// Produktnennvolumen
        /// </summary>
        [ValueDescription("Produktnennvolumen", Unit = "l", ValueFormat = "F2")]
        public double Produktnennvolumen { get; }

        /// <summary>
        /// Produktvordruck
        /// </summary>
        [ValueDescription("Produkt-Vordruck", Unit = "hPa", ValueFormat = "F0")]
        public double Produktvordruck { get; }

        /// <summary>
        /// Statischer Druck
        /// </summary>
        [ValueDescription("Statischer Druck", Unit = "hPa", ValueFormat = "F0")]
        public double StatischerDruck { get; }

        /// <summary>
        /// Verdampfungsdruck
        /// </summary>
        [ValueDescription("Verdampfungsdruck", Unit = "hPa", ValueFormat = "F0")]
        public double VerdampfungsDruck { get; }

        /// <summary>
        /// Vordruck
        /// </summary>
        [ValueDescription("Vordruck", Unit = "hPa", ValueFormat = "F0")]
        public double Vordruck { get; }

        /// <summary>
        /// Wasservorlage
        /// </summary>
        [ValueDescription("Wasservorlage", Unit = "l", ValueFormat = "F2")]
        public double Wasservorlage { get; }

        #endregion
    }
}
