/*
 * Concrete, sealed heating flowpath that adds nothing to HeatingFlowpath and only forwards its
 * constructor arguments.
 */
using System;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Measurements;

namespace Talrovel.Api.Hydraulic.Trade.Heating
{
    [Serializable]
    public sealed class HeatingTerminatedFlowpath : HeatingFlowpath
    {
        /// <summary>
        /// Takes sectionIds last but passes it to the base fifth, before the four sums; callers
        /// must follow this order, since the four sums are all doubles and a misplaced one still
        /// compiles.
        /// </summary>
        public HeatingTerminatedFlowpath(
            FlowpathId id,
            int laufendenummer,
            LengthInMeters lengthinmeters,
            Medium medium,
            double summedruckverlustauseinzelwiderständenmitzetawert,
            double summedruckverlustauseinzelwiderständeohnezetawerte,
            double summedruckverlustausrohrreibung,
            double summedruckverlustausrohrreibungundeinzelwiderständen,
            SectionId[] sectionIds)
            : base(id, laufendenummer, lengthinmeters, medium, sectionIds, summedruckverlustauseinzelwiderständenmitzetawert, summedruckverlustauseinzelwiderständeohnezetawerte, summedruckverlustausrohrreibung, summedruckverlustausrohrreibungundeinzelwiderständen)
        {
        }
    }
}
