/*
 * Quick fix that highlights a room group. It resolves the entities for the "ids" parameter and
 * runs ExecuteActionForSelectedEntitiesCommand with the first of them as the selection. The
 * command's action then selects every id in the toolbar view model, not only that entity.
 */
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Messages.Services.Solutions;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Heizlast.ExtensionMethods;
using Talrovel.Ui.Wpf.Graphics;
using System.Linq;

namespace Talrovel.Studio.Heizlast.Errors.Fixes
{
    [ApplyQuickfixToAttribute("showWalls", false)]
    public class MarkiereRaumgruppeQuickFix : QuickFix
    {
        public override string Text => "Anzeigen";
        public override string Description => "In der Zeichnung anzeigen";

        public override void Execute(object parameter)
        {
            var commandInterpreter = ServiceLocator.Resolve<ICommandInterpreter>();
            var cadDocument = ServiceLocator.Resolve<ICadDocument>();

            var ids = Converter.IdsFromString(GetSolutionParameter("ids"));

            var drawing = ((IExtendedCadEditor)cadDocument).Drawing.GetEntityRepository();

            // ToArray resolves the entities once before the first one is taken.
            var entities = drawing.GetEntities(ids).ToArray();

            var command = commandInterpreter.ResolveCommand<ExecuteActionForSelectedEntitiesCommand>();
            command.Image = ImageHelper.CreateBitmapImageFromResource(command, "Commands/Images/HighlightEntityCommand.png");
            // Only the first entity goes into the command's selection; First throws when no entity
            // was found.
            command.SelectedEntities.AddRange(new CadEntity[]{entities.First()});
            // The action ignores its entity argument and selects all ids captured here.
            command.ExecuteActionForSelectedEntities = entity => SelectObjects(ids);
            command.Name = "Markieren";
            command.Description = "Markiert die Raumgruppe";
            command.CadDocument = cadDocument;
            command.Execute(null);
        }
        

        /// <summary>
        /// With no ids nothing is selected.
        /// </summary>
        private void SelectObjects(string[] ids) {
            if (ids.Any())
            {
                // Each id becomes an object link marked as selected, with the three numeric
                // arguments set to zero.
                ServiceLocator.Resolve<ICadDocument>().GetHaustechnikToolbarViewModel().SelectObjects(ids.Select(id =>
                            new Interface.Global.TalrovelSelectedObject(Interface.Global.SelectionType.Object,
                            Interface.Global.ObjectLink.CreateObjectLink(id), 0, 0, 0,
                            Interface.Global.SelectionState.Selected)));
            }
        }
        
    }
}
