/*
 * View model for a dialog that picks one entry from a collection. Each record is wrapped in an
 * item view model that carries the image folder, and the first item is preselected. Confirming
 * first calls the base Ok, then hands the selected record to an optional import manager, then to
 * an optional callback. OK is only allowed while something is selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Ui.Wpf.ViewModels;
using Talrovel.Core.Manufacturer.HerstellerAuswahl;

namespace Talrovel.Core.Manufacturer.Ui.ViewModels
{
    public class HerstellerAuswahlEditorViewModel : TalrovelDialogViewModel
    {
        private readonly Action<HerstellerAuswahlDaten> _manufacturerChanged;
        private readonly IHerstellerDatenManager _herstellerDatenManager;

        public IEnumerable<HerstellerAuswahlItemViewModel> AvailableHersteller { get; set; }

        private HerstellerAuswahlItemViewModel _selectedHersteller;

        public HerstellerAuswahlItemViewModel SelectedHersteller
        {
            get => _selectedHersteller;
            set
            {
                _selectedHersteller = value;
                OnPropertyChanged(nameof(SelectedHersteller));
            }
        }

        public HerstellerAuswahlEditorViewModel(IHerstellerDatenManager herstellerDatenManager, IHerstellerAuswahlDatenCollection herstellerAuswahlDatenCollection, String herstellerBilderPfad, Action<HerstellerAuswahlDaten> manufacturerChanged)
        {
            _herstellerDatenManager = herstellerDatenManager;
            // ToArray builds the item view models once, so repeated enumeration returns the same
            // instances; SelectedHersteller and each item's cached image stay consistent.
            AvailableHersteller = herstellerAuswahlDatenCollection.Select(h =>
            {
                return new HerstellerAuswahlItemViewModel(h, herstellerBilderPfad);
            }).ToArray();
            // For an empty collection this is null, so CanOk stays false until the user selects
            // something.
            SelectedHersteller = AvailableHersteller.FirstOrDefault();
            _manufacturerChanged = manufacturerChanged;
        }

        /// <summary>
        /// Passes a null manager, so Ok skips the import and only invokes the callback.
        /// </summary>
        public HerstellerAuswahlEditorViewModel(IHerstellerAuswahlDatenCollection herstellerAuswahlDatenCollection, String herstellerBilderPfad, Action<HerstellerAuswahlDaten> manufacturerChanged) : this(null, herstellerAuswahlDatenCollection, herstellerBilderPfad, manufacturerChanged)
        {
        }

        protected override void Ok()
        {
            base.Ok();
            // SelectedHersteller is read without a null check, which relies on the non-null
            // selection that CanOk demands.
            _herstellerDatenManager?.Import(SelectedHersteller.HerstellerAuswahlDaten);
            _manufacturerChanged?.Invoke(SelectedHersteller.HerstellerAuswahlDaten);
        }

        protected override bool CanOk()
        {
            return SelectedHersteller != null;
        }
    }
}
