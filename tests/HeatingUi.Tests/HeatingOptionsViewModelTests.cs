/*
 * Checks the change notices of two option view models: the system temperatures, whose heating and
 * cooling parts are separate objects, and a network section entry. Each test records
 * PropertyChanged names in a list and compares the whole list, so both missing and extra notices
 * fail. A second class wraps a section entry in a validation view model, whose indexer returns an
 * error text per string property, and a section list whose IsValid follows its entries.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Contracts;
using Talrovel.Core.Hydraulic.UI.Heizung;
using Xunit;

namespace HeatingUi.Tests
{
    public class HeatingOptionsViewModelTests
    {
        [Fact]
        public void SystemTemperatures_HeatingAndCoolingAreEditedApart_AndOnlyRealChangesNotify()
        {
            var optionen = new HeizungsSystemTemperaturOptionenViewModel();
            var changed = new List<string>();
            // Only the heating part is observed, so setting a cooling value must add no entry.
            optionen.Heizung.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            // A freshly built view model holds no temperatures.
            Assert.Null(optionen.Heizung.VorlaufTemperaturThermischerErzeuger);

            optionen.Heizung.VorlaufTemperaturThermischerErzeuger = Temperatur.FromGradC(70);
            optionen.Heizung.RücklaufTemperaturThermischerErzeuger = Temperatur.FromGradC(50);
            // Setting the same 70 °C again raises no notice, so the list holds one name per real
            // change.
            optionen.Heizung.VorlaufTemperaturThermischerErzeuger = Temperatur.FromGradC(70);
            optionen.Kälte.VorlaufTemperaturThermischerErzeuger = Temperatur.FromGradC(6);

            Assert.Equal(new[] { "VorlaufTemperaturThermischerErzeuger", "RücklaufTemperaturThermischerErzeuger" }, changed);
            Assert.Equal(Temperatur.FromGradC(70), optionen.Heizung.VorlaufTemperaturThermischerErzeuger);
            Assert.Equal(Temperatur.FromGradC(6), optionen.Kälte.VorlaufTemperaturThermischerErzeuger);
            // Setting only the cooling supply leaves its return empty, showing the two parts share
            // no values.
            Assert.Null(optionen.Kälte.RücklaufTemperaturThermischerErzeuger);
        }

        [Fact]
        public void NetworkSection_ShowsItsName_AndNotifiesOnlyChangedSizingValues()
        {
            var abschnitt = new NetzabschnittOptionenViewModel { HeizungsNetzabschnitt = HeizungsNetzabschnitt.Steigstrang };
            var changed = new List<string>();
            abschnitt.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            abschnitt.RWert = RWert.FromPaProM(100);
            // The repeated 100 Pa/m equals the stored value, so only one RWert notice appears.
            abschnitt.RWert = RWert.FromPaProM(100);
            abschnitt.MaxFließgeschwindigkeit = StrömungsGeschwindigkeit.FromMeterProSec(1.0);

            Assert.Equal("Steigstrang", abschnitt.HeizungsNetzabschnittName);
            Assert.Equal(new[] { "RWert", "MaxFließgeschwindigkeit" }, changed);
            Assert.Equal(RWert.FromPaProM(100), abschnitt.RWert);
        }
    }
}

namespace HeatingUi.Tests
{
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Core.Hydraulic.Heizung.Contracts;
    using Talrovel.Core.Hydraulic.UI.Heizung;
    using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor.Auslegung;
    using Xunit;

    public class HeizungsNetzabschnittValidationTests
    {
        [Fact]
        public void SectionSizingValues_OutsideTheirRange_AreRejectedWithTheRange_AndWrittenIntoTheOptions()
        {
            // Starting values of 1 hPa/m and 1 m/s lie inside both ranges, as the empty error
            // texts below show.
            var optionen = new NetzabschnittOptionenViewModel
            {
                HeizungsNetzabschnitt = HeizungsNetzabschnitt.Verteilabschnitt,
                RWert = RWert.FromHPaProM(1),
                MaxFließgeschwindigkeit = StrömungsGeschwindigkeit.FromMeterProSec(1)
            };
            var vm = new HeizungsNetzabschnittValidationViewModel(optionen);

            Assert.True(string.IsNullOrEmpty(vm[nameof(vm.RWertString)]));
            Assert.True(string.IsNullOrEmpty(vm[nameof(vm.MaxFließgeschwindigkeitString)]));

            // Out-of-range values are still written into the options; the error appears only
            // through the indexer.
            vm.SetRWert(RWert.FromHPaProM(20));
            vm.SetMaxFließgeschwindigkeit(StrömungsGeschwindigkeit.FromMeterProSec(0.05));

            Assert.Equal(RWert.FromHPaProM(20), optionen.RWert);
            Assert.StartsWith("Der R-Wert muss zwischen", vm[nameof(vm.RWertString)]);
            Assert.StartsWith("Die maximale Fließgeschwindigkeit muss zwischen", vm[nameof(vm.MaxFließgeschwindigkeitString)]);
            Assert.Equal("Verteilabschnitt", vm.HeizungsNetzabschnittName);
        }

        [Fact]
        public void TheSectionList_IsInvalid_WhileOneSectionSpeedIsOutsideItsRange()
        {
            var optionen = new NetzabschnittOptionenViewModel
            {
                HeizungsNetzabschnitt = HeizungsNetzabschnitt.Verteilabschnitt,
                RWert = RWert.FromHPaProM(1),
                MaxFließgeschwindigkeit = StrömungsGeschwindigkeit.FromMeterProSec(1)
            };
            // Assigning Model gives the list a validation entry for the section, which the test
            // reaches at index 0.
            var liste = new HeizungsNetzabschnittViewModel { Model = new[] { optionen } };
            Assert.True(liste.IsValid);

            // 12 m/s lies outside the speed range, and IsValid turns false with no further call.
            liste.HeizungsNetzabschnittOptionen[0].SetMaxFließgeschwindigkeit(StrömungsGeschwindigkeit.FromMeterProSec(12));

            Assert.False(liste.IsValid);
        }
    }
}
