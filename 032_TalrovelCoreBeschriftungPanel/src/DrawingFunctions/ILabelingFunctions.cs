/*
 * Declares the labeling commands a panel can run, each reporting a DrawingFunctionReturnValue,
 * along with a factory for labeling data providers and the template configuration those commands
 * read. In LabelingFunctions every command goes through one executor that raises
 * BeforeDrawingFunctionExecuted and AfterDrawingFunctionExecuted around the drawing function.
 * CreateLabelingDataProvider runs no command and raises neither event.
 */
using System;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Core.CadApi;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Labeling.CalculationResultProvider;
using Talrovel.Labeling.Data;
using Talrovel.Labeling.Data.Persistence;

namespace Talrovel.Core.Beschriftung.Panel.DrawingFunctions
{
    public interface ILabelingFunctions
    {
        /// <summary>
        /// Raised after the function ends, and in LabelingFunctions also when execution throws.
        /// </summary>
        event EventHandler<IDrawingFunction> AfterDrawingFunctionExecuted;
        event EventHandler<IDrawingFunction> BeforeDrawingFunctionExecuted;
        HydraulicLabelingParams HydraulicLabelingParams { get; }
        /// <summary>
        /// Read at each call, so replacing the configuration affects only later commands.
        /// </summary>
        LabelingTemplatesConfiguration TemplatesData { get; set; }
        DrawingFunctionReturnValue AddMText();
        DrawingFunctionReturnValue CreateIso();
        ILabelingDataProvider CreateLabelingDataProvider();
        DrawingFunctionReturnValue CreateLegend();
        DrawingFunctionReturnValue DeleteLabel();
        DrawingFunctionReturnValue EditLabelingOfObject();
        DrawingFunctionReturnValue EditLabelingOfObject(CadHandle[] handles);
        DrawingFunctionReturnValue EditLabellingTemplates();
        DrawingFunctionReturnValue LabelDrawing();
        DrawingFunctionReturnValue LabelDrawingWithoutInteraction();
        DrawingFunctionReturnValue LabelInvalidCalculationResult();
        DrawingFunctionReturnValue LabelObject(string entityHandle = null);
        DrawingFunctionReturnValue LabelObjectIndividual(string entityHandle = null);
        DrawingFunctionReturnValue MoveLabel();
        DrawingFunctionReturnValue ResetLabels();
        DrawingFunctionReturnValue ResetLabelsWithoutInteraction();
        DrawingFunctionReturnValue UpdateLabeling();
        DrawingFunctionReturnValue UpdateLabelingWithoutInteraction();
        
    }
}
