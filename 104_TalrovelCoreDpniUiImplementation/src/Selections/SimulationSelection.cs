/*
 * Connects the DPNI component selection to the simulation view in both directions. A symbol,
 * section or flow path chosen in the simulation becomes a map of component handles to highlight
 * levels, which is then published. Handles chosen from outside are mapped back onto a CAD handle
 * and a simulation section. The constructor subscribes only to the top-level view model, and each
 * time its selected object changes the change subscriptions move to the current
 * SimulationCoreViewModel. From then on every symbol, section or flow-path change raises
 * ComponentsHighlighted on the UI thread and zooms to the highlighted handles, except while
 * SelectComponents is writing to the view model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Threading;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Dpni.Ui.Implementation.PotableWater.Simulation;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Simulation.Symbols;
using SimulationViewModel = Talrovel.Core.Simulation.UI.SimulationViewModel;

namespace Talrovel.Core.Dpni.Ui.Implementation.Selections
{
    public class SimulationSelection : IDpniSelection
    {
        /// <summary>
        /// Invoked anew on each lookup, so every query reads the current design result; a null
        /// result leaves the section and flow-path highlights empty and makes
        /// TryGetSectionsFromHandles return no sections.
        /// </summary>
        private readonly Func<IAuslegungsErgebnis> _auslegungsergebnisFunc;
        private readonly SimulationTopLevelViewModel _simulationTopLevelViewModel;

        /// <summary>
        /// The core view model currently shown; it stays null until the top-level view model
        /// reports a selected object, and while null the selection methods have nothing to read or
        /// set.
        /// </summary>
        private SimulationViewModel _simulationViewModel;

        // Prevent infinite zoom-loop
        private bool _isZoomEnabled = true;

        public SimulationSelection(SimulationTopLevelViewModel simulationTopLevelViewModel, Func<IAuslegungsErgebnis> auslegungsergebnisFunc)
        {
            _simulationTopLevelViewModel = simulationTopLevelViewModel;
            _auslegungsergebnisFunc = auslegungsergebnisFunc;
            // The three core view model events are attached later, in
            // _simulationTopLevelViewModel_SelectedObjectChanged, so no highlight is raised before
            // the first top-level selection change.
            _simulationTopLevelViewModel.SelectedObjectChanged += _simulationTopLevelViewModel_SelectedObjectChanged;
        }

        public event EventHandler<ComponentsHighlightEventArgs> ComponentsHighlighted;

        /// <inheritdoc cref="IDpniSelection.IsGrayoutEditedSectionsActive" />
        public bool IsGrayoutEditedSectionsActive { get; set; }

        public bool IsGrayoutEditedGeometricSectionsActive { get; set; } = false;

        /// <summary>
        /// When null, Zoom does nothing; it is only ever invoked with a non-empty handle list.
        /// </summary>
        public Action<IEnumerable<string>> ZoomHandlesFunc { get; set; }

        /// <summary>
        /// Builds the map in a fixed order: the selected symbol's handle as Level1, the
        /// non-generated components of the selected section as Level2, then those of the selected
        /// flow path as Level3. A handle already present keeps its earlier level, so a component in
        /// both the section and the flow path ends up as Level2.
        /// </summary>
        public IReadOnlyDictionary<string, HighlightType> GetCurrentSelection()
        {
            Dictionary<string, HighlightType> result = new Dictionary<string, HighlightType>();

            if (_simulationViewModel?.SelectedSymbol?.Handle != null)
            {
                result.Add(_simulationViewModel.SelectedSymbol.Handle, HighlightType.Level1);
            }

            if (_simulationViewModel?.SelectedSection != null)
            {
                // Sections are matched by name against the section Id; SingleOrDefault throws if
                // more than one section carries that name.
                var teilstrecke = _auslegungsergebnisFunc.Invoke()?.AlleTeilstrecken.SingleOrDefault(ts => ts.Name == _simulationViewModel?.SelectedSection.Id);
                if (teilstrecke != null)
                {
                    foreach (var bauteil in teilstrecke.Bauteile.Where(b => !b.IstGeneriertesBauteil))
                    {
                        if (!result.ContainsKey(bauteil.HauptBauteil.ObjectId))
                        {
                            result.Add(bauteil.HauptBauteil.ObjectId, HighlightType.Level2);
                        }
                    }
                }
            }

            if (_simulationViewModel?.SelectedFlowpath != null)
            {
                // The view model's flow path Id is compared with the running number as text, e.g.
                // Id "4" matches LaufendeNummer 4; the Id of that match is then used for the
                // circuit, flushing path and plain flow path lookups below.
                var flowpath = _auslegungsergebnisFunc.Invoke()?.Fließwege.SingleOrDefault(f => f.LaufendeNummer.ToString() == _simulationViewModel?.SelectedFlowpath.Id);
                var flowpathFound = false;
                if (flowpath is not null)
                {
                    // These lookups cast the design result to TrinkwasserAuslegungsErgebnis and so
                    // rely on it being that type; a circulation circuit and a flushing path with
                    // the same Id both contribute their components.
                    var zirkulationsKreis = ((TrinkwasserAuslegungsErgebnis)_auslegungsergebnisFunc.Invoke()).ZirkulationsAnlagen.SelectMany(z => z.ZirkulationsKreise).SingleOrDefault(k => k.Id == flowpath.Id);
                    if (zirkulationsKreis != null)
                    {
                        flowpathFound = true;
                        AddFlowpathComponents2Result(zirkulationsKreis.Bauteile, result);
                    }

                    var spülFließweg = ((TrinkwasserAuslegungsErgebnis)_auslegungsergebnisFunc.Invoke()).SpülAnlagen.SelectMany(sa => sa.SpülFließwege).SingleOrDefault(k => k.Id == flowpath.Id);
                    if (spülFließweg != null)
                    {
                        flowpathFound = true;
                        AddFlowpathComponents2Result(spülFließweg.Bauteile, result);
                    }

                    // The plain flow path is used only when the Id matched neither a circulation
                    // circuit nor a flushing path.
                    if (!flowpathFound)
                    {
                        // Here the result is viewed as AuslegungsErgebnis, and its Fließwege are
                        // matched by Id rather than by running number.
                        var otherFließweg = ((AuslegungsErgebnis)(TrinkwasserAuslegungsErgebnis)_auslegungsergebnisFunc.Invoke()).Fließwege.SingleOrDefault(k => k.Id == flowpath.Id);
                        if (otherFließweg != null)
                        {
                            AddFlowpathComponents2Result(otherFließweg.Bauteile, result);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Maps externally selected handles onto the simulation by choosing a target section, then
        /// setting the CAD selection and the section selection. A call arriving while a previous
        /// one is still running, for instance through the view model's change events, returns at
        /// once.
        /// </summary>
        public void SelectComponents(IEnumerable<string> handles, DpniSelectionMode selectionMode, bool respectExistingSelection)
        {
            if (!_isZoomEnabled)
            {
                return;
            }

            try
            {
                // Cleared before the view model is touched. The setters below raise change events
                // that end in RefreshSelection, and with the flag cleared Zoom does nothing there,
                // so a selection coming from outside does not zoom back and start the loop again.
                // The finally block restores the flag even if a lookup throws.
                _isZoomEnabled = false;

                var selectedTeilstrecken = TryGetSectionsFromHandles(handles).ToArray();
                // A section for which IstRücklaufTeilstrecke is true wins over the others. When no
                // section matched, both the fallback handle and the section below become null.
                var desiredTeilstrecke = selectedTeilstrecken.FirstOrDefault(ts => ts.IstRücklaufTeilstrecke()) ?? selectedTeilstrecken.FirstOrDefault();
                var desiredGraphicalHandle = desiredTeilstrecke?.Bauteile
                                                               .FirstOrDefault(b => !b.IstGeneriertesBauteil && b.ObjectId != null)
                                                               ?.ObjectId;

                // Calculate the corresponding SimulationObject of the given section
                if (_simulationViewModel != null)
                {
                    // Prefer geometric selection of the elements
                    if (!_simulationViewModel.SetCadSelectedHandle(handles.FirstOrDefault()))
                    {
                        // Falls back to the first non-generated component of the chosen section
                        // when SetCadSelectedHandle rejects the first given handle; this may pass
                        // null.
                        _simulationViewModel.SetCadSelectedHandle(desiredGraphicalHandle);
                    }

                    // Apply a section selection if a supply line [Versorgungsleitung] is selected
                    _simulationViewModel.SelectedSection = TryGetSectionFromTeilstrecke(desiredTeilstrecke);
                }
            }
            finally
            {
                _isZoomEnabled = true;
            }
        }

        public void SelectDefaultComponents(HighlightType type)
        {
        }

        /// <summary>
        /// The map is built inside the UI-thread callback, so it reflects the view model state when
        /// the callback runs, not when the change was raised.
        /// </summary>
        protected void OnComponentsHighlighted()
        {
            ThreadingHelper.InvokeInUiThread(() =>
            {
                ComponentsHighlighted?.Invoke(this, new ComponentsHighlightEventArgs(GetCurrentSelection()));
            });
        }

        /// <summary>
        /// Adds flow-path components at Level3, skipping generated components and any handle
        /// already in the map, so the first level given to a handle stays.
        /// </summary>
        private static void AddFlowpathComponents2Result(IEnumerable<IRohrnetzBauteil> bauteile, Dictionary<string, HighlightType> result)
        {
            foreach (var bauteil in bauteile.Where(b => !b.IstGeneriertesBauteil))
            {
                if (!result.ContainsKey(bauteil.HauptBauteil.ObjectId))
                {
                    result.Add(bauteil.HauptBauteil.ObjectId, HighlightType.Level3);
                }
            }
        }

        private void _simulationViewModel_SelectedFlowpathChanged(object sender, Core.Simulation.Network.Flowpath e)
        {
            RefreshSelection();
        }

        private void _simulationViewModel_SelectedObjectChanged(object sender, Core.Simulation.Symbols.SimulationObject e)
        {
            RefreshSelection();
        }

        private void _simulationViewModel_SelectedSectionChanged(object sender, Core.Simulation.Network.Section e)
        {
            RefreshSelection();
        }

        /// <summary>
        /// Highlighting comes first and zooming second. Zoom rebuilds the map itself and does
        /// nothing while SelectComponents runs.
        /// </summary>
        private void RefreshSelection()
        {
            OnComponentsHighlighted();
            Zoom();
        }

        /// <summary>
        /// Detaches from the previous core view model before attaching to the new one. A replaced
        /// view model no longer triggers refreshes, and the same instance ends up with exactly one
        /// subscription per event.
        /// </summary>
        private void _simulationTopLevelViewModel_SelectedObjectChanged(object sender, EventArgs e)
        {
            if (_simulationViewModel != null)
            {
                _simulationViewModel.SelectedSymbolChanged -= _simulationViewModel_SelectedObjectChanged;
                _simulationViewModel.SelectedSectionChanged -= _simulationViewModel_SelectedSectionChanged;
                _simulationViewModel.SelectedFlowpathChanged -= _simulationViewModel_SelectedFlowpathChanged;
            }

            _simulationViewModel = _simulationTopLevelViewModel?.SimulationCoreViewModel;
            if (_simulationViewModel != null)
            {
                _simulationViewModel.SelectedSymbolChanged += _simulationViewModel_SelectedObjectChanged;
                _simulationViewModel.SelectedSectionChanged += _simulationViewModel_SelectedSectionChanged;
                _simulationViewModel.SelectedFlowpathChanged += _simulationViewModel_SelectedFlowpathChanged;
            }
        }

        /// <summary>
        /// Finds the simulation section whose Id equals the section number as text, searching the
        /// selected root object first and then every root in order. Null input, no view model or no
        /// match gives null, which clears SelectedSection in SelectComponents.
        /// </summary>
        private Core.Simulation.Network.Section TryGetSectionFromTeilstrecke(Teilstrecke teilstrecke)
        {
            if (teilstrecke == null)
            {
                return null;
            }

            var teilstreckenNummer = teilstrecke.Merkmale.TeilstreckenNummer.ToString();

            if (_simulationViewModel != null)
            {
                var sectionNode = _simulationViewModel.SelectedSimulationRootObject.Sections.FirstOrDefault(s => s.Id == teilstreckenNummer);
                if (sectionNode != null)
                {
                    return sectionNode;
                }

                foreach (var root in _simulationViewModel.SimulationRootObjects)
                {
                    sectionNode = root.Sections.FirstOrDefault(s => s.Id == teilstreckenNummer);
                    if (sectionNode != null)
                    {
                        return sectionNode;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the currently selected section plus every section holding one of the handles.
        /// With no design result or no handles the array is empty, even if a section is selected.
        /// </summary>
        private IEnumerable<Teilstrecke> TryGetSectionsFromHandles(IEnumerable<string> handles)
        {
            var alleTeilstrecken = _auslegungsergebnisFunc.Invoke()?.Teilstrecken.ToArray();
            var handlesArray = handles as string[] ?? handles.ToArray();

            if (alleTeilstrecken == null || !handlesArray.Any())
            {
                return Array.Empty<Teilstrecke>();
            }

            ITeilstreckenFolge currentFlowpath = null;
            var fließwegNr = _simulationViewModel?.SelectedFlowpath?.Id;
            if (fließwegNr != null)
            {
                currentFlowpath = _auslegungsergebnisFunc.Invoke()?.Fließwege.FirstOrDefault(fw => fw.LaufendeNummer.ToString() == fließwegNr);
            }

            Teilstrecke[] selectedSections = Array.Empty<Teilstrecke>();
            if (_simulationViewModel?.SelectedSection != null)
            {
                // Matched by section number here, whereas GetCurrentSelection matches sections by
                // name.
                var selected = alleTeilstrecken.FirstOrDefault(ts => ts.Merkmale.TeilstreckenNummer.ToString() == _simulationViewModel?.SelectedSection.Id);
                if (selected != null)
                {
                    selectedSections = new[] { selected };
                }
            }

            // The sections holding the handles' components are added to the selected section.
            var teilstreckenToSelect = selectedSections
                                       .Union(alleTeilstrecken.Where(ts => ts.Bauteile.Any(b => handlesArray.Contains(b.HauptBauteil.ObjectId))))
                                       .ToArray();

            // Select complete flowpath if several sections were found
            if (teilstreckenToSelect.Length > 1)
            {
                // The current flow path first, then the first flow path that holds all of them.
                var selectedFlowpath = new[] { currentFlowpath }.Where(fw => fw != null)
                                                                .Concat(_auslegungsergebnisFunc.Invoke()?.TeilstreckenFolgen ?? Enumerable.Empty<ITeilstreckenFolge>())
                                                                .FirstOrDefault(fw => teilstreckenToSelect.All(fw.TeilstreckenInFließrichtung.Contains));
                // Reordering happens only when some flow path holds every section; e.g. sections
                // {5, 3} on a flow path running 1, 3, 5, 7 become [3, 5]. Without such a flow path
                // the union order stays, with the selected section first.
                if (selectedFlowpath != null)
                {
                    // Order the sections in flow direction
                    teilstreckenToSelect = selectedFlowpath.TeilstreckenInFließrichtung
                                                           .Where(ts => teilstreckenToSelect.Contains(ts))
                                                           .ToArray();
                }
            }

            return teilstreckenToSelect;
        }

        /// <summary>
        /// Zooms to every handle in a freshly built map, not only to the changed one. Nothing
        /// happens during SelectComponents, without a zoom delegate, or when the map is empty.
        /// </summary>
        private void Zoom()
        {
            if (_isZoomEnabled && ZoomHandlesFunc != null)
            {
                var handles = GetCurrentSelection().Keys.ToArray();
                if (handles.Any())
                {
                    ZoomHandlesFunc?.Invoke(handles);
                }
            }
        }
    }
}
