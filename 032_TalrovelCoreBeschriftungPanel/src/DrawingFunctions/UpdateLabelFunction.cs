/*
 * Configures LabelDrawingBaseFunction for updating by fixing its fifth constructor argument to
 * true and forwarding every other argument unchanged.
 */
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Core.Beschriftung.Services;
using Talrovel.Core.CadApi;
using Talrovel.Labeling.Data;

namespace Talrovel.Core.Beschriftung.Panel.DrawingFunctions
{
    public class UpdateLabelFunction : LabelDrawingBaseFunction
    {
        /// <summary>
        /// useSelectedHandles comes from the caller: LabelingFunctions passes true for
        /// UpdateLabeling and false for UpdateLabelingWithoutInteraction.
        /// </summary>
        public UpdateLabelFunction(ICadEditor cadEditor, CalculationResult calculationResult, LabelingTradeId labelingTradeId,  
            ILabelingTemplate labelingTemplate,  bool useSelectedHandles, ILabelingDataProvider labelingDataProvider)
            : base(cadEditor, calculationResult, labelingTradeId, labelingTemplate, true,
                useSelectedHandles, labelingDataProvider)
        {
        }


    }
}
