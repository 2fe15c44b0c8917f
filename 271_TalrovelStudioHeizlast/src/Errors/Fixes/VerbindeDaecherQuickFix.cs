/*
 * Quick fix that resolves VerbindeDaecherCommand, attaches the active CAD document, runs it, and
 * then marks the problem as solved.
 */
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Heizlast.Commands.Gebäude;

namespace Talrovel.Studio.Heizlast.Errors.Fixes
{
    [ApplyQuickfixToAttribute("connectRoofs", false)]
    public class VerbindeDaecherQuickFix : QuickFix
    {
        public override string Text => "Dächer verbinden";
        public override string Description => "Dächer verbinden";

        public override void Execute(object parameter)
        {
            var commandInterpreter = ServiceLocator.Resolve<ICommandInterpreter>();
            var cadDocument = ServiceLocator.Resolve<ICadDocument>();

            //Dach verbinden
            var verbindeDaecherCommand = commandInterpreter.ResolveCommand<VerbindeDaecherCommand>();
            verbindeDaecherCommand.Description = "Startet das Verbinden von Dächern und Gauben";
            verbindeDaecherCommand.CadDocument = cadDocument;
            verbindeDaecherCommand.Execute(null);

            // Set as soon as Execute returns, whatever the command did.
            HasProblemBeenSolved = true;
        }
    }
}
