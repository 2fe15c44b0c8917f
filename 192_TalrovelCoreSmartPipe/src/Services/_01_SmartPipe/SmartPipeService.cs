/*
 * For each connection of each selected component, finds a matching pipe among the selected pipes,
 * choosing the finder method by whether the provider reports an anbindungs direction. On a match
 * it positions the Einbauteil along the pipe's segment, then generates connecting pipes from the
 * two resulting anbinde positions, gathering pipes, components, messages and Stockwerks anbinde
 * positions into lists. After the loop, every gathered position is handed to the divider in one
 * call, and its divided pipes and handles to remove go into the SmartPipeResult. Connections
 * without a matching pipe add nothing and raise no message.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.SmartPipe.Model;
using Talrovel.Core.SmartPipe.Model.Provider;
using Talrovel.Core.SmartPipe.Services._02_MatchingPipeFinder;
using Talrovel.Core.SmartPipe.Services._03_EinbauteilPositioning;
using Talrovel.Core.SmartPipe.Services._04_AnbindungsPipesGenerierung;
using Talrovel.Core.SmartPipe.Services._05_MatchingPipeDivider;

namespace Talrovel.Core.SmartPipe.Services._01_SmartPipe
{
    public class SmartPipeService
    {
        private readonly AnbindungsPipesGenerierungsService _anbindungsPipesGenerierungsService;
        private readonly EinbauteilPositioningService _einbauteilPositioningService;
        private readonly MatchingPipeDividerService _matchingPipeDividerService;
        private readonly MatchingPipeFinderService _matchingPipeFinderService;

        /// <summary>
        /// Each service instance creates its own stage services, so no stage state is shared
        /// between SmartPipeService instances.
        /// </summary>
        public SmartPipeService()
        {
            _matchingPipeFinderService = new MatchingPipeFinderService();
            _einbauteilPositioningService = new EinbauteilPositioningService();
            _anbindungsPipesGenerierungsService = new AnbindungsPipesGenerierungsService();
            _matchingPipeDividerService = new MatchingPipeDividerService();
        }
        
        /// <param name="spOptions">Parameters like LayerLists, CrossAlignmentOption, and MatchingLineSearchRadius</param>
        /// <param name="selectedPipes">All pipes from all models that could potentially be matched with the components</param>
        /// <param name="selectedComponents">Only one component may be provided if a Chamfer is to be created, but in principal there is no limit to the number of selected components</param>
        /// <param name="componentDataProvider">Necessary for getting the connection positions by component type and layer</param>
        public SmartPipeResult GetResult(SpOptions spOptions, IEnumerable<SpPipe> selectedPipes, IEnumerable<SpComponent> selectedComponents,
            IComponentDataProvider componentDataProvider)
        {
            // Every connection searches the same pipes, so the input is materialised once; an
            // array passed in is reused as is instead of being copied.
            var selectedPipesArray = selectedPipes as SpPipe[] ?? selectedPipes.ToArray();

            // These lists collect output across all components and connections, and only the
            // divider step after the loop reads the anbinde positions.
            var resultPipes = new List<SpResultPipe>();
            var resultComponents = new List<SpResultComponent>();
            var stockwerksAnbindePositionen = new List<SpAnbindePosition>();
            var messages = new List<SpMessage>();

            // Passed unchanged to the finder for every connection, null included.
            var matchingLineSearchRadius = spOptions.MatchingLineSearchRadius;

            foreach (var selectedComponent in selectedComponents)
            foreach (var connection in selectedComponent.Connections)
            {
                // Depends only on the component, so every connection of one component gets the
                // same answer and the same finder method.
                var hasAnbindungsDirection =
                    componentDataProvider.HasAnbindungsDirection(selectedComponent.ComponentId);

                SpPipe matchedPipe;
                if (hasAnbindungsDirection)
                {
                    matchedPipe = _matchingPipeFinderService.TryFindMatchingPipeWithAnbindungsDirection(connection, selectedPipesArray, matchingLineSearchRadius);
                }
                else
                {
                    matchedPipe = _matchingPipeFinderService.TryFindMatchingPipe(connection, selectedPipesArray, matchingLineSearchRadius);
                }

                // No match means this connection is skipped with no pipes, component or message.
                if (matchedPipe != null)
                {
                    //Einbauteil und Fasen parallel zur Leitung einfügen
                    var einbauteilPositioningResult =
                        _einbauteilPositioningService.GetEinbauteilPositioningResult(spOptions.AnbindungStrategien,
                            selectedComponent, connection, matchedPipe.LineSegment, componentDataProvider, hasAnbindungsDirection);

                    resultPipes.AddRange(einbauteilPositioningResult.GeneratedPipes);

                    // Positioning may yield no component, and only non-null components are added.
                    if (einbauteilPositioningResult.ResultComponent != null)
                    {
                        resultComponents.Add(einbauteilPositioningResult.ResultComponent);
                    }

                    // Generierung der Stockwerkspipes erfolgt in jedem Fall, auch wenn kein Einbauteil oder keine Fase
                    var generatedPipesResult = _anbindungsPipesGenerierungsService.GetGeneratedPipes(
                        einbauteilPositioningResult.AnbindePosition1,
                        einbauteilPositioningResult.AnbindePosition2,
                        matchedPipe, selectedComponent.ComponentId, connection, componentDataProvider, spOptions.ChamferableLayers);

                    messages.AddRange(generatedPipesResult.Messages);

                    resultPipes.AddRange(generatedPipesResult.GeneratedPipes);
                    stockwerksAnbindePositionen.AddRange(generatedPipesResult.StockwerksAnbindePositionen);
                }
            }

            // Runs once on the positions from all components, so every split point on a pipe is
            // seen together; it runs even if no connection matched and the list is empty.
            var dividerResult = _matchingPipeDividerService
                .DividePipes(stockwerksAnbindePositionen, spOptions.EntferneLeitungVorErsterFase);

            // The divided pipes join the generated pipes in the result list, after those of every
            // connection.
            resultPipes.AddRange(dividerResult.DividedPipes);

            // LastOrDefault gives the last divided pipe, or null when the divider returned none;
            // that pipe is also already in resultPipes.
            return new SmartPipeResult(resultPipes, dividerResult.HandlesToRemove, resultComponents, dividerResult.DividedPipes.LastOrDefault(), messages);
        }
    }
}
