/*
 * Hidden command that, when asked for user input, builds a fresh dialog from the injected factory,
 * passes the injected building to its view model, shows it modally and reports whether the user
 * confirmed it.
 */
using System;
using Talrovel.KTS.Services.Bedarfsermittlung.Din4708.Bedarfskennzahl;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.KTS.Views.Dialogs;

namespace Talrovel.Studio.KTS.Commands.Hidden {
    [CommandRegistration("ErmittleBedarfsKennzahl", Hidden = true)]
    public class ErmittleBedarfsKennzahlCommand : KtsCommand, IDisposable {
        private readonly Func<BedarfsKennzahlErmittlungDialog> _bedarfsKennzahlErmittlungDialogFactory;
        private readonly Gebäude _gebäude;
        public ErmittleBedarfsKennzahlCommand(Func<BedarfsKennzahlErmittlungDialog> bedarfsKennzahlErmittlungDialogFactory, Gebäude gebäude) {
            _bedarfsKennzahlErmittlungDialogFactory = bedarfsKennzahlErmittlungDialogFactory;
            _gebäude = gebäude;
        }

        public void Dispose() {

        }

        public override void ExecuteNonInteractive() {

        }

        public override bool GetUserInput() {
            // The factory is invoked on every call, so each run gets a new dialog instance.
            var bedarfsKennzahlErmittlungDialog = _bedarfsKennzahlErmittlungDialogFactory();
            bedarfsKennzahlErmittlungDialog.ViewModel.SetGebäude(_gebäude);
            // ShowDialog returns a nullable bool, so both false and null count as not confirmed.
            return bedarfsKennzahlErmittlungDialog.ShowDialog() == true;
        }
    }
}
