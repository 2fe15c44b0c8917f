/*
 * Describes a water-softening unit as a component whose values cannot change after construction.
 * The shared catalogue, CAD and location data and the two pressure-loss values go to the Apparat
 * base. This class keeps the target hardness and three optional readings. Both constructors assign
 * the same four values, so choosing between them depends only on whether the caller already holds
 * a ComponentData object.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Identifiers;

namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen
{
    [System.Serializable]
    public sealed class Enthärtungsanlage : Apparat
    {
        /// <summary>
        /// Positional callers must pass the base data first and the four softener values last. A
        /// null for any of the three nullable arguments is stored as null, meaning no value, and is
        /// never turned into zero.
        /// </summary>
        public Enthärtungsanlage(
            string ausgelegterartikel, ArticleNumber artikelnummer, CadHandle bauteilhandle, string bauteilklasse, string bauteilsymbol,
            ManufacturerId hersteller, string kurztext1, string kurztext2, string bauteilid, string produktlink, int nennweite,
            double maximalerdruckverlust, double druckverlust, string ortsKennzeichnungsSystem, double zielWasserhärte, double? spitzenDurchfluss, double? wasserhärteVerschnitt, double? wasserbedarf)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite,
            maximalerdruckverlust, druckverlust, ortsKennzeichnungsSystem)
        {
            this.ZielWasserhärte = zielWasserhärte;
            this.SpitzenDurchfluss = spitzenDurchfluss;
            this.WasserhärteVerschnitt = wasserhärteVerschnitt;
            this.Wasserbedarf = wasserbedarf;
        }
 
        /// <summary>
        /// Used when the shared data already exists as one ComponentData. The maximum and actual
        /// pressure loss still travel separately to Apparat.
        /// </summary>
        public Enthärtungsanlage(ComponentData.ComponentData componentdata, double maximalerdruckverlust,
                               double druckverlust, double zielWasserhärte, double? spitzenDurchfluss, double? wasserhärteVerschnitt, double? wasserbedarf)
            : base(componentdata, maximalerdruckverlust, druckverlust)
        {
            this.ZielWasserhärte = zielWasserhärte;
            this.SpitzenDurchfluss = spitzenDurchfluss;
            this.WasserhärteVerschnitt = wasserhärteVerschnitt;
            this.Wasserbedarf = wasserbedarf;
        }

        /// <summary>
        /// ZielWasserhärte is the only value of the four that cannot be null, so every softener
        /// carries a target hardness in °dH.
        /// </summary>
        [ValueDescription("Ziel-Wasserhärte", Unit = "°dH", ValueFormat = "F1", Fullformat = "{0} {unit}")]
        public double ZielWasserhärte { get; }

        /// <summary>
        /// Null and 0 differ here: null stores no flow at all, while 0.0 stores an actual flow of
        /// zero.
        /// </summary>
        [ValueDescription("Spitzenvolumenstrom", Unit = "l/s", ValueFormat = "F1", Fullformat = "Vs: {0} {unit}")]
        public double? SpitzenDurchfluss { get; }

        [ValueDescription("Verschnitt", Unit = "%", ValueFormat = "F1", Fullformat = "Verschnitt: {0} {unit}")]
        public double? WasserhärteVerschnitt { get; }

        [ValueDescription("Wasserbedarf", Unit = "l/s", ValueFormat = "F1", Fullformat = "V0dH: {0} {unit}")]
        public double? Wasserbedarf { get; }
    }
}
