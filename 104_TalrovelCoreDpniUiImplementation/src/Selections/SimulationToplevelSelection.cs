/*
 * Presents two inner selections as one IDpniSelection, the flushing (Lorrivan) one and the
 * ordinary simulation one. Which of them serves a call is decided again on every access from the
 * object selected on the top-level view model, so changing that object switches the target without
 * any re-wiring. Highlight events of both inner selections are subscribed once and passed on only
 * from the one currently in charge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Dpni.Implementation.PotableWater.EntnahmeSimulation;
using Talrovel.Core.Dpni.Ui.Implementation.PotableWater.Simulation;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;

namespace Talrovel.Core.Dpni.Ui.Implementation.Selections
{
    /// <summary>
    /// A dpni selection for the toplevel (=not a sub-simulation) in the simulation
    /// </summary>
    public class SimulationToplevelSelection : IDpniSelection
    {
        /// <summary>
        /// Routes every call and event either to the flushing (Lorrivan) selection or to the ordinary
        /// simulation selection, depending on the container of the selected top-level object.
        /// </summary>
        private readonly SimulationTopLevelViewModel _topLevelViewModel;
        private readonly SimulationSelection _simulationSelection;
        private readonly LorrivanDpniSelection _lorrivanDpniSelection;

        /// <summary>
        /// Both inner selections are subscribed immediately, so their events arrive from the start;
        /// the check in each handler decides which of them are passed on.
        /// </summary>
        public SimulationToplevelSelection(SimulationTopLevelViewModel topLevelViewModel, SimulationSelection simulationSelection, LorrivanDpniSelection lorrivanDpniSelection)
        {
            _topLevelViewModel = topLevelViewModel;

            _simulationSelection = simulationSelection;
            _simulationSelection.ComponentsHighlighted += _simulationSelection_ComponentsHighlighted;

            _lorrivanDpniSelection = lorrivanDpniSelection;
            _lorrivanDpniSelection.ComponentsHighlighted += _lorrivanDpniSelection_ComponentsHighlighted;
        }

        /// <summary>
        /// Passes a flushing highlight on only while flushing mode is active, keeping the original
        /// sender; events from the inactive selection are dropped.
        /// </summary>
        private void _lorrivanDpniSelection_ComponentsHighlighted(object sender, ComponentsHighlightEventArgs e)
        {
            if (IsLorrivanActive)
            {
                ComponentsHighlighted?.Invoke(sender, e);
            }
        }

        private void _simulationSelection_ComponentsHighlighted(object sender, ComponentsHighlightEventArgs e)
        {
            if (!IsLorrivanActive)
            {
                ComponentsHighlighted?.Invoke(sender, e);
            }
        }

        /// <summary>
        /// True only when an object is selected and its container is a
        /// LorrivanStrategyNetworkContainer; with no selected object the ordinary simulation
        /// selection is used.
        /// </summary>
        private bool IsLorrivanActive => _topLevelViewModel.SelectedObject?.SimulationContainer is LorrivanStrategyNetworkContainer;

        public event EventHandler<ComponentsHighlightEventArgs> ComponentsHighlighted;

        public void SelectComponents(IEnumerable<string> handles, DpniSelectionMode selectionMode, bool respectExistingSelection)
        {
            if (IsLorrivanActive)
            {
                _lorrivanDpniSelection.SelectComponents(handles, selectionMode, respectExistingSelection);
            }
            else
            {
                _simulationSelection.SelectComponents(handles, selectionMode, respectExistingSelection);
            }
        }

        public IReadOnlyDictionary<string, HighlightType> GetCurrentSelection()
        {
            if (IsLorrivanActive)
            {
                return _lorrivanDpniSelection.GetCurrentSelection();
            }
            else
            {
                return _simulationSelection.GetCurrentSelection();
            }
        }

        /// <summary>
        /// Selects the flushing step with the given number; outside flushing mode this does
        /// nothing, and an unknown number sets the selected step to null.
        /// </summary>
        public void SetSequence(int number)
        {
            if (IsLorrivanActive)
            {
                var selectedFlushing = _lorrivanDpniSelection.Selection.FlushingResults.FirstOrDefault(f => f.Number == number);
                _lorrivanDpniSelection.Selection.SelectedFlushingStepResult = selectedFlushing;
            }
        }

        public void SelectDefaultComponents(HighlightType type)
        {
            if (IsLorrivanActive)
            {
                _lorrivanDpniSelection.SelectDefaultComponents(type);
            }
            else
            {
                _simulationSelection.SelectDefaultComponents(type);
            }
        }

        /// <summary>
        /// Each inner selection keeps its own flag and only the active one is read or written, so
        /// after switching the selected object this property can report a different value than the
        /// one last set.
        /// </summary>
        public bool IsGrayoutEditedSectionsActive
        {
            get => IsLorrivanActive ? _lorrivanDpniSelection.IsGrayoutEditedSectionsActive : _simulationSelection.IsGrayoutEditedSectionsActive;
            set
            {
                if (IsLorrivanActive)
                {
                    _lorrivanDpniSelection.IsGrayoutEditedSectionsActive = value;
                }
                else
                {
                    _simulationSelection.IsGrayoutEditedSectionsActive = value;
                }
            }
        }

        public bool IsGrayoutEditedGeometricSectionsActive
        {
            get => IsLorrivanActive ? _lorrivanDpniSelection.IsGrayoutEditedGeometricSectionsActive : _simulationSelection.IsGrayoutEditedGeometricSectionsActive;
            set
            {
                if (IsLorrivanActive)
                {
                    _lorrivanDpniSelection.IsGrayoutEditedGeometricSectionsActive = value;
                }
                else
                {
                    _simulationSelection.IsGrayoutEditedGeometricSectionsActive = value;
                }
            }
        }

        /// <summary>
        /// The getter reads only the simulation selection, while the setter hands the same delegate
        /// to both, so the two agree as long as it is always set through here.
        /// </summary>
        public Action<IEnumerable<string>> ZoomHandlesFunc { get => _simulationSelection.ZoomHandlesFunc; 
            set
        {
            _lorrivanDpniSelection.ZoomHandlesFunc = value;
            _simulationSelection.ZoomHandlesFunc = value;
        } }
    }
}
