/*
 * Represents one pressure-drainage flowpath. The base WasteWaterFlowpath keeps identity, length,
 * medium, section ids, system number and three lengths. This class adds eleven read-only results
 * about roof area, available pressures, residual pressure and target versus actual flow. Values
 * are stored exactly as given: no percentage or deviation is recomputed from SollAbfluss and
 * IstAbfluss here, so callers must supply them consistently.
 */
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Measurements;
using System;

namespace Talrovel.Api.Hydraulic.Trade.WasteWater
{
    [Serializable]
    public sealed class PressureDrainageFlowpath : WasteWaterFlowpath
    {
        /// <summary>
        /// The first nine parameters match the base constructor, and the eleven after
        /// längeFallleitung are stored here. Ten of those are Double, so their order matters and a
        /// swap is not caught by the compiler.
        /// </summary>
        public PressureDrainageFlowpath(
            FlowpathId id,
            int laufendenummer,
            LengthInMeters lengthinmeters,
            Medium medium,
            SectionId[] sectionIds,
            int abwassersystemnummer,
            double längeeinzelanschlussleitung,
            double längesammelanschlussleitung,
            double längeFallleitung,
            String dachfläche,
            Double verfügbarergeodätischerdruck,
            Double verfügbarergeodätischeranlaufdruck,
            Double anlaufhöhendifferenz,
            Double restdruck,
            Double sollabfluss,
            Double anlaufabfluss,
            Double istabfluss,
            Double istzusollabflussinprozent,
            Double istabflussabweichunginprozent,
            Double istabflussabweichung) :
            base(id, laufendenummer, lengthinmeters, medium, sectionIds, abwassersystemnummer, längeeinzelanschlussleitung, längesammelanschlussleitung, längeFallleitung)
        {
            // Each get-only property is set once from its parameter, so instances stay unchanged
            // after construction.
            Dachfläche = dachfläche;
            VerfügbarerGeodätischerDruck = verfügbarergeodätischerdruck;
            VerfügbarerGeodätischerAnlaufDruck = verfügbarergeodätischeranlaufdruck;
            AnlaufHöhenDifferenz = anlaufhöhendifferenz;
            RestDruck = restdruck;
            SollAbfluss = sollabfluss;
            AnlaufAbfluss = anlaufabfluss;
            IstAbfluss = istabfluss;
            IstZuSollAbflussInProzent = istzusollabflussinprozent;
            IstAbflussAbweichungInProzent = istabflussabweichunginprozent;
            IstAbflussAbweichung = istabflussabweichung;
        }

        [ValueDescription("Anlauf-Abfluss", Unit = "l/s", ValueFormat = "F2")]
        public Double AnlaufAbfluss { get; }

        [ValueDescription("Anlauf-Höhendifferenz", Unit = "m", ValueFormat = "F2", Fullformat = "Hanlauf={0}{unit}")]
        public Double AnlaufHöhenDifferenz { get; }

        /// <summary>
        /// A String label rather than an area number, so it has no unit or format.
        /// </summary>
        [ValueDescription("Zugeordnete Dachfläche")]
        public String Dachfläche { get; }

        [ValueDescription("Ist-Abfluss", Unit = "l/s", ValueFormat = "F2", Fullformat = "Qist={0}{unit}")]
        public Double IstAbfluss { get; }

        /// <summary>
        /// Declared in l/s, while the two following values are in % with one decimal. All three are
        /// stored as passed, not derived from the Ist and Soll flows.
        /// </summary>
        [ValueDescription("Abfluss-Abweichung", Unit = "l/s", ValueFormat = "F2")]
        public Double IstAbflussAbweichung { get; }

        [ValueDescription("Abweichung Ist-/Soll-Abfluss", Unit = "%", ValueFormat = "F1")]
        public Double IstAbflussAbweichungInProzent { get; }

        [ValueDescription("Anteil Ist-/Soll-Abfluss", Unit = "%", ValueFormat = "F1")]
        public Double IstZuSollAbflussInProzent { get; }

        /// <summary>
        /// Pressures here use hPa with F0, meaning whole numbers. The label describes RestDruck as
        /// p minus (l*R + Z), the same terms PressureDrainageSection labels per section.
        /// </summary>
        [ValueDescription("Differenz zwischen 'p' und '(l*R + Z)'", Unit = "hPa", ValueFormat = "F0", Fullformat = "Prest={0}{unit}")]
        public Double RestDruck { get; }

        [ValueDescription("Soll-Abfluss", Unit = "l/s", ValueFormat = "F2", Fullformat = "Qsoll={0}{unit}")]
        public Double SollAbfluss { get; }

        [ValueDescription("Verfügbarer geodätischer Anlauf-Druck", Unit = "hPa", ValueFormat = "F0", Fullformat = "Pv_anlauf={0}{unit}")]
        public Double VerfügbarerGeodätischerAnlaufDruck { get; }

        [ValueDescription("Verfügbarer geodätischer Druck", Unit = "hPa", ValueFormat = "F0", Fullformat = "Pv_geod={0}{unit}")]
        public Double VerfügbarerGeodätischerDruck { get; }


    }
}
