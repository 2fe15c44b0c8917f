/*
 * Runs LabelDrawingBaseFunction with updateLabels fixed to false, so existing labels of the
 * selected entities are always removed before they are labeled again.
 */
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Core.CadApi;
using Talrovel.Labeling.Data;

namespace Talrovel.Core.Beschriftung.Panel.DrawingFunctions;

public class LabelDrawingFunction : LabelDrawingBaseFunction
{
    public LabelDrawingFunction(ICadEditor cadEditor, CalculationResult calculationResult, Services.LabelingTradeId labelingTradeId, ILabelingTemplate labelingTemplate, bool useSelectedHandles, ILabelingDataProvider labelingDataProvider) : base(cadEditor, calculationResult, labelingTradeId, labelingTemplate, false, useSelectedHandles, labelingDataProvider)
    {
    }
}
