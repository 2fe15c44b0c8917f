/*
 * Creates or updates the legend for an analysis result. Each result item becomes a bullet entry
 * with its name and colour. With all layers unlocked, either the existing analysis legend is
 * updated, or the user draws a frame and a new analysis legend is created in it. In the second
 * case any existing standard and analysis legends are deleted first. Both paths use the CAD layer
 * of the "Analyse" logical layer.
 */
using System.Linq;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.EntityModel.Beschriftung.Legende.Legende;
using Talrovel.Core.EntityModel.Pipework.Layermodel;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    internal class CreateOrUpdateAnalyseLegendFunction : DrawingFunction
    {
        private readonly AnalyticalResult _analyticalResult;

        public CreateOrUpdateAnalyseLegendFunction(ICadEditor cadEditor, AnalyticalResult analyticalResult)
            : base(cadEditor)
        {
            _analyticalResult = analyticalResult;
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            var legendenService = new LegendenService(Drawing);
            var legenedItems = _analyticalResult.Items.Select(analyseErgebnisItem => new LegendeMitBulletItem
            {
                Text = analyseErgebnisItem.Name,
                Color = new CadColor(analyseErgebnisItem.Color.Value)

            }).ToList();

            using (new AllLayersUnlockedSection(Drawing))
            {
                if (_analyticalResult.Update)
                {
                    // Updating needs no frame from the user; the legend is found by its type and
                    // the result name.
                    legendenService.AktualisiereLegende<AnalyseLegendeEntity>(_analyticalResult.Name, legenedItems, LogicalLayers.Instance["Analyse"].CadLayerID);
                }
                else
                {
                    var boundingBox = CadEditor.UserActions.StartFrameCreation("Untere linke Ecke (Legendenrahmen)?", "Rechte obere Ecke (Legendenrahmen)?");
                    // Cancelling the frame returns before any legend is deleted, so existing
                    // legends stay.
                    if (boundingBox == null)
                        return DrawingFunctionReturnValue.Cancel;

                    // Both legend types are removed so that only the new analysis legend remains.
                    legendenService.LöscheLegendeWennExistiert<LegendeEntity>();
                    legendenService.LöscheLegendeWennExistiert<AnalyseLegendeEntity>();
                    legendenService.ErzeugeLegende<AnalyseLegendeEntity>(_analyticalResult.Name, legenedItems, boundingBox, LogicalLayers.Instance["Analyse"].CadLayerID);
                }

                // Reached only on the update and create paths; a cancelled frame skips the redraw.
                CadEditor.Redraw();
            }

            return DrawingFunctionReturnValue.Success;
        }
    }
}
