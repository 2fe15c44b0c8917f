/*
 * Runs the heating options edit job without the editor panels. Default options are converted to
 * view models, and the riser section's R value and maximum speed are set through a validation view
 * model wrapped around that section's entry, next to a new generator supply temperature. The
 * result is converted to options and back to view models, so edited values must survive the save
 * and reload, and untouched ones must keep their defaults.
 */
namespace HeatingUi.Tests
{
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Core.Hydraulic.Heizung.Contracts;
    using Talrovel.Core.Hydraulic.Heizung.Optionen;
    using Talrovel.Core.Hydraulic.UI.Heizung.Converters;
    using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor.Auslegung;
    using Xunit;

    public class HeatingOptionsEditorJobTests
    {
        // The editor panels themselves derive from the WPF view model base (Dispatcher.Invoke), which
        // Mono lacks; the job runs here through the options view models they edit and the converters.
        [Fact]
        public void HeatingOptions_EditedValuesAreSavedAndReloaded_AndAnOutOfRangeSpeedIsRejected()
        {
            var optionen = HeizungsOptionenToOptionenViewModelConverter.Convert(HeizungsOptionenDefaults.Defaults);
            Assert.Equal(HeizungsOptionenDefaults.HeizungsSystemTemperaturOptionen.VorlaufTemperaturWärmeerzeuger,
                optionen.HeizungsSystemTemperaturOptionenViewModel.Heizung.VorlaufTemperaturThermischerErzeuger);

            var steigstrang = new HeizungsNetzabschnittValidationViewModel(
                optionen.HeizungsDimensionierungsOptionenViewModel.NetzabschnittOptionen[HeizungsNetzabschnitt.Steigstrang]);
            // 2 hPa/m lies inside the R value range, so its error text stays empty, while 0.05 m/s
            // lies outside the speed range and yields the range message.
            steigstrang.SetRWert(RWert.FromHPaProM(2));
            steigstrang.SetMaxFließgeschwindigkeit(StrömungsGeschwindigkeit.FromMeterProSec(0.05));
            optionen.HeizungsSystemTemperaturOptionenViewModel.Heizung.VorlaufTemperaturThermischerErzeuger = Temperatur.FromGradC(75);

            Assert.True(string.IsNullOrEmpty(steigstrang[nameof(steigstrang.RWertString)]));
            Assert.StartsWith("Die maximale Fließgeschwindigkeit muss zwischen", steigstrang[nameof(steigstrang.MaxFließgeschwindigkeitString)]);

            // Saving and loading through both converters is the round trip the dialog performs.
            var gespeichert = HeizungsOptionenViewModelToOptionenConverter.Convert(optionen);
            var neuGeladen = HeizungsOptionenToOptionenViewModelConverter.Convert(gespeichert);

            Assert.Equal(Temperatur.FromGradC(75), neuGeladen.HeizungsSystemTemperaturOptionenViewModel.Heizung.VorlaufTemperaturThermischerErzeuger);
            // The R value is read from the reloaded section entry, so the validation view model
            // must have written it into the options it wraps.
            Assert.Equal(RWert.FromHPaProM(2), neuGeladen.HeizungsDimensionierungsOptionenViewModel.NetzabschnittOptionen[HeizungsNetzabschnitt.Steigstrang].RWert);
            // The return temperature was never edited, so it must come back as the default value.
            Assert.Equal(HeizungsOptionenDefaults.HeizungsSystemTemperaturOptionen.RücklaufTemperaturWärmeerzeuger,
                neuGeladen.HeizungsSystemTemperaturOptionenViewModel.Heizung.RücklaufTemperaturThermischerErzeuger);
        }
    }
}
