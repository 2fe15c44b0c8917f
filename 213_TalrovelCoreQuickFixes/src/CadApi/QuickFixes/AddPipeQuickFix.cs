/*
 * Quick fix for "AddPipe". It takes the first handle from the "ids" parameter, switches to the
 * drawing perspective, then selects and zooms to that handle. On plan drawings it draws a smart
 * pipe from a matching connection of that entity; on other drawings it connects the selected
 * components.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.Hydraulic.LayerColors;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Core.QuickFixes.Properties;
using Talrovel.Messages.Services.Solutions;
using System.Linq;

namespace Talrovel.Core.QuickFixes.CadApi.QuickFixes
{
    [ApplyQuickfixToAttribute("AddPipe")]
    internal class AddPipeQuickFix : QuickFix
    {
        private readonly IDrawing _drawing;
        private readonly IComponentSelectionService _componentSelectionService;
        private readonly IPerspectiveSelectionService _perspectiveSelectionService;
        private readonly IDrawingFunctions _drawingFunctions;

        public override string Description
        {
            get { return Resources.AddPipeQuickFix_Fügt_eine_Anbindeleitung_zur_Zeichnung_hinzu; }
        }

        public AddPipeQuickFix(IDrawing drawing,
            IComponentSelectionService componentSelectionService,
            IPerspectiveSelectionService perspectiveSelectionService,
            IDrawingFunctions drawingFunctions)
        {
            _drawing = drawing;
            _componentSelectionService = componentSelectionService;
            _perspectiveSelectionService = perspectiveSelectionService;
            _drawingFunctions = drawingFunctions;
        }

        public override void Execute(object parameter)
        {
            // The ?. guard and FirstOrDefault give null both for a null list and for an empty one;
            // in both cases Execute does nothing and the problem stays unsolved.
            var handle = Converter.IdsFromString(GetSolutionParameter("ids"))?.FirstOrDefault();
            if (handle != null)
            {
                _perspectiveSelectionService.ActivateDrawingPerspective();

                string[] ids = new[] { handle };
                _componentSelectionService.SetSelectedHandles(ids);
                _componentSelectionService.ZoomHandles(ids);

                // Metric drawings (plans) use a smart pipe from a named connection point; every other
                // drawing type connects the selected components instead.
                if (_drawing.DrawingInfo.DrawingType == DrawingType.plan)
                {
                    ConnectWithSmartPipe(ids.First());
                }
                else
                {
                    _drawingFunctions.ConnectComponents(ids);
                }
                // Set even when ConnectWithSmartPipe found no matching connection and drew
                // nothing.
                HasProblemBeenSolved = true;
            }
        }

        private void ConnectWithSmartPipe(string handle)
        {
            // Stays null when no "medium" parameter is given. The null is then used in the
            // connection lookup and passed on to SmartPipe.
            string layerId = null;
            string mediumString = GetSolutionParameter("medium");
            if(mediumString != null)
            {
                var medium = Solutions.Converter.MediumFromString(mediumString);
                layerId = LayerMappingService.TryGetLayerIdOfMedium(medium);
            }

            string anschlussName = GetSolutionParameter("connectionName");

            // The cast throws InvalidCastException if the handle refers to an entity that is not a
            // RohrnetzBaseEntity.
            var entity = (RohrnetzBaseEntity)_drawing.GetEntityRepository().GetEntity(new CadHandle(handle));
            // A "connectionName" parameter takes precedence. Without it the connection is chosen
            // by the layer id derived from the medium, so with no medium either, LayerID is
            // compared to null.
            var anschluss = anschlussName != null 
                ? entity.Connections.FirstOrDefault(c => c.ConnectionName == anschlussName)
                : entity.Connections.FirstOrDefault(c => c.LayerID == layerId);
            // If no connection matches, no pipe is drawn and nothing reports the failure.
            if (anschluss != null)
            {
                _drawingFunctions.SmartPipe(layerId, anschluss.VerbindungsPunkt);
            }
        }
    }
}
