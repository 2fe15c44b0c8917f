/*
 * Editor dialog model for a profile following DIN 4708. The constructor installs a fresh adapter
 * view model and a command that opens the key-figure dialog. That dialog is seeded with the
 * profile's building, and only a confirmed result is rounded to two decimals and written back as
 * Bedarfskennzahl. The OK button depends on the adapter's property validator.
 */
using System;
using System.Windows.Input;
using Talrovel.KTS.Services.Bedarfsermittlung.Din4708;
using Talrovel.KTS.UI.Views.Dialogs;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.KTS.UI.ViewModels.Bedarfsprofile
{
    internal class BedarfsprofilNachDin4708EditorViewModel : BedarfsprofilEditorViewModel
    {
        private readonly Func<BedarfsKennzahlErmittlungDialog> _bedarfsKennzahlErmittlungDialogFactory;

        public BedarfsprofilNachDin4708EditorViewModel(Func<BedarfsKennzahlErmittlungDialog> bedarfsKennzahlErmittlungDialogFactory)
        {
            _bedarfsKennzahlErmittlungDialogFactory = bedarfsKennzahlErmittlungDialogFactory;

            BedarfsprofilViewModel = new BedarfsprofilNachDin4708AdapterViewModel(new BedarfsprofilNachDin4708Adapter());

            BedarfsKennzahlErmittlungCommand = new DelegateCommand(BedarfsKennzahlErmittlung);
        }

        public ICommand BedarfsKennzahlErmittlungCommand { get; set; }

        public new BedarfsprofilNachDin4708AdapterViewModel BedarfsprofilViewModel
        {
            // The as cast yields null when the base property holds some other
            // BedarfsprofilViewModel subtype.
            get => base.BedarfsprofilViewModel as BedarfsprofilNachDin4708AdapterViewModel;
            set
            {
                base.BedarfsprofilViewModel = value;
                // An empty property name tells WPF bindings that every property changed, so
                // bindings to both the hidden base property and this one refresh.
                OnPropertyChanged(string.Empty);
            }
        }

        public void BedarfsKennzahlErmittlung()
        {
            var dialog = _bedarfsKennzahlErmittlungDialogFactory.Invoke();
            var gebäude = BedarfsprofilViewModel.BedarfsprofilNachDin4708.Gebäude;

            dialog.ViewModel.SetGebäude(gebäude);

            if (dialog.ShowDialog() == true)
                BedarfsprofilViewModel.Bedarfskennzahl = Math.Round(dialog.ViewModel.Gebäude.BedarfsKennZahl, 2);
        }

        protected override bool CanOk()
        {
            return BedarfsprofilViewModel.PropertyValidator.ValidateAllProperties() &&
                   BedarfsprofilViewModel.PropertyValidator.ValidateAllProperties();
        }
    }
}
