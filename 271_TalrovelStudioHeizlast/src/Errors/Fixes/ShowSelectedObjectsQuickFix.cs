/*
 * Quick fix that selects the faulty elements named by the "ids" solution parameter in the toolbar
 * view model, so they are shown in the drawing.
 */
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Interface.Global;
using Talrovel.Messages.Services.Solutions;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Heizlast.ExtensionMethods;
using System.Linq;

namespace Talrovel.Studio.Heizlast.Errors.Fixes
{
    [ApplyQuickfixToAttribute("showElement", false)]
    public class ShowSelectedObjectsQuickFix : QuickFix
    {
        public override string Text => "Anzeigen";
        public override string Description => "Fehlerhafte Elemente anzeigen";

        public override void Execute(object parameter)
        {
            var ids = Converter.IdsFromString(GetSolutionParameter("ids"));
            // An empty id list returns before the toolbar view model is resolved.
            if (!ids.Any())
            {
                return;
            }

            // Each id becomes a selected object link with the three numeric arguments set to zero,
            // and all of them are passed in one call.
            ServiceLocator.Resolve<ICadDocument>().GetHaustechnikToolbarViewModel().SelectObjects(ids.Select(id =>
                new TalrovelSelectedObject(SelectionType.Object,
                ObjectLink.CreateObjectLink(id), 0, 0, 0,
                SelectionState.Selected)));

        }
    }
}
