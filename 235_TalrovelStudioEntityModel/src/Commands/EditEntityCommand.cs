/*
 * Bearbeitet die ausgewählten Entities mit dem Editor, der für ihren Typ registriert ist (137's
 * EntityEditorRegistrations). Geschrieben aus seinem Aufrufer (271's EditComponentHeizlastCommand, der die
 * Entities setzt und das Kommando ausführt).
 */
using Talrovel.Core.EntityModel.EntityEditor;

namespace Talrovel.Studio.EntityModel.Commands
{
    public class EditEntityCommand : CadEntityCommand
    {
        public override void ExecuteNonInteractive()
        {
            EntityEditorRegistrations.Edit(SelectedEntities);
        }
    }
}
