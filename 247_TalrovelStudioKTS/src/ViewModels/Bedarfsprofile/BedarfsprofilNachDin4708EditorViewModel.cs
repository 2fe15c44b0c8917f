/*
 * Editor dialog for a DIN 4708 demand profile. It starts with a fresh adapter and can open a
 * second dialog that works out the demand figure for the profile's building. It accepts OK only
 * when both the adapter and the wrapped profile pass validation.
 */
namespace Talrovel.Studio.KTS.ViewModels.Bedarfsprofile
{
    using System;
    using System.Windows.Input;

    using Talrovel.Common.Patterns.MVVM;
    using Talrovel.KTS.Services.Bedarfsermittlung.Din4708;
    using Talrovel.Studio.KTS.Views.Dialogs;

    public class BedarfsprofilNachDin4708EditorViewModel : BedarfsprofilEditorViewModel
    {
        #region FIELDS

        /// <summary>
        /// Called once for each calculation, so every run opens a new dialog instance.
        /// </summary>
        private readonly Func<BedarfsKennzahlErmittlungDialog> _bedarfsKennzahlErmittlungDialogFactory;

        #endregion

        #region CONSTRUCTORS

        public BedarfsprofilNachDin4708EditorViewModel(Func<BedarfsKennzahlErmittlungDialog> bedarfsKennzahlErmittlungDialogFactory)
        {
            _bedarfsKennzahlErmittlungDialogFactory = bedarfsKennzahlErmittlungDialogFactory;

            // This goes through the derived setter below, so a new editor has a profile from the
            // start and Bedarfsprofil is never null unless someone later assigns null.
            Bedarfsprofil = new BedarfsprofilNachDin4708Adapter();
            BedarfsKennzahlErmittlungCommand = new DelegateCommand(BedarfsKennzahlErmittlung);
        }

        #endregion

        #region PROPERTIES

        public ICommand BedarfsKennzahlErmittlungCommand { get; set; }

        public new BedarfsprofilNachDin4708Adapter Bedarfsprofil
        {
            get => base.Bedarfsprofil as BedarfsprofilNachDin4708Adapter;
            set
            {
                base.Bedarfsprofil = value;
                // An empty property name tells bindings that every property may have changed, so
                // fields bound through the adapter refresh as well.
                OnPropertyChanged(string.Empty);
            }
        }

        #endregion

        #region METHODS

        public void BedarfsKennzahlErmittlung()
        {
            var dialog = _bedarfsKennzahlErmittlungDialogFactory();
            var gebäude = Bedarfsprofil.BedarfsprofilNachDin4708.Gebäude;
            dialog.ViewModel.SetGebäude(gebäude);

            // The figure is copied back only when the dialog closes with OK. It is rounded to two
            // decimals, so for example 3.14159 is stored as 3.14.
            if (dialog.ShowDialog() == true)
            {
                Bedarfsprofil.BedarfsprofilNachDin4708.Bedarfskennzahl = Math.Round(dialog.ViewModel.Gebäude.BedarfsKennZahl, 2);
            }
        }

        protected override bool CanOk()
        {
            // Because the check short-circuits, the inner profile is validated only after the
            // adapter passes.
            return Bedarfsprofil.PropertyValidator.ValidateAllProperties() && Bedarfsprofil.BedarfsprofilNachDin4708.PropertyValidator.ValidateAllProperties();
        }

        #endregion
    }
}
