/*
 * Shows all given entities together in one property grid dialog with a fixed title, then asks each
 * entity to update its drawing.
 */
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.EntityEditor;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Dpni.BricsCad.EntityEditors
{
    public class PropertyEntityEditor : ICadEntityEditor
    {
        public bool Edit(IDrawing cadDocument, System.Collections.Generic.IEnumerable<CadEntity> entities)
        {
            var viewModel = new TalrovelDialogViewModel();
            var propertyDialog = new PropertyDialog();
            
            propertyDialog.DataContext = viewModel;
            // The sequence is buffered once, so the same instances are shown in the grid and later
            // redrawn; only the references are copied, not the entities.
            var clonedEntities = entities.ToArray();
            var objects = clonedEntities.Cast<object>().ToArray();
            propertyDialog.EditObjects(objects,"Etage editieren", null);

            foreach (var clonedCadEntity in clonedEntities)
            {
                // This runs after the modal dialog has closed, so values changed in the grid reach
                // the drawing; the method returns true regardless.
                clonedCadEntity.UpdateDrawing();
            }
            return true;
        }
    }
}
