/*
 * Drives the wizard's view models directly, without a window. The demand tests fill one row view
 * model, add its model to a profile view model, hand that profile to the chart editor and read the
 * per-minute series, the hourly series and the axis. The intermediate-step tests build a
 * KtsDocumentData with a KtsDocumentStateController and check the values written into its
 * BerechnungsOptionen, the changed flag, and the messages returned by each view model's string
 * indexer and warning properties. The energy-store test feeds the view model fake product lines,
 * technical data and article texts, and reads the entries it offers. Each test builds its own
 * objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Moq;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Products;
using Talrovel.KTS.AuslegungsWizard;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.UI.ViewModels;
using Talrovel.KTS.UI.KtsDocument;
using Talrovel.KTS.UI.ViewModels.Bedarfsprofile;
using Talrovel.KTS.UI.ViewModels.Controls;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Xunit;

namespace Kts.Tests
{
    /// <summary>The design wizard's steps driven from code: the demand step's table of extra draw-offs and its chart, the intermediate step's drinking-water and energy-store inputs.</summary>
    public class KtsWizardStepTests
    {
        [Fact]
        public void Draw_offs_entered_row_by_row_are_drawn_per_minute_and_as_hourly_means()
        {
            var profil = new BedarfsprofilZusätzlicheEntnahmen { Name = "Duschen" };
            // The row view model writes into a fresh ZusätzlicheEntnahme. The profile receives
            // that model, not the row view model. Two taps at 50 % give a factor of 2 × 0.5 = 1,
            // so the load equals one 0.2 l/s draw-off.
            var zeile = new ZusätzlicheEntnahmeViewModel(new ZusätzlicheEntnahme())
            {
                UhrzeitVon = TimeSpan.FromHours(7),
                UhrzeitBis = TimeSpan.FromHours(8),
                Volumenstrom = Volumenstrom.FromLtrProSek(0.2),
                Anzahl = 2,
                GleichzeitigkeitOptionen = Verhältnis.FromProzent(50),
            };
            var profilViewModel = new BedarfsprofilViewModel(profil);
            profilViewModel.Entnahmen.Add(zeile.ZusätzlicheEntnahme);

            // The series are read straight after this initializer with no refresh call, so setting
            // these two properties is enough to fill them.
            var editor = new GraphischerBedarfsprofilEditorViewModel { AsBalken = true, Bedarfsprofil = profilViewModel };

            // 0.2 l/s from 10 °C to 45 °C, two taps at 50 %: about 29 kW from 7:00 to 8:00, nothing else.
            var leistung = 0.2 * 4.18 * 35;
            var spitze = editor.OriginalReiheFix.Max(p => p.YValue);
            Assert.InRange(spitze, leistung * 0.97, leistung * 1.03);
            // Both bounds are inclusive, so points at exactly 7:00 and 8:00 pass.
            Assert.All(editor.OriginalReiheFix.Where(p => p.YValue > 0), p => Assert.InRange(p.Time.TimeOfDay, TimeSpan.FromHours(7), TimeSpan.FromHours(8)));
            // The draw-off fills the whole hour from 7:00 to 8:00, so the mean for hour 7 equals
            // the per-minute peak to nine decimals.
            var stunde7 = editor.VerdichteteReiheFix.Single(p => p.Time.Hour == 7);
            Assert.Equal(spitze, stunde7.YValue, 9);
            // Hour 8 is left out of the zero check; every other hour must be exactly zero.
            Assert.All(editor.VerdichteteReiheFix.Where(p => p.Time.Hour != 7 && p.Time.Hour != 8), p => Assert.Equal(0, p.YValue));
        }

        [Fact]
        public void Hourly_means_cover_all_24_hours_up_to_midnight()
        {
            var profil = new BedarfsprofilZusätzlicheEntnahmen { Name = "Spätdusche" };
            // An end of 24 hours means midnight at the close of the same day.
            var zeile = new ZusätzlicheEntnahmeViewModel(new ZusätzlicheEntnahme())
            {
                UhrzeitVon = TimeSpan.FromHours(23),
                UhrzeitBis = TimeSpan.FromHours(24),
                Volumenstrom = Volumenstrom.FromLtrProSek(0.2),
                Anzahl = 1,
                GleichzeitigkeitOptionen = Verhältnis.FromProzent(100),
            };
            var profilViewModel = new BedarfsprofilViewModel(profil);
            profilViewModel.Entnahmen.Add(zeile.ZusätzlicheEntnahme);

            var editor = new GraphischerBedarfsprofilEditorViewModel { AsBalken = true, Bedarfsprofil = profilViewModel };

            // One point per hour, at half past, the last one for 23:00 to 24:00 with the full draw-off.
            var spitze = editor.OriginalReiheFix.Max(p => p.YValue);
            // Exactly 24 points, 0:30 through 23:30 in order, so none falls on the next day.
            Assert.Equal(Enumerable.Range(0, 24).Select(h => new TimeSpan(h, 30, 0)), editor.VerdichteteReiheFix.Select(p => p.Time.TimeOfDay));
            // The draw-off fills 23:00 to 24:00, so the last hourly mean equals the peak.
            Assert.Equal(spitze, editor.VerdichteteReiheFix.Last().YValue, 9);
        }

        [Fact]
        public void Chart_axis_reaches_above_the_highest_draw_off()
        {
            var profil = new BedarfsprofilZusätzlicheEntnahmen { Name = "Wanne" };
            var zeile = new ZusätzlicheEntnahmeViewModel(new ZusätzlicheEntnahme())
            {
                UhrzeitVon = TimeSpan.FromHours(7),
                UhrzeitBis = TimeSpan.FromHours(8),
                Volumenstrom = Volumenstrom.FromLtrProSek(0.3),
                Anzahl = 1,
                GleichzeitigkeitOptionen = Verhältnis.FromProzent(100),
            };
            var profilViewModel = new BedarfsprofilViewModel(profil);
            profilViewModel.Entnahmen.Add(zeile.ZusätzlicheEntnahme);

            var editor = new GraphischerBedarfsprofilEditorViewModel { AsBalken = true, Bedarfsprofil = profilViewModel };

            // About 44 kW: the axis ends at 50, not at 40 below the peak.
            Assert.InRange(editor.ChartAxisProperties.Maximum, editor.OriginalReiheFix.Max(p => p.YValue), 50);
        }

        [Fact]
        public void Draw_off_row_whose_taps_times_simultaneity_give_less_than_one_is_rejected()
        {
            // Only the tap count and simultaneity are set; times and flow keep their defaults.
            var zeile = new ZusätzlicheEntnahmeViewModel(new ZusätzlicheEntnahme())
            {
                Anzahl = 3,
                GleichzeitigkeitOptionen = Verhältnis.FromProzent(30),
            };

            // 3 × 30 % = 0.9. The row's string indexer returns the message for the named property,
            // and PropertyValidator reports the row as invalid.
            Assert.StartsWith("Anzahl * Gleichzeitigkeit ergibt 0", zeile[nameof(zeile.Anzahl)]);
            Assert.False(zeile.PropertyValidator.IsValid);

            // 4 × 30 % = 1.2 reaches one, so the message for Anzahl becomes empty.
            zeile.Anzahl = 4;
            Assert.Equal(string.Empty, zeile[nameof(zeile.Anzahl)]);
        }
        /// <summary>The intermediate step's drinking-water inputs: written into the document's options, which then count as changed; a hot-water temperature below 60 °C warns, one above 70 °C is rejected.</summary>
        [Fact]
        public void Drinking_water_temperatures_of_the_intermediate_step_change_the_design_options()
        {
            var dokument = new KtsDocumentData();
            // The flag is reset in the initializer, so the True asserted later shows that the
            // temperature setter raised it.
            var controller = new KtsDocumentStateController(dokument, null, new IFrischwasserStation[0]) { BerechnungsoptionenModified = false };
            // The view model writes into the document's BerechnungsOptionen and reaches the
            // controller through the factory.
            var trinkwasser = new TrinkwasserViewModel(dokument.BerechnungsOptionen, () => controller);

            trinkwasser.PwhTemperaturInGradCelsius = 55;

            // Read back from ThermoBoxOptionen.TemperaturPWH and compared to six decimals.
            Assert.Equal(55, dokument.BerechnungsOptionen.ThermoBoxOptionen.TemperaturPWH.Value.InGradC, 6);
            Assert.True(controller.BerechnungsoptionenModified);
            Assert.Contains("nicht unter 60", trinkwasser.PwhKleiner60);

            trinkwasser.PwhTemperaturInGradCelsius = 60;
            // 60 °C itself is on the allowed side, so the warning is empty.
            Assert.Equal(string.Empty, trinkwasser.PwhKleiner60);

            trinkwasser.PwhTemperaturInGradCelsius = 75;
            // At 75 °C the indexer returns an error. The warning property and the error indexer
            // are separate channels.
            Assert.StartsWith("Die PWH-Temperatur muss zwischen 30", trinkwasser[nameof(trinkwasser.PwhTemperaturInGradCelsius)]);
        }
        /// <summary>The intermediate step's peak-flow tooltip: the peak of the demand profiles, summed at the default cold-water temperature once the PWC temperature is cleared.</summary>
        [Fact]
        public void Peak_flow_tooltip_is_read_with_the_pwc_temperature_cleared()
        {
            var dokument = new KtsDocumentData();
            var duschen = new BedarfsprofilZusätzlicheEntnahmen { Name = "Duschen" };
            duschen.Entnahmen.Add(new ZusätzlicheEntnahme { Vorgang = "Duschen", Anzahl = 4, UhrzeitVon = TimeSpan.FromHours(7), UhrzeitBis = TimeSpan.FromHours(7.25), Volumenstrom = Volumenstrom.FromLtrProSek(0.1) });
            dokument.BerechnungsOptionen.VerbrauchsProfile = new List<Bedarfsprofil> { duschen };
            // No controller factory is passed; the test reads only the tooltip.
            var trinkwasser = new TrinkwasserViewModel(dokument.BerechnungsOptionen, null) { PwcTemperaturInGradCelsius = 10 };
            var beiZehnGrad = trinkwasser.ToolTipSpitzenvolumenstrom;

            trinkwasser.PwcTemperaturInGradCelsius = null;

            // Four showers of 0.1 l/s heated from 10 to 45 °C, converted back at the default 10 and 60 °C.
            Assert.Equal($"Volumenstrom aus Bedarfsprofil(en): {0.3:F1} l/s", beiZehnGrad);
            // The tooltip is unchanged after clearing PWC, so the default cold-water temperature
            // gives the same result as 10 °C.
            Assert.Equal(beiZehnGrad, trinkwasser.ToolTipSpitzenvolumenstrom);
        }
        /// <summary>The intermediate step's energy store: the tanks of the KTS-THERMOTANK product line, as the wizard hands the product data on, are offered after the "calculated" entry, with their article texts and pressure stage.</summary>
        [Fact]
        public void Energy_store_step_offers_the_tanks_of_the_product_line()
        {
            var tank = new DatanormLink("tal", "TT-500");
            var gruppen = new Mock<IProduktfolgenGruppenRepository>();
            // Any other group id returns an empty group, so lookups of other product lines get no
            // products rather than null.
            gruppen.Setup(r => r.GetProduktfolgenGruppe(It.IsAny<string>())).Returns<string>(id => new ProduktfolgenGruppe(id, new List<Produktfolge>()));
            // This setup comes after the catch-all, and Moq uses the latest matching setup, so it
            // wins for "KTS-THERMOTANK".
            gruppen.Setup(r => r.GetProduktfolgenGruppe("KTS-THERMOTANK")).Returns(new ProduktfolgenGruppe("KTS-THERMOTANK", new List<Produktfolge>
                { new Produktfolge { Id = "tt", Name = "Thermotanks", Produkte = new List<ProduktfolgeItem> { new ProduktfolgeItem { DatanormLink = tank } } } }));
            var productData = new Mock<IProductData>();
            productData.SetupGet(p => p.ProduktfolgenGruppenRepository).Returns(gruppen.Object);
            var thermoTank = new Mock<IThermoTank>();
            thermoTank.SetupGet(t => t.DatanormLink).Returns(tank);
            thermoTank.SetupGet(t => t.DruckStufe).Returns(10);
            var technischeDaten = new Mock<ITechnischeDatenRepository>();
            // Matches only a request for exactly the one link TT-500; any other list gets the
            // loose mock's default.
            technischeDaten.Setup(t => t.GetProdukte<IThermoTank>(It.Is<IEnumerable<DatanormLink>>(l => l.SequenceEqual(new[] { tank })))).Returns(new[] { thermoTank.Object });
            var artikel = new Mock<IArticle>();
            artikel.SetupGet(a => a.ShortText1).Returns("Thermotank 500");
            artikel.SetupGet(a => a.ShortText2).Returns("PN 10");
            var material = new Mock<IMaterialRepository>();
            // The same article comes back for any link, so the offered texts do not depend on
            // which link is asked for.
            material.Setup(m => m.TryGetArticle(It.IsAny<Talrovel.Material.Articles.Contract.Model.ArticleLink>())).Returns(artikel.Object);
            var controller = new KtsDocumentStateController(new KtsDocumentData(), null, new IFrischwasserStation[0]);

            // The product lines reach the view model only through KtsProduktfolgenAdapter; its
            // first argument is null.
            var speicher = new EnergiespeicherViewModel(null, () => controller, new KtsProduktfolgenAdapter(productData.Object), material.Object, technischeDaten.Object);

            var angeboten = speicher.AvailableThermoTankProdukte.ToArray();
            // The placeholder comes first with a null article number. A product's text joins
            // ShortText1 and ShortText2 with two spaces.
            Assert.Equal(new[] { "wird berechnet...", "Thermotank 500  PN 10" }, angeboten.Select(p => p.DisplayText));
            Assert.Equal(new[] { null, "TT-500" }, angeboten.Select(p => p.ArtikelNummer));
            // The tank's DruckStufe of 10 maps to Druckstufe.PN10.
            Assert.Equal(Talrovel.KTS.Contracts.Options.Model.Druckstufe.PN10, angeboten[1].Druckstufe);
            // The tank counts offered are the placeholder null, then 1 to 4.
            Assert.Equal(new int?[] { null, 1, 2, 3, 4 }, speicher.AvailableThermoTankAnzahls.Select(a => a.Anzahl));
        }
    }
}
