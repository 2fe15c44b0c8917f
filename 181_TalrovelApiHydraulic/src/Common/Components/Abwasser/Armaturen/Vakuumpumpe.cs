/*
 * Component record of a vacuum pump. It holds the limits and actual values for its collecting
 * tanks, the suction and pressure heights, and the collecting pipe volumes. A single constructor
 * takes a ComponentData and the seven values and stores them unchanged.
 */
using System;
namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Armaturen
{

    [Serializable]
    public sealed class Vakuumpumpe : Allgemein.Component
    {
        /// <summary>
        /// No argument is checked against another. An AnzahlSammeltanks above
        /// MaximaleAnzahlSammeltanks, or a VolumenSammelleitungenInLiter below the minimum volume,
        /// is stored as given.
        /// </summary>
        public Vakuumpumpe(ComponentData.ComponentData componentdata,
                           int maximaleAnzahlSammeltanks,
                           double maximaleHöheSaugseiteInMeter,
                           double maximaleHöheDruckseiteInMeter,
                           int anzahlSammeltanks,
                           double summeSteighöhenUngünstigsterFließwegInMeter,
                           double mindestvolumenSammelleitungenInLiter,
                           double volumenSammelleitungenInLiter) : base(componentdata)
        {
            MaximaleAnzahlSammeltanks = maximaleAnzahlSammeltanks;
            MaximaleHöheSaugseiteInMeter = maximaleHöheSaugseiteInMeter;
            MaximaleHöheDruckseiteInMeter = maximaleHöheDruckseiteInMeter;
            AnzahlSammeltanks = anzahlSammeltanks;
            SummeSteighöhenUngünstigsterFließwegInMeter = summeSteighöhenUngünstigsterFließwegInMeter;
            MindestvolumenSammelleitungenInLiter = mindestvolumenSammelleitungenInLiter;
            VolumenSammelleitungenInLiter = volumenSammelleitungenInLiter;
        }

        /// <summary>
        /// Tank counts are whole numbers and carry no unit or format.
        /// </summary>
        [ValueDescription("Max. Anzahl Sammeltanks")]
        public int MaximaleAnzahlSammeltanks { get; }

        /// <summary>
        /// Heights are in metres and volumes in litres, as the property names say, each with format
        /// F2 for two decimal places.
        /// </summary>
        [ValueDescription("Max. Höhe Saugseite", Unit = "m", ValueFormat = "F2")]
        public double MaximaleHöheSaugseiteInMeter { get; }

        [ValueDescription("Max. Höhe Druckseite", Unit = "m", ValueFormat = "F2")]
        public double MaximaleHöheDruckseiteInMeter { get; }

        [ValueDescription("Anzahl Sammeltanks")]
        public int AnzahlSammeltanks { get; }

        [ValueDescription("Summe Steighöhen ung. Fließweg", Unit = "m", ValueFormat = "F2")]
        public double SummeSteighöhenUngünstigsterFließwegInMeter { get; }

        [ValueDescription("Mindestvolumen Sammelleitungen", Unit = "l", ValueFormat = "F2")]
        public double MindestvolumenSammelleitungenInLiter { get; }

        [ValueDescription("Ist-Volumen Sammelleitungen", Unit = "l", ValueFormat = "F2")]
        public double VolumenSammelleitungenInLiter { get; }
    }
}
