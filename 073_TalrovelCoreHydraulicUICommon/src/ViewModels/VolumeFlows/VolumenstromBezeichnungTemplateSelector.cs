/*
 * Supplies the row's name as the text for the base selector's generated template. A null row gives
 * null text.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.VolumeFlows
{
    public class VolumenstromBezeichnungTemplateSelector : VolumenstromTemplateSelector
    {
        protected override string GetInputString(VolumenstromAufteilungHelper volumenstromAufteilung)
        {
            return volumenstromAufteilung?.Bezeichnung;
        }
    }
}
