/*
 * Hands the selected strang symbol entities to the vertical pipe modification function and reports
 * whether that function succeeded. The editor, building data and levels given at construction are
 * passed unchanged to a new function instance on each call. The entities' handles become its
 * preselection.
 */
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.EntityEditor;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;

namespace Talrovel.Dpni.BricsCad.EntityEditors
{
    /// <summary>
    /// Edits the strang symbol entities.
    /// </summary>
    class StrangSymbolEntityEditor : ICadEntityEditor
    {
        private readonly ICadEditor _cadEditor;
        private readonly BuildingData _buildingData;
        private readonly Levels _levels;

        public StrangSymbolEntityEditor(ICadEditor cadEditor, BuildingData buildingData, Levels levels)
        {
            _cadEditor = cadEditor;
            _buildingData = buildingData;
            _levels = levels;
        }
        public bool Edit(IDrawing document, System.Collections.Generic.IEnumerable<CadEntity> entities)
        {
            var dialog = new ModifyVerticalPipesFunction(_cadEditor, _buildingData, _levels)
                         {
                             PreselectedCadHandles = entities.Select(e => e.Handle).ToArray()
                         };
            // The handle array is built before this call, so the entity sequence has already been
            // fully enumerated when the function starts.
            var result = dialog.Execute();
            // Only a Success return value gives true; every other value gives false.
            return result == DrawingFunctionReturnValue.Success;
        }
    }
}
