/*
 * Quick fix for the removeHeatingSurfaceAllocation key: it reads the HeatingSurface solution
 * parameters, parses each back into a heating-surface number and hands them to the delete command,
 * which is run once before the problem is marked solved.
 */
using System;
using System.Linq;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.EntityModel.Heating.Logic;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Heizlast.Commands.Heizflaechen;
using Talrovel.Studio.Heizlast.Errors.Solutions;

namespace Talrovel.Studio.Heizlast.Errors.Fixes
{
    [ApplyQuickfixToAttribute("removeHeatingSurfaceAllocation")]
    public class DeleteFehlerhafteHeizflaechenZuordnungenQuickFix : QuickFix
    {
        public override string Text => "Zuordnung aufheben";

        public override string Description => "Fehlerhafte Heizflächen-Zuordnung";

        public override void Execute(object parameter)
        {
            var ids = GetSolutionParameters(HeatingSurfacesSolution.HeatingSurfaceParameter);
            var command = ServiceLocator.Resolve<Engine.CommandModel.ICommandInterpreter>().ResolveCommand<DeleteFehlerhafteHeizflaechenZuordnungenCommand>();
            // Each id is split on semicolons into the order HeatingSurfacesSolution writes them:
            // root document guid, document guid, Einheit, Etage, room number and index. A
            // malformed guid or index throws FormatException, and fewer than six parts throws
            // IndexOutOfRangeException, at whatever point the deferred sequence is enumerated.
            command.HeizflaechenNummern = ids.Select(id => id.Split(';'))
                .Select(values => new HeizflächenNummerMitDocumentGuid(
                    new Guid(values[0]),
                    new Guid(values[1]),
                    values[2],
                    values[3],
                    values[4],
                    int.Parse(values[5])));

            command.Execute(null);

            this.HasProblemBeenSolved = true;
        }
    }
}
