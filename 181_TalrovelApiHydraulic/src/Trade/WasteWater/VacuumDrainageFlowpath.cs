/*
 * Defines a vacuum-drainage flowpath that adds a single value on top of everything
 * WasteWaterFlowpath stores: the sum of positive height steps, in metres.
 */
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Measurements;
using System;

namespace Talrovel.Api.Hydraulic.Trade.WasteWater
{
    [Serializable]
    public sealed class VacuumDrainageFlowpath : WasteWaterFlowpath
    {
        /// <summary>
        /// The added parameter comes last. The value is stored as given, not summed from the
        /// sections' PositiverHöhenversprung values, so the caller keeps the two in step.
        /// </summary>
        public VacuumDrainageFlowpath(
            FlowpathId id,
            int laufendenummer,
            LengthInMeters lengthinmeters,
            Medium medium,
            SectionId[] sectionIds,
            int abwassersystemnummer,
            double längeeinzelanschlussleitung,
            double längesammelanschlussleitung,
            double längeFallleitung,
            double summePositiveHöhenversprünge)
            : base(id, laufendenummer, lengthinmeters, medium, sectionIds, abwassersystemnummer, längeeinzelanschlussleitung, längesammelanschlussleitung, längeFallleitung)
        {
            SummePositiveHöhenversprünge = summePositiveHöhenversprünge;
        }

        [ValueDescription("Summe aller positiven Höhenversprünge", Unit = "m", ValueFormat = "F2")]
        public Double SummePositiveHöhenversprünge { get; }
    }
}
