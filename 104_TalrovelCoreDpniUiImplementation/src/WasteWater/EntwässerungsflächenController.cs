using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Dpni.Implementation.WasteWater;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Entwässerungsflächen;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;

namespace Talrovel.Core.Dpni.Ui.Implementation.WasteWater
{
    /// <summary>
    /// Holds the roof and open areas of the wastewater trade (its <see cref="DpniWasteWater.EntwässerungsflächenRepository"/>)
    /// for the drainage-area tool view and writes the tool's edits back: an edit or removal goes into the repository and asks
    /// for a new evaluation, a rename carries the new name to the components that named the area, and hatching shows the
    /// areas in the drawing.
    /// </summary>
    public class EntwässerungsflächenController : INotifyPropertyChanged
    {
        private readonly IDpniUi _dpniUi;
        private readonly Func<RegenwasserOptionen> _getRegenwasserOptionen;
        private readonly Func<IComponentSelectionService> _componentSelectionServiceFactory;
        private int _selectedTabIndex;

        public EntwässerungsflächenController(IDpniUi dpniUi, Func<RegenwasserOptionen> getRegenwasserOptionen,
            Func<IComponentSelectionService> componentSelectionServiceFactory)
        {
            _dpniUi = dpniUi;
            _getRegenwasserOptionen = getRegenwasserOptionen;
            _componentSelectionServiceFactory = componentSelectionServiceFactory;
            UpdateEntwässerungsflächenRepository();
        }

        /// <summary>Raised after the areas were read anew or changed through the tool.</summary>
        public event EventHandler EntwässerungsflächenChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        public DachflächenSelection DachflächenSelection { get; } = new DachflächenSelection();

        public FreiflächenSelection FreiflächenSelection { get; } = new FreiflächenSelection();

        public RegenwasserOptionen RegenwasserOptions => _getRegenwasserOptionen();

        /// <summary>The results of the open areas (by their name) of the current design result, null while there is none.</summary>
        public IDictionary<string, FreiflächenErgebnis> FreiflächenErgebnisse =>
            (DpniWasteWater.AuslegungsErgebnis as IAbwasserAuslegungsErgebnis)?.FreiflächenErgebnisse;

        /// <summary>The areas can be edited once the trade has a network.</summary>
        public bool CanEditEntwässerungsflächen => DpniWasteWater.PipeNetwork != null;

        /// <summary>0: the roof areas' tab, 1: the open areas' tab.</summary>
        public int SelectedTabIndex
        {
            get => _selectedTabIndex;
            set
            {
                if (_selectedTabIndex == value)
                    return;
                _selectedTabIndex = value;
                OnPropertyChanged();
            }
        }

        private DpniWasteWater DpniWasteWater => (DpniWasteWater)_dpniUi.Dpni;

        private Hydraulic.Abwasser.Persistence.EntwässerungsflächenRepository Repository => DpniWasteWater.EntwässerungsflächenRepository;

        /// <summary>
        /// Reads the areas of the repository into the tool (after the network changed or a project was loaded).
        /// </summary>
        public void UpdateEntwässerungsflächenRepository()
        {
            DachflächenSelection.AvailableEntwässerungsflächen = Repository.Dachflächen.ToArray();
            FreiflächenSelection.AvailableEntwässerungsflächen = Repository.Freiflächen.ToArray();
            OnPropertyChanged(nameof(CanEditEntwässerungsflächen));
            OnPropertyChanged(nameof(FreiflächenErgebnisse));
            EntwässerungsflächenChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The tool's lists (with areas it added) become the repository's areas; the result no longer holds for them.
        /// </summary>
        public void OnEntwässerungsflächenEdited(IEnumerable<Entwässerungsfläche> flächen)
        {
            Übernehmen();
        }

        /// <summary>
        /// The components that named the area by its old name name it by its new one.
        /// </summary>
        public void OnEntwässerungsflächeRenamed(Entwässerungsfläche fläche, string alterName)
        {
            foreach (var bauteil in BauteileMitFläche(alterName))
            {
                bauteil.Entwässerungsflächenbezeichnung = fläche.EindeutigeBezeichnung;
            }
            Übernehmen();
        }

        /// <summary>
        /// The area leaves the repository, and the components that named it name no area.
        /// </summary>
        public void OnEntwässerungsflächeRemoved(Entwässerungsfläche fläche)
        {
            DachflächenSelection.AvailableEntwässerungsflächen = DachflächenSelection.AvailableEntwässerungsflächen.Where(f => f != fläche).ToArray();
            FreiflächenSelection.AvailableEntwässerungsflächen = FreiflächenSelection.AvailableEntwässerungsflächen.Where(f => f != fläche).ToArray();
            foreach (var bauteil in BauteileMitFläche(fläche.EindeutigeBezeichnung))
            {
                bauteil.Entwässerungsflächenbezeichnung = null;
            }
            Übernehmen();
        }

        /// <summary>
        /// Selects the drawn areas of the roof (or open) areas in the drawing, or none.
        /// </summary>
        public void OnEntwässerungsflächeHatched(bool show, bool isDachfläche)
        {
            var flächen = isDachfläche
                ? DachflächenSelection.AvailableEntwässerungsflächen.Cast<Entwässerungsfläche>()
                : FreiflächenSelection.AvailableEntwässerungsflächen;
            var handles = show ? flächen.Select(f => f.Handle).Where(h => !string.IsNullOrEmpty(h)).ToArray() : new string[0];
            _componentSelectionServiceFactory()?.SetSelectedHandles(handles);
        }

        private IEnumerable<IHatEntwässerungsflächenbezeichnung> BauteileMitFläche(string bezeichnung) =>
            DpniWasteWater.PipeNetwork?.Bauteile.OfType<IHatEntwässerungsflächenbezeichnung>()
                .Where(b => b.Entwässerungsflächenbezeichnung == bezeichnung).ToArray()
            ?? Enumerable.Empty<IHatEntwässerungsflächenbezeichnung>();

        private void Übernehmen()
        {
            Repository.Dachflächen = DachflächenSelection.AvailableEntwässerungsflächen.ToArray();
            Repository.Freiflächen = FreiflächenSelection.AvailableEntwässerungsflächen.ToArray();
            DpniWasteWater.RequestProjectEvaluation();
            EntwässerungsflächenChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
