/*
 * Erases labeling entities from the drawing. It uses the labels that are already selected, or asks
 * the user to select them when none are. Each label is removed through SmartErase with one shared
 * options object and the default component repository. The selection is then cleared.
 */
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.Beschriftung.Services.Entities;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Options;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using System.Linq;

namespace Talrovel.Core.Beschriftung.Panel.DrawingFunctions;

public class DeleteLabelFunction : DrawingFunction
{
    public DeleteLabelFunction(ICadEditor cadEditor) : base(cadEditor)
    {
    }

    public override DrawingFunctionReturnValue ExecuteInternal()
    {
        ICadEntityRepository store = Drawing.GetEntityRepository();
        CadEntityEditor entityEditor = new CadEntityEditor(CadEditor, store);

        BeschriftungsEntity[] labelings = entityEditor.GetSelectedEntities().OfType<BeschriftungsEntity>().ToArray();

        // The prompt is used only when the current selection holds no labeling entity; an empty
        // second selection erases nothing and still returns Success.
        if (!labelings.Any())
        {
            labelings = entityEditor.StartSelectEntities("Welche Beschriftungen löschen? ... (Enter)").OfType<BeschriftungsEntity>().ToArray();
        }

        SmartEraseOptions eraseOptions = new SmartEraseOptions();

        foreach (BeschriftungsEntity labeling in labelings)
        {
            labeling.SmartErase(eraseOptions, ComponentRepository.DefaultInstance);
        }
        // Cleared after erasing so that no handles of the removed labels stay selected.
        CadEditor.SetSelectedHandles(Enumerable.Empty<CadHandle>());


        return DrawingFunctionReturnValue.Success;
    }
}
