using System.Linq;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Core.Beschriftung.UI.ViewModels;
using Talrovel.Core.Beschriftung.UI.Views;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Beschriftung;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Labeling.Data;

namespace Talrovel.Core.Beschriftung.UI
{

    /// <summary>
    /// Statische Klasse mit den Beschriftungsbefehlen für CadApi<br/>
    /// Ziel ist es für das aufrufende Projekt die implementierte Funktion als auswählbaren Referenzpunkt stehen zu haben.
    /// </summary>
    public static class CadApiLabelingEditors
    {
        /// <summary>
        /// Öffnet den Beschriftungseditor die mit den übergebenen Settings für die Beschriftung und den LabellingTemplates
        /// referenzierten Merkmale in das Element einfügt.
        /// </summary>
        /// <param name="drawing">Die aktuelle Zeichnung</param>
        /// <param name="entity">Das  Zeichenelement, das beschriftet werden soll</param>
        /// <param name="data">Die Datenhaltung der Merkmale</param>
        /// <param name="labelingTemplate">Das Beschriftungstemplate mit denen das Element beschriftet werden soll</param>
        public static bool EditLabelingSetting4Entity(IDrawing drawing, IBeschriftbareEntity entity, ILabelingDataProvider data, ILabelingTemplate labelingTemplate)
        {
            // A missing setting is replaced by a fresh default, so the editor never works on null;
            // the entity keeps its old value until the dialog is confirmed.
            var viewModel = new BeschriftungsEditorViewModel(entity.Beschriftung.Settings ?? new BeschriftungsSetting(), data, labelingTemplate);
            viewModel.SetzeZuBeschriftendeEntity(entity);

            // With no selectable properties there is nothing to label, so no dialog opens and
            // false is returned as if cancelled.
            if (!viewModel.MerkmalEditorViewModel.AvailableItems.Any())
                return false;
            
            var editor = new BeschriftungsEditorDialog(viewModel);

            var dialogViewer = new DialogViewer<BeschriftungsEditorViewModel, BeschriftungsEditorDialog>(() => editor, () => viewModel);
            
            var result = dialogViewer.ShowDialog();

            // Only a confirmed dialog writes back; on cancel the entity and drawing stay
            // untouched.
            if (result)
            {
                entity.Beschriftung.Settings = viewModel.BeschriftungsSettings;

                // The cast assumes every labelable entity passed here is a CadEntity; any other
                // type throws here, after the setting was already assigned.
                var ent = (CadEntity)entity;
                var cadObj = ent.GetCadObject();
                // The entity is saved into its CAD object first, then the drawing is updated with
                // that object, so the new labelling reaches the drawing.
                ent.Save(cadObj);
                drawing.CadObjects.Update(cadObj, true);
            }

            return result;
        }
    }
}
