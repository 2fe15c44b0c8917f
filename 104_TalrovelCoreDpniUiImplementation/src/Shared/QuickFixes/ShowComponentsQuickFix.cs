/*
 * Selects and zooms to the component handles in the solution's "ids" parameter. It tells the
 * selection service whether the handles lie on one flow path and whether all of them are known to
 * the calculation. The flow path flag comes from an optional parameter and is forced to false when
 * some handle is unknown. If it is still open, it is worked out from the calculation's section
 * sequences. Initialize may replace the default button text.
 */
using System;
using System.Linq;
using Talrovel.Common.QuickFixes;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Ui.Implementation.Selections;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared.QuickFixes
{
    [ApplyQuickfixToAttribute("ShowComponents", true)]
    internal class ShowComponentsQuickFix : QuickFix
    {
        private readonly IComponentSelectionService _componentSelectionService;
        private readonly Dpni.Implementation.Shared.DpniCalculationBase _dpni;
        public override string Text => _buttonText;
        public override string Description => Properties.Resources.ShowComponentsQuickFix_Selektiert_die_betroffenen_Bauteile;

        public ShowComponentsQuickFix(IComponentSelectionService componentSelectionService, Dpni.Implementation.Shared.DpniCalculationBase dpni) : this()
        {
            _componentSelectionService = componentSelectionService;
            _dpni = dpni;
        }

        private string _buttonText = Properties.Resources.ShowComponentsQuickFix_Anzeigen;

        /// <summary>
        /// The public constructor chains here, so every instance starts with SortId 0. The
        /// _buttonText initializer has already run by then.
        /// </summary>
        private ShowComponentsQuickFix()
        {
            SortId = 0;
        }

        public override void Initialize(ISolution solution)
        {
            base.Initialize(solution);
            string messageButtonText = GetSolutionParameter("messageButtonText");
            if (!string.IsNullOrWhiteSpace(messageButtonText))
            {
                _buttonText = messageButtonText;
            }
        }

        public override void Execute(object parameter)
        {
            var handles = Converter.IdsFromString(GetSolutionParameter("ids"));

            if (!handles.Any())
            {
                return;
            }

            string belongToSameFlowPath = GetSolutionParameter("handlesBelongToSameFlowPath");
            // Missing or empty text leaves the flag open as null. Otherwise Convert.ToBoolean
            // accepts "True" or "False" in any letter case and throws FormatException for anything
            // else.
            bool? handlesBelongToSameFlowPath = string.IsNullOrEmpty(belongToSameFlowPath)
                ? null
                : (bool?)Convert.ToBoolean(belongToSameFlowPath);

            // From the Calculated state on, all handles count as known without a lookup. Before
            // that, each handle must match a component in the sections model.
            var alleHandlesSindErfasst = _dpni.ProjectState >= ProjectState.Calculated || SindAlleHandlesErfasst(handles);

            if (!alleHandlesSindErfasst)
            {
                handlesBelongToSameFlowPath = false;
            }

            // Example: with no flag parameter, a state before Calculated and both handles found in
            // the model, the flag is still null, so the first flow path holding both handles
            // decides it. If one handle is missing, the flag is already false and no search runs.
            if (!handlesBelongToSameFlowPath.HasValue)
            {
                var fließwegMitAllenHandles = Selection.TryGetFirstFließwegMitAllenHandles(_dpni.AuslegungsErgebnis?.TeilstreckenFolgen, handles);
                handlesBelongToSameFlowPath = fließwegMitAllenHandles != null;
            }

            _componentSelectionService.SetSelectedHandles(handles, handlesBelongToSameFlowPath, alleHandlesSindErfasst);
            _componentSelectionService.ZoomHandles(handles);
        }

        private bool SindAlleHandlesErfasst(System.Collections.Generic.IEnumerable<string> handles)
        {
            // Without a sections model the component list is empty, so any handle makes the result
            // false.
            var alleBauteile = _dpni.ProjectState >= ProjectState.Calculated
                ? _dpni.AuslegungsErgebnis.Bauteile.ToArray()
                : _dpni.TeilstreckenModell != null
                ? _dpni.TeilstreckenModell.AlleTeilstrecken.SelectMany(ts => ts.Bauteile).Distinct().ToArray()
                : Array.Empty<IRohrnetzBauteil>();

            foreach (var handle in handles)
            {
                if (alleBauteile.All(b => b.ObjectId != handle))
                    return false;
            }

            return true;
        }
    }
}
