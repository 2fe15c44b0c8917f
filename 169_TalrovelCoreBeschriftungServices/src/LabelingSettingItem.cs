/*
 * Pairs one trade's hydraulic labelling parameters with the name of its selected template.
 */
using Talrovel.Labeling.CalculationResultProvider;

namespace Talrovel.Core.Beschriftung.Services
{
    public class LabelingSettingItem
    {
        public HydraulicLabelingParams HydraulicLabelingParams { get; set; }

        public string SelectedTemplateName { get; set; }
    }
}
