/*
 * The circulation inputs: the profile's view model and, read from the document's options, the
 * hot-water temperature from which the profile's spread is counted down.
 */
using System;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.UI.KtsDocument;
using Talrovel.KTS.UI.ViewModels.Bedarfsprofile;

namespace Talrovel.KTS.UI.ViewModels.Controls
{
    public class ZirkulationsControlViewModel
    {
        private readonly Func<KtsDocumentStateController> _ktsDocumentStateControllerFactory;

        public ZirkulationsControlViewModel(Func<KtsDocumentStateController> ktsDocumentStateControllerFactory, ZirkulationsProfil zirkulationsProfil)
        {
            _ktsDocumentStateControllerFactory = ktsDocumentStateControllerFactory;
            ZirkulationsProfilViewModel = new ZirkulationsProfilViewModel(zirkulationsProfil);
        }

        public ZirkulationsProfilViewModel ZirkulationsProfilViewModel { get; set; }

        public double? TemperaturPwhInGradC =>
            _ktsDocumentStateControllerFactory().KtsDocumentData.BerechnungsOptionen.ThermoBoxOptionen.TemperaturPWH?.InGradC;
    }
}
