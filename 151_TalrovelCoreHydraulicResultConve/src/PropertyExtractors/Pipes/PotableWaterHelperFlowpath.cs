/*
 * Subclasses the potable-water flowpath model from the API and forwards every constructor
 * argument, in the same order, to the base constructor, adding no fields or logic of its own; the
 * class is internal and excluded from coverage measurement.
 */
using System.Diagnostics.CodeAnalysis;
using Modell = Talrovel.Api.Hydraulic;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors.Pipes
{
    /// <summary>
    /// Dies ist eine Hilfsklasse, die es ermöglicht, die Informationen des Gesamtweges im Trinkwasser
    /// in der Versionierung des alten Schnittstellenmodells weiterzugeben
    /// </summary>
    [ExcludeFromCodeCoverage]
    class PotableWaterHelperFlowpath : Modell.Trade.PotableWater.PotableWaterFlowpath
    {
        /// <summary>
        /// All fourteen arguments are passed through positionally and unchanged, so any change to
        /// the base constructor's parameter order must be mirrored here; nine of them are double,
        /// so swapping two of those would still compile without error, and this constructor does no
        /// validation of its own.
        /// </summary>
        public PotableWaterHelperFlowpath
        (
            Modell.Identifiers.FlowpathId id,
            double apparatedruckverluste,
            int laufendenummer,
            Modell.Measurements.LengthInMeters lengthinmeters,
            Modell.Common.Medium medium,
            double summedruckverlustauseinzelwiderständenmitzetawert,
            double summedruckverlustausrohrreibung,
            double summedruckverlustausrohrreibungundeinzelwiderständen,
            Modell.Identifiers.SectionId[] sectionIds,
            double apparatedruckverlusteohnehauswasserzähler,
            double prozentualeranteilfüreinzelwiderstände,
            double summedruckverlustausrückflussverhinderernundkfrventilenrücklauf,
            double summedruckverlustausströmungsteilern,
            double verfügbarerdruckverlustprometer
        ) : base
        (
            id, 
            apparatedruckverluste, 
            laufendenummer, 
            lengthinmeters, 
            medium, 
            summedruckverlustauseinzelwiderständenmitzetawert, 
            summedruckverlustausrohrreibung, 
            summedruckverlustausrohrreibungundeinzelwiderständen, 
            sectionIds, 
            apparatedruckverlusteohnehauswasserzähler, 
            prozentualeranteilfüreinzelwiderstände, 
            summedruckverlustausrückflussverhinderernundkfrventilenrücklauf, 
            summedruckverlustausströmungsteilern, 
            verfügbarerdruckverlustprometer
        )
        {
        }
    }
}
