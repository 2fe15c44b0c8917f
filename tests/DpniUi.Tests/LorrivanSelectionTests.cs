/*
 * Drives a LORRIVAN selection with a mocked simulation result of two flushing steps: step 1 holds
 * draw-off points A1 and A2, step 2 holds B1. Picking components in the drawing selects the step
 * that holds one of them and highlights its points without zooming. Choosing a step in the views
 * highlights its points and zooms to them through ZoomHandlesFunc.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Moq;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Dpni.Ui.Implementation.Selections;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Strategies;
using Xunit;

namespace DpniUi.Tests
{
    /// <summary>
    /// The drinking-water trade's LORRIVAN selection: a loaded flushing result, a draw-off point picked in the drawing
    /// and the flushing step that the views and the drawing then show.
    /// </summary>
    public class LorrivanSelectionTests
    {
        /// <summary>
        /// A mocked flushing step whose endpoint results carry the given handles as PartIds.
        /// </summary>
        private static IFlushingStepResult Step(int number, params string[] endpointHandles) =>
            Mock.Of<IFlushingStepResult>(s => s.Number == number
                                              && s.EndPointResults == endpointHandles.Select(h => Mock.Of<IEndpointResult>(e => e.Id == new PartId(h))).ToArray());

        [Fact]
        public void A_draw_off_point_picked_in_the_drawing_selects_its_flushing_step_without_zooming_back()
        {
            // An empty temperature-curve dictionary stands in for the curves, so none are present.
            var result = Mock.Of<ISimulationResult>(r => r.FlushingResults == new[] { Step(1, "A1", "A2"), Step(2, "B1") }
                                                         && r.SectionTemperatureCurves == new Dictionary<PartId, TemperatureCurvePoint[]>());
            var selection = new LorrivanDpniSelection();
            var zoomed = new List<string[]>();
            var highlighted = new List<IReadOnlyDictionary<string, HighlightType>>();
            // Records each zoom request and each highlight event, so the test can see which path
            // produced them.
            selection.ZoomHandlesFunc = h => zoomed.Add(h.ToArray());
            selection.ComponentsHighlighted += (_, e) => highlighted.Add(e.HighlightedComponents);

            selection.Selection.UpdateSimulationResult(result, Mock.Of<IFlushingStrategy>(), "Spülung");
            // Loading the result selects nothing.
            Assert.Empty(selection.GetCurrentSelection());

            // "X" lies in no step and "B1" lies in step 2, so step 2 is the one selected.
            selection.SelectComponents(new[] { "X", "B1" }, DpniSelectionMode.Component, false);

            Assert.Equal(2, selection.Selection.SelectedFlushingStepResult.Number);
            // The highlight covers only B1, the single draw-off point of step 2.
            Assert.Equal(new[] { "B1" }, highlighted.Last().Keys);
            // A pick made in the drawing does not zoom the drawing.
            Assert.Empty(zoomed);

            // choosing a step in the views highlights and zooms to its draw-off points
            selection.Selection.SelectedFlushingStepResult = selection.Selection.FlushingResults[0];
            // Exactly one zoom request, holding both points of step 1 in order.
            Assert.Equal(new[] { "A1", "A2" }, zoomed.Single());
            // The chosen step's points are highlighted at Level1.
            Assert.Equal(HighlightType.Level1, selection.GetCurrentSelection()["A1"]);
        }
    }
}
