/*
 * Starts interactive placement of a new component that uses the symbol of an existing entity,
 * found by its handle, so the user places another object of that type.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Teigha.Geometry;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Services;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;

public class PickUpObjectFunction : DrawingFunction
{
    private readonly DrawingFunctions _drawingFunctions;
    private readonly bool _dinMode;
    private readonly string _entityHandle;

    public PickUpObjectFunction(ICadEditor cadEditor, DrawingFunctions drawingFunctions, bool dinMode, string entityHandle) : base(cadEditor)
    {
        _drawingFunctions = drawingFunctions;
        _dinMode = dinMode;
        _entityHandle = entityHandle;
        IgnoreAutoUndo = true;
    }

    /// <inheritdoc />
    public override DrawingFunctionReturnValue ExecuteInternal()
    {
        var entity = Drawing.GetEntityRepository().GetEntity(_entityHandle);
        // An unknown handle ends the function with Cancel without starting placement.
        if (entity is null)
            return DrawingFunctionReturnValue.Cancel;

        // The result of the interactive add, including a cancel by the user, is returned
        // unchanged, and _dinMode is forwarded as given.
        return _drawingFunctions.AddComponentInteractive(entity.OriginalSymbolId, _dinMode);
    }
}
