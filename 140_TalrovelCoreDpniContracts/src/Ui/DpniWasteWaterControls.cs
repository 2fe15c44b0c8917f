/*
 * Holds the waste-water view identifiers as static ControlId values. The first one takes its
 * caption from a resource without the DpniWasteWaterControls_ prefix, and its key WwVolumeflows
 * differs from its property name.
 */
using Talrovel.Common.ViewManagement;
using Talrovel.Core.Dpni.Contracts.Properties;

namespace Talrovel.Core.Dpni.Contracts.Ui
{
    public static class DpniWasteWaterControls
    {
        public static ControlId WasteWaterVolumeFlows { get; } = new("WwVolumeflows",
            Resources.Füllungsgrad_Abflussvolumenströme);
        public static ControlId WwFillingLevelDiagram { get; } = new("WwFillingLevelDiagram",
            Resources.DpniWasteWaterControls_Füllungsgrad);
        public static ControlId WwRoofAndCourtAreasManager { get; } = new("WwRoofAndCourtAreasManager",
            Resources.DpniWasteWaterControls_Entwässerungsflächen);
    }
}
