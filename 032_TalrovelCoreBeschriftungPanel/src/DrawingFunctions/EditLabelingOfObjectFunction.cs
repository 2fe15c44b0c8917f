/*
 * Opens the BeschriftungsEngine editor for labels of objects, using the given data provider and
 * template. If PreselectedCadHandles holds handles, the matching labeling entities are looked up
 * and passed on; otherwise null is passed. The result of the editor decides between Success and
 * Cancel, and the drawing reports a change in both cases.
 */
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Core.Beschriftung.Services.Entities;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Labeling.Data;
using System.Linq;

namespace Talrovel.Core.Beschriftung.Panel.DrawingFunctions;

public class EditLabelingOfObjectFunction : DrawingFunction
{
    private readonly CalculationResult _calculationResult;
    private readonly ILabelingDataProvider _labelingDataProvider;
    private readonly ILabelingTemplate _beschriftungsVorlage;

    public EditLabelingOfObjectFunction(ICadEditor cadEditor, CalculationResult calculationResult, ILabelingDataProvider labelingDataProvider, ILabelingTemplate beschriftungsVorlage) : base(cadEditor)
    {
        _calculationResult = calculationResult;
        _labelingDataProvider = labelingDataProvider;
        _beschriftungsVorlage = beschriftungsVorlage;
    }

    /// <summary>
    /// Optional; null and an empty array are treated the same and pass no preselection to the
    /// editor.
    /// </summary>
    public CadHandle[] PreselectedCadHandles { get; set; }

    public override DrawingFunctionReturnValue ExecuteInternal()
    {
        if (_calculationResult == null)
        {
            return DrawingFunctionReturnValue.Error;
        }

        BeschriftungsEngine be = new BeschriftungsEngine();

        // The ?? binds before ?:, so a null array gives false and the expression yields null. Only
        // handles found in the repository that are labeling entities are passed on.
        var selectedLabelings = PreselectedCadHandles?.Any() ?? false ?
            CadEditor.Drawing
                .GetEntityRepository()
                .GetEntitiesFromHandles(PreselectedCadHandles.Select(h => h.ToString()))
                .OfType<BeschriftungsEntity>()
            :
            null;

        DrawingFunctionReturnValue returnValue = DrawingFunctionReturnValue.Cancel;

        // The editor's true result is the only path to Success; false leaves the value as Cancel.
        if (be.EditLabelingOfObject(CadEditor, _labelingDataProvider, _beschriftungsVorlage, selectedLabelings))
        {
            returnValue = DrawingFunctionReturnValue.Success;
        }
        // Called whether or not the edit succeeded.
        CadEditor.Drawing.OnDrawingChanged();

        return returnValue;
    }
}
