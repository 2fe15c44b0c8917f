/*
 * Checks the options editor's round trip. The default options are converted into the view model
 * the panels edit, a panel loads from that view model and writes back into it, and the view model
 * is converted into options that the XML persistor saves and loads again. A panel has to be loaded
 * before it is edited and saved before the view model is converted, or the edits never reach the
 * options. Other tests check that the resources have no blank texts, that the nominal-diameter
 * flags survive conversion, and that an out-of-range pressure is rejected.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Optionen;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Persistence;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels.Converters;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor;
using Xunit;

namespace HydraulicUi.Tests
{
    /// <summary>
    /// The options editor of the drinking-water calculation: the default options become the view
    /// models the panels edit, and the edited view models go back into options that are saved and
    /// loaded again.
    /// </summary>
    public class TrinkwasserOptionenTests
    {
        /// <summary>
        /// Converts the edited view model back into options and writes them as XML to a temp file
        /// named with a fresh Guid, so tests never share a file. The caller owns the file and must
        /// delete it.
        /// </summary>
        private static string Speichern(TrinkwasserOptionenViewModel optionen)
        {
            var datei = Path.Combine(Path.GetTempPath(), "tw-optionen-" + Guid.NewGuid() + ".xml");
            TrinkwasserXmlOptionsPersistor.Instance.Save(datei, TrinkwasserOptionenViewModelToOptionenConverter.Convert(optionen));
            return datei;
        }

        [Fact]
        public void AValueEditedInThePanelIsSavedAndReloaded()
        {
            var optionen = TrinkwasserOptionenToOptionenViewModelConverter.Convert(TrinkwasserOptionenDefaults.Defaults);
            var panel = new MindestdruckOptionenEditorPanelViewModel(optionen, null);
            // The panel takes its values from the options view model here, before any of its
            // properties are read or set.
            panel.LoadModel();

            // The defaults leave the minimum supply pressure at zero, which the panel asks to be entered.
            Assert.False(panel.IsValid);
            // 3000 hPa and 4000 hPa are 3 bar and 4 bar, so the maximum static pressure is set
            // above the minimum supply pressure.
            panel.MindestVersorgungsDruck = Druck.FromHPa(3000);
            panel.MaximalerRuheDruck = Druck.FromHPa(4000);
            Assert.True(panel.IsValid);
            // Setting the panel's properties alone leaves the options view model as it was, as the
            // out-of-range test shows. This call is the step that writes them into it.
            panel.SaveModel();

            var datei = Speichern(optionen);
            try
            {
                // Loading goes through the same converter as the defaults, so the loaded options
                // become a view model exactly as at start-up.
                var geladen = TrinkwasserOptionenToOptionenViewModelConverter.Convert(TrinkwasserXmlOptionsPersistor.Instance.Load(datei));
                var mindestdruck = geladen.LoadObject<MindestdruckOptionenViewModel>();
                Assert.Equal(Druck.FromHPa(4000), mindestdruck.MaximalerRuheDruck);
                Assert.Equal(Druck.FromHPa(3000), mindestdruck.MindestVersorgungsDruck);
                // The usage-type list has to keep its length through save and load, not only the
                // pressure values.
                Assert.Equal(TrinkwasserOptionenDefaults.Defaults.Nutzungsarten.Length, geladen.Nutzungsarten.Count);
            }
            finally
            {
                // Runs even when an assertion fails, so the temp file is never left behind.
                File.Delete(datei);
            }
        }

        [Fact]
        public void EveryTextOfTheResourcesIsWritten_ThePanelsTitleNamesItsSubject()
        {
            var optionen = TrinkwasserOptionenToOptionenViewModelConverter.Convert(TrinkwasserOptionenDefaults.Defaults);

            Assert.Equal("Erfassung - Versorgungsdruck", new MindestdruckOptionenEditorPanelViewModel(optionen, null).ContentHeader);
            // Reads the neutral resources, falling back to parents and loading them if needed. An
            // entry whose value is not a string becomes null through the as cast, so it also
            // counts as blank and fails the test.
            var texte = Resources.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, true).Cast<DictionaryEntry>();
            Assert.Empty(texte.Where(t => string.IsNullOrWhiteSpace(t.Value as string)).Select(t => t.Key));
        }

        [Fact]
        public void TheNominalDiameterFlagsKeepTheirMeaningInTheOptions()
        {
            var optionen = TrinkwasserOptionenToOptionenViewModelConverter.Convert(TrinkwasserOptionenDefaults.Defaults);
            // The nominal-diameter flags are a nested model of the dimensioning options view
            // model.
            var flags = optionen.LoadObject<TrinkwasserDimensionierungsOptionenViewModel>().NennweitenBerechnungsOptionenModel;
            // The two flags are set to opposite values, so swapping them during conversion would
            // fail both asserts.
            flags.StockwerkUndEinzelzuleitungenNachFließgDimensionieren = true;
            flags.HauptVerteilungsleitungenTendenziellKleiner = false;

            var nennweiten = TrinkwasserOptionenViewModelToOptionenConverter.Convert(optionen).NennweitenBerechnungsOptionen;

            Assert.True(nennweiten.StockwerkUndEinzelzuleitungenNachFließgDimensionieren);
            Assert.False(nennweiten.HauptVerteilungsleitungenTendenziellKleiner);
        }

        [Fact]
        public void AStaticPressureOutOfRangeIsRejectedAndLeavesTheOptionsUnchanged()
        {
            var optionen = TrinkwasserOptionenToOptionenViewModelConverter.Convert(TrinkwasserOptionenDefaults.Defaults);
            // The maximum static pressure before any edit, used to show that a rejected value
            // never reaches the options.
            var vorher = optionen.LoadObject<MindestdruckOptionenViewModel>().MaximalerRuheDruck;
            var panel = new MindestdruckOptionenEditorPanelViewModel(optionen, null);
            panel.LoadModel();
            panel.MindestVersorgungsDruck = Druck.FromHPa(3000);

            // 0 hPa lies outside the allowed range for the maximum static pressure.
            panel.MaximalerRuheDruck = Druck.FromHPa(0);

            // The panel's indexer returns the validation message for the named property; a
            // non-empty message marks the value as rejected.
            Assert.NotEmpty(panel[nameof(panel.MaximalerRuheDruck)]);
            Assert.False(panel.IsValid);
            // SaveModel is not called, so the options view model must still hold the earlier
            // value.
            Assert.Equal(vorher, optionen.LoadObject<MindestdruckOptionenViewModel>().MaximalerRuheDruck);
        }
    }
}
