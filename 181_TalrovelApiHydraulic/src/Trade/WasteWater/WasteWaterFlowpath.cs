/*
 * Base for the three waste-water flowpath kinds. It passes identity, running number, length,
 * medium and section ids on to Flowpath, and stores the drainage system number plus three pipe
 * lengths in metres that every derived flowpath shares.
 */
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Measurements;
using System;

namespace Talrovel.Api.Hydraulic.Trade.WasteWater
{
    [Serializable]
    public abstract class WasteWaterFlowpath : Flowpath
    {
        /// <summary>
        /// Protected, so only derived classes construct it. The three double lengths are adjacent
        /// and positional, so their order here must match each subclass call.
        /// </summary>
        protected WasteWaterFlowpath(
            FlowpathId id,
            int laufendenummer,
            LengthInMeters lengthinmeters,
            Medium medium,
            SectionId[] sectionIds,
            int abwassersystemnummer,
            double längeeinzelanschlussleitung,
            double längesammelanschlussleitung,
            double längeFallleitung)
            : base(id, laufendenummer, lengthinmeters, medium, sectionIds)
        {
            AbwassersystemNummer = abwassersystemnummer;
            LängeEinzelanschlussleitung = längeeinzelanschlussleitung;
            LängeSammelanschlussleitung = längesammelanschlussleitung;
            LängeFallleitung = längeFallleitung;
        }

        /// <summary>
        /// Integer system number with a label only, no unit or format.
        /// </summary>
        [ValueDescription("System-Nr.")]
        public Int32 AbwassersystemNummer { get; }

        [ValueDescription("Länge Einzelanschlussleitung", Unit = "m", ValueFormat = "F2", Fullformat = "Leal={0}{unit}")]
        public Double LängeEinzelanschlussleitung { get; }

        [ValueDescription("Länge Fallleitung", Unit = "m", ValueFormat = "F2", Fullformat = "Lfal={0}{unit}")]
        public Double LängeFallleitung { get; }

        [ValueDescription("Länge Sammelanschlussleitung", Unit = "m", ValueFormat = "F2", Fullformat = "Lsal={0}{unit}")]
        public Double LängeSammelanschlussleitung { get; }
    }
}
