/*
 * Supplies the row's formula symbol as the text for the base selector's generated template. A null
 * row gives null text.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.VolumeFlows
{
    public class VolumenstromFormelzeichenTemplateSelector : VolumenstromTemplateSelector
    {
        protected override string GetInputString(VolumenstromAufteilungHelper volumenstromAufteilung)
        {
            return volumenstromAufteilung?.Formelzeichen;
        }
    }
}
