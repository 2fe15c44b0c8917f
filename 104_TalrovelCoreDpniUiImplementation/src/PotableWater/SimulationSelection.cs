/*
 * Adapts the simulation view model to IDpniSelection, translating between CAD handles and the
 * simulation's selected object and flow path. SelectComponents picks the flow path containing the
 * first handle's section, passes the handle to the view model and raises ComponentsHighlighted;
 * selection changes in the view model raise that event as well. GetCurrentSelection builds the
 * highlight map from the selected object plus the non-generated components of the selected flow
 * path, looked up in the design result from the delegate. The event is raised on the UI thread.
 */
using Talrovel.Common.Threading;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Simulation.UI;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Symbols;
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Dpni.Ui.Implementation.PotableWater
{
    public class SimulationSelection : IDpniSelection
    {
        /// <summary>
        /// Called on every lookup, so the current design result is used; a null result means no
        /// flow path or section is found.
        /// </summary>
        private readonly Func<IAuslegungsErgebnis> _auslegungsergebnisFunc;
        private readonly SimulationViewModel _simulationViewModel;

        /// <inheritdoc />
        public bool IsGrayoutEditedSectionsActive { get; set; }

        #region Constructors
        public SimulationSelection([NotNull] SimulationViewModel simulationViewModel, Func<IAuslegungsErgebnis> auslegungsergebnisFunc)
        {
            _simulationViewModel = simulationViewModel;
            _auslegungsergebnisFunc = auslegungsergebnisFunc;

            // Lets selection changes made inside the simulation view reach listeners as highlight
            // updates too.
            _simulationViewModel.SelectedObjectChanged += _simulationViewModel_SelectedObjectChanged;
        }
        #endregion

        #region Event implementations
        /// <inheritdoc />
        public event EventHandler<ComponentsHighlightEventArgs> ComponentsHighlighted;

        /// <inheritdoc />
        public IReadOnlyDictionary<string, HighlightType> GetCurrentSelection()
        {
            var selectedObjects = new Dictionary<string, HighlightType>();

            if (_simulationViewModel.SelectedObject?.Handle != null)
            {
                selectedObjects.Add(_simulationViewModel.SelectedObject.Handle, HighlightType.Selected);
            }

            if (_simulationViewModel.SelectedFlowpath != null)
            {
                // Matches by comparing the running number as text with the view model's flow path
                // Id, e.g. number 3 matches Id "3"; SingleOrDefault throws if two flow paths share
                // a number.
                var fließweg = _auslegungsergebnisFunc()?.Fließwege
                    .SingleOrDefault(f => f.LaufendeNummer.ToString() == _simulationViewModel.SelectedFlowpath.Id);
                if (fließweg != null)
                {
                    // Generated components are left out, so only components with a main component
                    // from the drawing are highlighted.
                    foreach (var bauteil in fließweg.Bauteile.Where(b => !b.IstGeneriertesBauteil))
                    {
                        // The check keeps the selected object marked Selected instead of Default
                        // and prevents Add from throwing when a component occurs more than once.
                        if (!selectedObjects.ContainsKey(bauteil.HauptBauteil.ObjectId))
                            selectedObjects.Add(bauteil.HauptBauteil.ObjectId, HighlightType.Default);
                    }
                }
            }

            return selectedObjects;
        }

        /// <inheritdoc />
        public void SelectDefaultComponents(HighlightType type)
        {
        }

        /// <inheritdoc />
        public void SelectComponents(IEnumerable<string> handles, bool selectFließwegFromTeilstrecken, bool respectExistingSelection)
        {
            // Only the first handle counts; an empty sequence gives null, which
            // SelectFlowpathFromHandle ignores but which is still passed to the view model.
            var handle = handles.FirstOrDefault();
            SelectFlowpathFromHandle(handle);
            _simulationViewModel.SetCadSelectedHandle(handle);
            // Raised after both updates so listeners get a selection that already includes the new
            // flow path.
            OnComponentsHighlighted();
        }

        private void _simulationViewModel_SelectedObjectChanged(object sender, EventArgs e)
        {
            OnComponentsHighlighted();
        }

        protected void OnComponentsHighlighted()
        {
            // GetCurrentSelection runs inside the lambda, so the map is also built on the UI
            // thread.
            ThreadingHelper.InvokeInUiThread(() => ComponentsHighlighted?.Invoke(
                this, new ComponentsHighlightEventArgs(GetCurrentSelection())));
        }
        #endregion

        #region Private helper methods
        private void SelectFlowpathFromHandle(string handle)
        {
            if(handle == null)
            {
                return;
            }

            // Flow paths come from the selected boiler when it is a SimulationRootObject with flow
            // paths, otherwise from the flushing system; if both give null, the current flow path
            // is kept.
            var allFlowPaths = (_simulationViewModel.SelectedBoiler as SimulationRootObject)?.Flowpathes
                               ?? (_simulationViewModel.SelectedFlushingSystem as SimulationRootObject)
                               ?.Flowpathes;

            if (allFlowPaths != null)
            {
                //Determine the section containing the selected element
                var section = _auslegungsergebnisFunc()?.AlleTeilstrecken?.Where(ts=>ts.Bauteile.Any(b=>b.ObjectId == handle)).FirstOrDefault(); 

                //Find the flowpath that section is a part of and set it as the currently selected one.
                if(section != null)
                {
                    // Takes the first flow path whose section Ids contain the section's name; if
                    // none matches, SelectedFlowpath becomes null.
                    _simulationViewModel.SelectedFlowpath = allFlowPaths.FirstOrDefault(f => f.Sections.Any(s => s.Id == section.Name));
                }
            }
        }
        #endregion
    }
}
