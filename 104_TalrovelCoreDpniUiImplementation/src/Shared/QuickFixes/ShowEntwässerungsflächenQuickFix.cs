/*
 * Selects and zooms to the ids from the solution's "flächenIds" and "ids" parameters.
 */
using System.Linq;
using Talrovel.Common.QuickFixes;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared.QuickFixes
{
    [ApplyQuickfixToAttribute("ShowEntwässerungsflächen", true)]
    internal class ShowEntwässerungsflächenQuickFix : QuickFix
    {
        private readonly IComponentSelectionService _componentSelectionService;
        /// <summary>
        /// Reuses the button text resource of ShowComponentsQuickFix.
        /// </summary>
        public override string Text => Properties.Resources.ShowComponentsQuickFix_Anzeigen;

        public override string Description => Properties.Resources.ShowEntwässerungsflächenQuickFix_Description_Tooltip;

        public ShowEntwässerungsflächenQuickFix(IComponentSelectionService componentSelectionService)
        {
            _componentSelectionService = componentSelectionService;
        }

        public override void Execute(object parameter)
        {
            var entwässerungsflächenIds = Converter.IdsFromString(GetSolutionParameter("flächenIds"));
            var handles = Converter.IdsFromString(GetSolutionParameter("ids"));

            // When "flächenIds" has entries, they come first, followed by the "ids" entries, and
            // both selection flags are passed as false. Otherwise only the "ids" entries go to the
            // one-argument overload, which is called even when that list is empty.
            if (entwässerungsflächenIds.Any())
            {
                var allHandles = entwässerungsflächenIds.Concat(handles).ToArray();
                _componentSelectionService.SetSelectedHandles(allHandles, false, false);
                _componentSelectionService.ZoomHandles(allHandles);
            }
            else
            {
                _componentSelectionService.SetSelectedHandles(handles);
                _componentSelectionService.ZoomHandles(handles);
            }
        }
    }
}
