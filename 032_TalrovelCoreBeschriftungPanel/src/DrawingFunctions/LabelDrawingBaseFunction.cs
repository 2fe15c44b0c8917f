/*
 * Labels the CAD entities selected for one trade under a progress window while document
 * modifications are ignored. With _updateLabels false, the existing labels of these entities are
 * removed before BeschriftungsEngine.LabelDrawing creates new ones. With true, the flag is passed
 * on and nothing is removed first. Afterwards the section symbols are labeled from the calculation
 * result, and the drawing change is reported.
 */
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Common.Services.Contracts.Progress;
using Talrovel.Common.UiServices.ProgressDlg;
using Talrovel.Core.Beschriftung.Panel.ExtensionMethods;
using Talrovel.Core.Beschriftung.Panel.Properties;
using Talrovel.Core.Beschriftung.UI.Views;
using Talrovel.Core.Beschriftung.Services;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Labeling.Data;
using Talrovel.Ui.Wpf;
using System.Windows;
using Talrovel.Core.Beschriftung.Services.Entities;

namespace Talrovel.Core.Beschriftung.Panel.DrawingFunctions;

public class LabelDrawingBaseFunction : BeschriftungsEngineBaseFunction
{
    private readonly CalculationResult _calculationResult;
    private readonly LabelingTradeId _gewerkId;
    private readonly ILabelingDataProvider _labelingDataProvider;
    private readonly ILabelingTemplate _labelingTemplate;
    private readonly bool _updateLabels;
    private readonly bool _useSelectedHandles;

    public LabelDrawingBaseFunction(ICadEditor cadEditor, CalculationResult calculationResult, LabelingTradeId gewerkId, ILabelingTemplate labelingTemplate, bool updateLabels, bool useSelectedHandles, ILabelingDataProvider labelingDataProvider) : base(cadEditor)
    {
        _calculationResult = calculationResult;
        _gewerkId = gewerkId;
        _labelingTemplate = labelingTemplate;
        _updateLabels = updateLabels;
        _useSelectedHandles = useSelectedHandles;
        _labelingDataProvider = labelingDataProvider;
    }

    public override DrawingFunctionReturnValue ExecuteInternal()
    {
        // No result (the preparation was cancelled): the old labels stay.
        if (_calculationResult == null)
        {
            return DrawingFunctionReturnValue.Cancel;
        }

        // The trade id and _useSelectedHandles decide which entities are chosen; a null selection
        // ends the run before the progress window opens.
        CadEntity[] cadEntities = CadEditor.GetEntitySelection(_gewerkId, true, _useSelectedHandles);
        if (cadEntities == null)
        {
            return DrawingFunctionReturnValue.Cancel;
        }

        DrawingFunctionReturnValue returnValue = DrawingFunctionReturnValue.Cancel;

        // The progress object is stored in the inherited Progress property while labeling runs,
        // and the using disposes it at the end.
        using (Progress = new Progress(Resources.BeschriftungsEngineBaseFunction_Beschriftung, Application.Current.MainWindow))
        {
            using (new IgnoreCadDocumentModificationsSection(Drawing, false))
            {
                // Removing first means the labeling below starts from entities without labels, so
                // it adds no second label to them.
                if (!_updateLabels)
                {
                    BeschriftungsEngine.RemoveLabeling(Drawing, cadEntities);
                }

                // Only a true result gives Success; the section symbol labeling below still runs
                // when this returns false.
                if (BeschriftungsEngine.LabelDrawing(Drawing, _labelingDataProvider, cadEntities, _labelingTemplate, _updateLabels))
                {
                    returnValue = DrawingFunctionReturnValue.Success;
                }
                // Runs on the calculation result for the trade, not on the selected entities.
                TeilstreckenSymbolLabelingService.LabelDrawing(Drawing, _calculationResult, _gewerkId);
            }

            // Raised after the modification-ignoring section has closed but while the progress
            // window is still open.
            Drawing.OnDrawingChanged();

            return returnValue;
        }
    }
}
