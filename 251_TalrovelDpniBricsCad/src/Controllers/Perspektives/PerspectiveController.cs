/*
 * Keeps seven fixed view objects, one per PerspectiveType, and switches between them so that only
 * one is active at a time. Selecting a view first deactivates the old one. It then raises change
 * notifications for both selection properties and calls the optional PerspectiveActivator
 * callback, and finally activates the new view with the old one as its predecessor. Init must be
 * called for each trade item: it clears every view's behaviours, attaches a fresh behaviour bound
 * to that item and the shared layer settings controller, and then re-activates the current view.
 * Until Init runs, the views carry no behaviours, so switching changes only the selection and the
 * notifications.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.Dpni.BricsCad.Controllers.Layers;
using Talrovel.Dpni.BricsCad.ViewModels;
using Talrovel.Core.Calculation.Ui;
using Talrovel.Core.Dpni.Contracts.Ui;

#pragma warning disable CS0618 // Typ oder Element ist veraltet

namespace Talrovel.Dpni.BricsCad.Controllers.Perspektives
{
    /// <summary>
    /// Wechselt die Kalkulationsansicht und zeigt die dazugehörigen Layers an.
    /// </summary>
    public class PerspectiveController : INotifyPropertyChanged
    {
        private readonly LayerSettingsController _layerSettingsController;
        private readonly DocumentViewModel _documentViewModel;
        private Perspektive _selectedPerspective;
        /// <summary>
        /// The seven views are created once and reused by reference; Init replaces their behaviours
        /// but never the view objects, so SelectedPerspective stays valid across trade items.
        /// </summary>
        readonly Dictionary<PerspectiveType, Perspektive> _availablePerspectives = new Dictionary<PerspectiveType, Perspektive>
        {
            { PerspectiveType.Draw, new Perspektive(PerspectiveType.Draw) },
            { PerspectiveType.Edit, new Perspektive(PerspectiveType.Edit) },
            { PerspectiveType.Calculate, new Perspektive(PerspectiveType.Calculate) },
            { PerspectiveType.Analyse, new Perspektive(PerspectiveType.Analyse) },
            { PerspectiveType.Label, new Perspektive(PerspectiveType.Label) },
            { PerspectiveType.Document, new Perspektive(PerspectiveType.Document) },
            { PerspectiveType.Simulate, new Perspektive(PerspectiveType.Simulate) }
        };

        public PerspectiveController(
            LayerSettingsController layerSettingsController,
            DocumentViewModel documentViewModel)
        {
            _layerSettingsController = layerSettingsController;
            _documentViewModel = documentViewModel;

            // Goes through the setter with no previous view, but the Start view has no behaviours
            // yet and PerspectiveActivator is still null, so only the change notifications fire.
            SelectedPerspective = _availablePerspectives[PerspectiveType.Draw];
        }

        /// <summary>
        /// Called with the new type after the notifications and before the new view's behaviours
        /// activate; null is allowed and simply skipped.
        /// </summary>
        public Action<PerspectiveType> PerspectiveActivator { get; set; }

        /// <summary>
        /// Write-only; the value reaches only the behaviours of the view selected at this moment,
        /// and views selected later keep whatever value their own behaviours already hold.
        /// </summary>
        public bool DisableSelectionEvents
        {
            set
            {
                if (SelectedPerspective != null)
                    SelectedPerspective.DisableSelectionEvents = value;
            }
        }

        public Perspektive SelectedPerspective
        {
            get => _selectedPerspective;
            set
            {
                // Reference comparison makes re-selecting the current view a no-op, so its
                // behaviours are not deactivated and activated again.
                if (!ReferenceEquals(_selectedPerspective, value))
                {
                    var previousSelectedPersepctive = _selectedPerspective;

                    // Deactivation runs while the field still holds the old view, before any
                    // listener sees the new selection.
                    _selectedPerspective?.OnDeactivate();
                    _selectedPerspective = value;

                    ActivateSelectedPerspective(previousSelectedPersepctive);
                }
            }
        }

        private void ActivateSelectedPerspective(Perspektive previousPerspective)
        {
            OnPropertyChanged(nameof(SelectedPerspective));
            OnPropertyChanged(nameof(SelectedPerspectiveType));

            // Order matters: listeners and the callback see the new type first, and only then do
            // the new view's behaviours run OnActivate.
            PerspectiveActivator?.Invoke(SelectedPerspectiveType);

            SelectedPerspective?.OnActivate(previousPerspective, SelectedPerspective);
        }

        public PerspectiveType SelectedPerspectiveType
        {
            get => SelectedPerspective.PerspectiveType;
            // Each of the seven types registered above resolves; a value missing from the
            // dictionary throws KeyNotFoundException.
            set => SelectedPerspective = _availablePerspectives[value];
        }

        /// <summary>
        /// Setze notwendige Parameter und starten Sie die auswählbare Starten Kalkulations ansicht.
        /// </summary>
        /// <param name="dpniTradeItem">aktuell ausgewählte NP-Kalkulation</param>
        public void Init(IDpniTradeItem dpniTradeItem)
        {
            SelectedPerspective?.OnDeactivate();

            // Each view's Init deactivates and drops its old behaviours, so calling this again for
            // another trade item never leaves two behaviours on one view.
            var startPerspective = GetPerspektive(PerspectiveType.Draw);
            startPerspective.Init();
            startPerspective.AddBehaviour(new DrawingPerspektiveBehaviour(_documentViewModel, dpniTradeItem, _layerSettingsController));

            var editPerspective = GetPerspektive(PerspectiveType.Edit);
            editPerspective.Init();
            editPerspective.AddBehaviour(new EditPerspektiveBehaviour(_documentViewModel, dpniTradeItem,
                                                                           _layerSettingsController, PerspectiveType.Edit));

            var calculatePerspective = GetPerspektive(PerspectiveType.Calculate);
            calculatePerspective.Init();
            calculatePerspective.AddBehaviour(new CalculatePerspektiveBehaviour(_documentViewModel, dpniTradeItem, _layerSettingsController));

            var analysePerspective = GetPerspektive(PerspectiveType.Analyse);
            analysePerspective.Init();
            analysePerspective.AddBehaviour(new AnalysePerspektiveBehaviour(_documentViewModel, dpniTradeItem,
                                                                                 _layerSettingsController));

            var labelingPerspective = GetPerspektive(PerspectiveType.Label);
            labelingPerspective.Init();
            labelingPerspective.AddBehaviour(new LabelPerspectiveBehaviour(_documentViewModel, dpniTradeItem, _layerSettingsController));

            var documentPerspective = GetPerspektive(PerspectiveType.Document);
            documentPerspective.Init();
            documentPerspective.AddBehaviour(new DocumentPerspectiveBehaviour(_documentViewModel, dpniTradeItem,
                                                                              _layerSettingsController));

            var simulationPerspective = GetPerspektive(PerspectiveType.Simulate);
            simulationPerspective.Init();
            simulationPerspective.AddBehaviour(new SimulationPerspektiveBehaviour(_documentViewModel, dpniTradeItem,
                                                                              _layerSettingsController));

            // Re-activates the selected view with its new behaviours. It bypasses the setter, so
            // this works even though the selection did not change, and null as predecessor tells
            // the behaviours there is no previous view.
            ActivateSelectedPerspective(null);
        }

        private Perspektive GetPerspektive(PerspectiveType perspectiveType) => _availablePerspectives[perspectiveType];

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Was man beim Schließen der Dokument machen will.
        /// </summary>
        public void OnCloseDocument()
        {
            // Lets the active behaviours undo their layer changes and unhook document events on
            // close, as the simulation behaviour does in OnDeactivate.
            SelectedPerspective?.OnDeactivate();
        }
    }
}
