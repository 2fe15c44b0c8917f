/*
 * Quick fix registered under the createNewDormerWall key: it resolves the wall-creation command
 * from the command interpreter, sets it to the GW component type on the CAD document from the
 * service locator, runs it once and marks the problem solved.
 */
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Heizlast.Commands.Gebäude;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;

namespace Talrovel.Studio.Heizlast.Errors.Fixes
{
    [ApplyQuickfixToAttribute("createNewDormerWall")]
    public class CreateGaubenWandQuickFix : QuickFix
    {
        public override string Text => "Abgreifen";
        public override string Description => "Startet das Abgreifen einer Gaubenwand";

        public override void Execute(object parameter)
        {
            var ci = ServiceLocator.Resolve<ICommandInterpreter>();
            var cadDocument = ServiceLocator.Resolve<ICadDocument>();

            var createWandCommand = ci.ResolveCommand<CreateWandCommand>();
            createWandCommand.UValueType = BauteilTyp.GW;
            createWandCommand.Description = "Startet das Abgreifen einer Gaubenwand";
            createWandCommand.IsAutoRepeatCommand = false;
            createWandCommand.CadDocument = cadDocument;

            createWandCommand.Execute(null);

            // Set as soon as Execute returns, without checking whether a wall was captured.
            this.HasProblemBeenSolved = true;
        }
    }
}
