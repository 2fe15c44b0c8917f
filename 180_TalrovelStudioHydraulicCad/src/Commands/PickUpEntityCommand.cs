/*
 * Starts placing a new component with the same symbol as one picked entity. GetUserInput asks for
 * a selection only when none exists. ExecuteNonInteractive resolves AddComponentCommand for that
 * entity's SymbolId, passes it the source layer and runs it as a sub-command.
 */
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Hydraulic.Cad.Entities;
using Talrovel.Studio.CadApi.Services;


namespace Talrovel.Studio.Hydraulic.Cad.Commands;

/// <summary>
/// Erstellt eine neues Bauteil mit den Eigenschaften eines bestehenden Objekts
/// </summary>
[CommandRegistration("PickUpObject")]
public class PickUpEntityCommand : CadEntityCommand
{
    public PickUpEntityCommand()
    {
        // This command runs once, while the AddComponentCommand it starts is set to repeat.
        IsAutoRepeatCommand = false;
    }

    public override void ExecuteNonInteractive()
    {
        // Nothing happens when more than one entity is selected or the entity has no SymbolId.
        if (SelectedEntities.Count == 1 && !string.IsNullOrEmpty(SelectedEntity.SymbolId))
        {
            var addComponentCommand = CommandInterpreter.ResolveCommand<AddComponentCommand>(SelectedEntity.SymbolId);
            addComponentCommand.LayerID = SelectedEntity.GetCadObject().LayerID;
            addComponentCommand.IsAutoRepeatCommand = true;
            addComponentCommand.ExecuteAsSubCommand(true);
        }
    }

    public override bool GetUserInput()
    {
        CadEntityEditor editor = new CadEntityEditor(new StudioCadEditor(CadDocument), EntityRepository);
        // Auswählen eines Bauteils
        if (SelectedEntities.Count == 0)
        {
            SelectedEntities.AddRange(editor.StartSelectEntities("Was bearbeiten?"));
        }

        // An empty selection, for example when the pick is cancelled, aborts the command.
        return SelectedEntities.Count > 0;
    }
}
