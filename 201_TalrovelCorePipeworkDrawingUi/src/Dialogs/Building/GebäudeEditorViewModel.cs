/*
 * Edits the building's reference floor and its reference finished floor height, both stored
 * directly in the passed BuildingData, and keeps the finished floor heights of all
 * EtagenViewModels in step. Any change of the reference values or of a wrapped Etage runs
 * EtagenChanged, which recomputes every height from the full floor list. A flag stops the height
 * updates it makes from triggering it again. The reference floor starts as the floor whose number
 * matches BuildingData, and a warning is shown when several floors match.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Talrovel.Ui.Wpf.ViewModels;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;

namespace Talrovel.Core.Pipework.Drawing.Ui.Dialogs.Building
{
    public class GebäudeEditorViewModel : TalrovelDialogViewModel
    {
        private readonly BuildingData _buildingData;
        private IEnumerable<EtagenViewModel> _etagenViewModels;
        private bool _isEtagenChangedActive;
        private EtagenViewModel _selectedEtagenViewModel;

        /// <summary>
        /// _buildingData is assigned first because CreateEtagenViewModels reads its reference
        /// values.
        /// </summary>
        public GebäudeEditorViewModel(IEnumerable<Etage> etagen, BuildingData buildingData)
        {
            _buildingData = buildingData;

            EtagenViewModels = CreateEtagenViewModels(etagen);
        }

        public double BezugsHoeheFussbodenOberkante
        {
            get { return _buildingData.BezugsHoeheFussbodenOberkante; }
            set
            {
                // Writes through to BuildingData, then recomputes all floor heights relative to
                // the new reference.
                if (value != _buildingData.BezugsHoeheFussbodenOberkante)
                {
                    _buildingData.BezugsHoeheFussbodenOberkante = value;
                    EtagenChanged();
                }
            }
        }

        public IEnumerable<EtagenViewModel> EtagenViewModels
        {
            get { return _etagenViewModels; }
            set
            {
                _etagenViewModels = value;
                OnPropertyChanged("EtagenViewModels");
            }
        }

        /// <summary>
        /// Setting this changes the reference floor number in BuildingData and recomputes all
        /// heights. The value must be non-null because its Etage is read.
        /// </summary>
        [Required(ErrorMessage = "Bitte wählen Sie eine Bezugsetage.")]
        public EtagenViewModel SelectedEtagenViewModel
        {
            get { return _selectedEtagenViewModel; }
            set
            {
                _selectedEtagenViewModel = value;
                _buildingData.BezugsGeschossnummer = _selectedEtagenViewModel.Etage.FloorNr;
                EtagenChanged();

                OnPropertyChanged("SelectedEtagenViewModel");
            }
        }

        /// <summary>
        /// Single throws when no floor, or more than one floor, has this number.
        /// </summary>
        public Etage GetEtage(int floorNr)
        {
            return EtagenViewModels.Single(etvw => etvw.Etage.FloorNr == floorNr).Etage;
        }

        private IEnumerable<EtagenViewModel> CreateEtagenViewModels(IEnumerable<Etage> etagen)
        {
            var etagenViewModels = new List<EtagenViewModel>();

            foreach (Etage etage in etagen)
            {
                // Each height is computed from the whole floor list and the current reference
                // values. Subscribing lets later edits of any floor trigger a full recomputation.
                var etvw = new EtagenViewModel(etage, etagen.GetHoeheFussbodenOberkante(etage.FloorNr, _buildingData.BezugsGeschossnummer, _buildingData.BezugsHoeheFussbodenOberkante));
                etagenViewModels.Add(etvw);
                etvw.PropertyChanged += EtagePropertyChanged;
            }

            var selectedEtagenViewModels = etagenViewModels.Where(etagenViewModel => etagenViewModel.Etage.FloorNr == _buildingData.BezugsGeschossnummer).ToArray();
            // Duplicate reference floor numbers only raise a warning, and the first match is still
            // used. With no match, nothing is selected.
            if (selectedEtagenViewModels.Length > 1)
            {
                var msgBox = new MessageBox();
                msgBox.Show(
                $"Es existieren mehrere Etagenrahmen mit der Etagennummer '{_buildingData.BezugsGeschossnummer}'. Bitte korrigieren Sie die Etagenrahmen.", "Achtung");
            }
            // Assigned to the field, not the property, so BuildingData is not rewritten and
            // EtagenChanged does not run while _etagenViewModels is still unset.
            _selectedEtagenViewModel = selectedEtagenViewModels.FirstOrDefault();
            return etagenViewModels;
        }

        private void EtagenChanged()
        {
            // The flag covers the loop because each height assignment raises PropertyChanged,
            // which reaches EtagePropertyChanged; without it, every update would start another
            // full pass. The finally block clears it even if a calculation throws.
            _isEtagenChangedActive = true;
            try
            {
                Etage[] etagen = _etagenViewModels.Select(etvw => etvw.Etage).ToArray();
                foreach (EtagenViewModel etgenViewModel in _etagenViewModels)
                {
                    etgenViewModel.HoeheFussbodenOberkante = BuildingExtensions.GetHoeheFussbodenOberkante(etagen, etgenViewModel.Etage.FloorNr, _buildingData.BezugsGeschossnummer, _buildingData.BezugsHoeheFussbodenOberkante);
                }
            }
            finally
            {
                _isEtagenChangedActive = false;
            }
            // Raised after the flag is cleared, with an empty name so that all bindings refresh,
            // including BezugsHoeheFussbodenOberkante.
            OnPropertyChanged(string.Empty);
        }

        private void EtagePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (!_isEtagenChangedActive)
            {
                EtagenChanged();
            }
        }
    }
}
