/*
 * Quick fix for the "AddComponent" command. Initialize reads the "componentId" parameter and loads
 * that component from the default repository into _componentToAdd, which Description and Execute
 * then use. Execute switches to the drawing perspective, selects and zooms to any handles passed
 * in "ids", then starts interactive insertion with the component's id. Initialize must run before
 * Execute, because _componentToAdd stays null until then.
 */
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Core.QuickFixes.Properties;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services.Solutions;
using System;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;

namespace Talrovel.Core.QuickFixes.CadApi.QuickFixes
{
    [ApplyQuickfixToAttribute("AddComponent")]
    internal class AddComponentQuickFix : QuickFix
    {
        private readonly IComponentSelectionService _componentSelectionService;
        private readonly IPerspectiveSelectionService _perspectiveSelectionService;
        private readonly Func<string, bool, DrawingFunctionReturnValue> _addComponentInteractively;

        /// <summary>
        /// Set only by Initialize; until then Description formats a null argument and Execute
        /// throws on _componentToAdd.Id.
        /// </summary>
        private IComponent _componentToAdd = null;

        public AddComponentQuickFix(IComponentSelectionService componentSelectionService,
            IPerspectiveSelectionService perspectiveSelectionService, 
            Func<string, bool, DrawingFunctionReturnValue> addComponentInteractively)
        {
            _componentSelectionService = componentSelectionService;
            _perspectiveSelectionService = perspectiveSelectionService;
            _addComponentInteractively = addComponentInteractively;
        }

        public override string Description
        {
            get { return string.Format(Resources.AddComponentQuickFix_Fügt_Bauteil_ein, _componentToAdd); }
        }

        public override void Initialize(ISolution solution)
        {
            base.Initialize(solution);

            // The parameter value goes straight into ComponentId with no check for a missing or
            // empty value.
            string componentId = GetSolutionParameter("componentId");
            _componentToAdd = ComponentRepository.DefaultInstance.GetComponent(
                new ComponentId(componentId));
        }

        public override void Execute(object parameter)
        {
            var ids = Converter.IdsFromString(GetSolutionParameter("ids"));
            _perspectiveSelectionService.ActivateDrawingPerspective();

            // With no handles, the current selection and view are left unchanged and only the
            // insertion starts.
            if (ids.Any())
            {
                _componentSelectionService.SetSelectedHandles(ids);
                _componentSelectionService.ZoomHandles(ids);
            }

            // The return value of the insertion is not checked, and HasProblemBeenSolved is not
            // set here.
            _addComponentInteractively(_componentToAdd.Id.ToString(), false);
        }
    }
}
