/*
 * View model of the dialog that determines a building's demand index after DIN 4708 from its flats
 * and their taps. OK computes the index of the building with the calculation service and stores it
 * in the building.
 */
using Talrovel.KTS.Services.Bedarfsermittlung.Din4708.Bedarfskennzahl;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.KTS.UI.ViewModels.Dialogs
{
    internal class BedarfsKennzahlErmittlungViewModel : TalrovelDialogViewModel
    {
        private readonly BedarfskennzahlBerechnungsService _bedarfskennzahlBerechnungsService;
        private Gebäude _gebäude;

        public BedarfsKennzahlErmittlungViewModel(BedarfskennzahlBerechnungsService bedarfskennzahlBerechnungsService)
        {
            _bedarfskennzahlBerechnungsService = bedarfskennzahlBerechnungsService;
        }

        public Gebäude Gebäude => _gebäude;

        public void SetGebäude(Gebäude gebäude)
        {
            _gebäude = gebäude;
            OnPropertyChanged(nameof(Gebäude));
        }

        protected override void Ok()
        {
            Gebäude.BedarfsKennZahl = _bedarfskennzahlBerechnungsService.BerechneBedarfskennzahl(Gebäude);
            base.Ok();
        }
    }
}
