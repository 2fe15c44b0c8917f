/*
 * Quick fix that reads message ids from its solution parameters. It sets up the hidden
 * MarkiereDefekteGaubeCommand with a name, a description, the first id and the active CAD
 * document, then runs it.
 */
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Messages.Services.Solutions;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Heizlast.Commands.Hidden;
using System.Linq;

namespace Talrovel.Studio.Heizlast.Errors.Fixes
{
    [ApplyQuickfixToAttribute("markDefectiveDormer", false)]
    public class MarkiereDefekteGaubeQuickFix : QuickFix
    {
        public override string Text => "Gaube Anzeigen";
        public override string Description => "Gaube Anzeigen";

        public override void Execute(object parameter)
        {
            // The ids come from the "ids" solution parameter, converted into a string array.
            var ids = Converter.IdsFromString(GetSolutionParameter("ids"));
            var commandInterpreter = ServiceLocator.Resolve<ICommandInterpreter>();
            var cadDocument = ServiceLocator.Resolve<ICadDocument>();
            var markiereDefekteGaubeCommand = commandInterpreter.ResolveCommand<MarkiereDefekteGaubeCommand>();
            markiereDefekteGaubeCommand.Name = "Markieren";
            markiereDefekteGaubeCommand.Description = "Markiert den bereits erkannten Umriss der Gaube";
            // Only the first id is passed on; First throws when the parameter yields no ids.
            markiereDefekteGaubeCommand.MessageId = ids.First();
            markiereDefekteGaubeCommand.CadDocument = cadDocument;
            markiereDefekteGaubeCommand.Execute(null);
        }
    }
}
