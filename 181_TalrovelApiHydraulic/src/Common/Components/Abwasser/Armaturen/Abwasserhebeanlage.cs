/*
 * Holds the design values of a wastewater lifting unit as an immutable, serializable component:
 * nine double figures for pressure losses, tank size and useful volume, and target versus actual
 * pump head and flow. Either constructor first lets Component take the shared data and then stores
 * the nine figures. After that nothing changes them, because every property is get-only. The
 * ValueDescription attributes supply the label, unit and number format for each figure, so hPa and
 * litre values show without decimals and heads and flows show with two.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;
using System;

namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Armaturen
{
    /// <summary>
    /// Abwasser-Hebeanlage
    /// </summary>
    [Serializable]
    public sealed class Abwasserhebeanlage : Component
    {
        /// <summary>
        /// Takes the shared fields one by one and hands them to Component in that base's own order:
        /// ausgelegterartikel goes ahead of artikelnummer, and bauteilid moves behind kurztext2. A
        /// change to either parameter list must keep this mapping in step.
        /// </summary>
        public Abwasserhebeanlage(Double druckverlustformteile, Double druckverlustrohrreibung, Double hebeanlagentankgröße, Double nutzvolumen,
             Double pumpenförderhöhe, Double pumpenförderstrominltrpros, Double sollförderhöhe, Double sollförderstrominltrpros,
           Double statischeförderhöhe, ArticleNumber artikelnummer, String ausgelegterartikel, CadHandle bauteilhandle, String bauteilid,
           String bauteilklasse, String bauteilsymbol, ManufacturerId hersteller, String kurztext1, String kurztext2, Int32 nennweite, String produktlink, string ortsKennzeichnungsSystem)
           : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            DruckverlustFormteile = druckverlustformteile;
            DruckverlustRohrreibung = druckverlustrohrreibung;
            HebeAnlagenTankGröße = hebeanlagentankgröße;
            NutzVolumen = nutzvolumen;
            PumpenFörderhöhe = pumpenförderhöhe;
            PumpenFörderstromInLtrProS = pumpenförderstrominltrpros;
            SollFörderhöhe = sollförderhöhe;
            SollFörderstromInLtrProS = sollförderstrominltrpros;
            StatischeFörderhöhe = statischeförderhöhe;
        }

        /// <summary>
        /// Takes the nine figures in a different order from the first constructor, with tank size
        /// and useful volume last. All nine are Double, so a swapped argument still compiles and is
        /// stored without any error.
        /// </summary>
        public Abwasserhebeanlage(ComponentData.ComponentData componentdata, Double druckverlustformteile, Double druckverlustrohrreibung, Double pumpenförderhöhe,
            Double pumpenförderstrominltrpros, Double sollförderhöhe, Double sollförderstrominltrpros, Double statischeförderhöhe,
            Double hebeanlagentankgröße, Double nutzvolumen) : base(componentdata)
        {
            DruckverlustFormteile = druckverlustformteile;
            DruckverlustRohrreibung = druckverlustrohrreibung;
            PumpenFörderhöhe = pumpenförderhöhe;
            PumpenFörderstromInLtrProS = pumpenförderstrominltrpros;
            SollFörderhöhe = sollförderhöhe;
            SollFörderstromInLtrProS = sollförderstrominltrpros;
            StatischeFörderhöhe = statischeförderhöhe;
            HebeAnlagenTankGröße = hebeanlagentankgröße;
            NutzVolumen = nutzvolumen;
        }

        [ValueDescription("Druckverlust Formstücke", Unit = "hPa", ValueFormat = "F0")]
        public Double DruckverlustFormteile { get; }

        [ValueDescription("Druckverlust Rohrreibung", Unit = "hPa", ValueFormat = "F0")]
        public Double DruckverlustRohrreibung { get; }

        [ValueDescription("Behältergröße", Unit = "l", ValueFormat = "F0")]
        public Double HebeAnlagenTankGröße { get; }  // Hebeanlg - Tank Gr\u00f6\u00dfe

        [ValueDescription("Nutzvolumen", Unit = "l", ValueFormat = "F0")]
        public Double NutzVolumen { get; }

        /// <summary>
        /// The actual and target values are stored side by side. No comparison between
        /// PumpenFörderhöhe and SollFörderhöhe, or between the two flows, is made in this class.
        /// </summary>
        [ValueDescription("Ist-Förderhöhe", Unit = "m", ValueFormat = "F2")]
        public Double PumpenFörderhöhe { get; }

        [ValueDescription("Ist-Förderstrom", Unit = "l/s", ValueFormat = "F2")]
        public Double PumpenFörderstromInLtrProS { get; }

        [ValueDescription("Soll-Förderhöhe", Unit = "m", ValueFormat = "F2")]
        public Double SollFörderhöhe { get; }

        [ValueDescription("Soll-Förderstrom", Unit = "l/s", ValueFormat = "F2")]
        public Double SollFörderstromInLtrProS { get; }

        [ValueDescription("Statische Förderhöhe", Unit = "m", ValueFormat = "F2")]
        public Double StatischeFörderhöhe { get; }
    }
}
