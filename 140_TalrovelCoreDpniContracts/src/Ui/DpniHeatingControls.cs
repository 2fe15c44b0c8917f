/*
 * Holds the two heating-specific view identifiers, Massflows and SettingList, each a ControlId
 * built once from a literal key and a localized caption.
 */
using Talrovel.Common.ViewManagement;
using Talrovel.Core.Dpni.Contracts.Properties;

namespace Talrovel.Core.Dpni.Contracts.Ui
{
    public static class DpniHeatingControls
    {
        public static ControlId Massflows { get; } = new("Massflows",
            Resources.DpniHeatingControls_Leistungen_Massenströme);

        public static ControlId SettingList { get; } = new("SettingList",
            Resources.DpniHeatingControls_Einstellliste);
    }
}
