/*
 * Looks up the entities named by the solution's "ids" parameter in the drawing's entity repository
 * and passes them to EntityEditorRegistrations.Edit to open an editor.
 */
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.EntityEditor;
using Talrovel.Core.QuickFixes.Properties;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.QuickFixes.CadApi.QuickFixes
{
    [ApplyQuickfixTo("EditEntity", false)]
    public class EditEntityQuickFix : QuickFix
    {
        private readonly IDrawing _drawing; 
        
        #region Overrides of QuickFix

        public override string Text => Resources.EditEntityQuickFix_Etage_editieren;

        public override string Description => Resources.EditEntityQuickFix_Öffnet_den_Etageneditor;

        public EditEntityQuickFix(IDrawing drawing)
        {
            this._drawing = drawing;
        }

        public override void Execute(object parameter)
        {
            var repository = _drawing.GetEntityRepository();
            // The "ids" parameter arrives as one string, which Converter.IdsFromString turns into
            // a collection of handle strings.
            var handles    = Converter.IdsFromString(GetSolutionParameter("ids"));
            // Execute never sets HasProblemBeenSolved and opens no CAD transaction of its own, so
            // any change is left to the editor.
            EntityEditorRegistrations.Edit(repository.GetEntities(handles));
        }
        

        #endregion
    }
}
