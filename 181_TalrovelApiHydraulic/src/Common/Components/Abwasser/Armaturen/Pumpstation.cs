/*
 * Stores the hydraulic figures of a Pumpstation as an immutable component: two pressure losses,
 * tank size, two useful volumes, actual and target head and flow, and static head. These sit
 * beside the identity kept by Allgemein.Component. A constructor initialises the base and then
 * assigns the ten doubles to getter-only properties; nothing is computed, compared or validated
 * here. ValueDescription attributes give each property a label, a unit and a number format: F0 for
 * hPa and litres, F2 for metres and litres per second.
 */
using System;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Cad;
namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Armaturen
{
    /// <summary>
    /// SerializableAttribute does not pass down to subclasses, so this sealed type declares it
    /// itself.
    /// </summary>
    [Serializable]
    public sealed class Pumpstation : Allgemein.Component
    {
        /// <summary>
        /// Here the ten doubles come in alphabetical order of their names, unlike the componentdata
        /// overload. All ten are double, so positional arguments copied from one overload to the
        /// other compile but fill the wrong properties.
        /// </summary>
        public Pumpstation(double druckverlustformteile,
                               double druckverlustrohrreibung,
                               double hebeanlagentankgröße,
                               double nutzvolumen,
                               double nutzvolumeninltr,
                               double pumpenförderhöhe,
                               double pumpenförderstrominltrpros,
                               double sollförderhöhe,
                               double sollförderstrominltrpros,
                               double statischeförderhöhe,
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
                               string ortsKennzeichnungsSystem) : base(ausgelegterartikel,
                                                                       artikelnummer,
                                                                       bauteilhandle,
                                                                       bauteilklasse,
                                                                       bauteilsymbol,
                                                                       hersteller,
                                                                       kurztext1,
                                                                       kurztext2,
                                                                       bauteilid,
                                                                       produktlink,
                                                                       nennweite,
                                                                       ortsKennzeichnungsSystem)
        {
            // Every property is read-only, so these assignments are the only place its value is
            // set.
            DruckverlustFormteile = druckverlustformteile;
            DruckverlustRohrreibung = druckverlustrohrreibung;
            HebeAnlagenTankGröße = hebeanlagentankgröße;
            NutzVolumen = nutzvolumen;
            NutzvolumenInLtr = nutzvolumeninltr;
            PumpenFörderhöhe = pumpenförderhöhe;
            PumpenFörderstromInLtrProS = pumpenförderstrominltrpros;
            SollFörderhöhe = sollförderhöhe;
            SollFörderstromInLtrProS = sollförderstrominltrpros;
            StatischeFörderhöhe = statischeförderhöhe;
        }

        /// <summary>
        /// This list starts with nutzvolumeninltr and ends with hebeanlagentankgröße and
        /// nutzvolumen, an order unlike the other overload. The assignments below follow this list.
        /// </summary>
        public Pumpstation(ComponentData.ComponentData componentdata,
                               double nutzvolumeninltr,
                               double druckverlustformteile,
                               double druckverlustrohrreibung,
                               double pumpenförderhöhe,
                               double pumpenförderstrominltrpros,
                               double sollförderhöhe,
                               double sollförderstrominltrpros,
                               double statischeförderhöhe,
                               double hebeanlagentankgröße,
                               double nutzvolumen) : base(componentdata)
        {
            NutzvolumenInLtr = nutzvolumeninltr;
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

        /// <summary>
        /// F0 rounds to whole numbers for display, so 12.4 hPa is shown as 12.
        /// </summary>
        [ValueDescription("Druckverlust Formstücke", Unit = "hPa", ValueFormat = "F0")]
        public double DruckverlustFormteile { get; }

        [ValueDescription("Druckverlust Rohrreibung", Unit = "hPa", ValueFormat = "F0")]
        public double DruckverlustRohrreibung { get; }

        [ValueDescription("Behältergröße", Unit = "l", ValueFormat = "F0")]
        public double HebeAnlagenTankGröße { get; }

        /// <summary>
        /// NutzVolumen and NutzvolumenInLtr share the label Nutzvolumen, with units l and ltr. Each
        /// is set from its own argument, and nothing here keeps the two equal.
        /// </summary>
        [ValueDescription("Nutzvolumen", Unit = "l", ValueFormat = "F0")]
        public double NutzVolumen { get; }

        [ValueDescription("Nutzvolumen", Unit = "ltr", ValueFormat = "F0")]
        public double NutzvolumenInLtr { get; }

        /// <summary>
        /// The Ist values (PumpenFörderhöhe, PumpenFörderstromInLtrProS) and the Soll values are
        /// stored side by side. This class does not compare them.
        /// </summary>
        [ValueDescription("Ist-Förderhöhe", Unit = "m", ValueFormat = "F2")]
        public double PumpenFörderhöhe { get; }

        [ValueDescription("Ist-Förderstrom", Unit = "l/s", ValueFormat = "F2")]
        public double PumpenFörderstromInLtrProS { get; }

        [ValueDescription("Soll-Förderhöhe", Unit = "m", ValueFormat = "F2")]
        public double SollFörderhöhe { get; }

        [ValueDescription("Soll-Förderstrom", Unit = "l/s", ValueFormat = "F2")]
        public double SollFörderstromInLtrProS { get; }

        /// <summary>
        /// SollFörderhöhe is passed in directly; it is not built here from StatischeFörderhöhe and
        /// the two Druckverlust values.
        /// </summary>
        [ValueDescription("Statische Förderhöhe", Unit = "m", ValueFormat = "F2")]
        public double StatischeFörderhöhe { get; }
    }
}
