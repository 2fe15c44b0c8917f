/*
 * Defines the gravity-drainage kind of waste-water flowpath; it adds no members of its own and
 * passes all nine constructor arguments, unchanged and in order, to WasteWaterFlowpath.
 */
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Measurements;
using System;

namespace Talrovel.Api.Hydraulic.Trade.WasteWater
{
    [Serializable]
    public sealed class GravityDrainageFlowpath : WasteWaterFlowpath
    {
        /// <summary>
        /// Argument order must match the base signature, because the three length doubles sit side
        /// by side.
        /// </summary>
        public GravityDrainageFlowpath(
            FlowpathId id,
            int laufendenummer,
            LengthInMeters lengthinmeters,
            Medium medium,
            SectionId[] sectionIds,
            int abwassersystemnummer,
            double längeeinzelanschlussleitung,
            double längesammelanschlussleitung,
            double längeFallleitung)
            : base(id, laufendenummer, lengthinmeters, medium, sectionIds, abwassersystemnummer, längeeinzelanschlussleitung, längesammelanschlussleitung, längeFallleitung)
        { }
    }
}
