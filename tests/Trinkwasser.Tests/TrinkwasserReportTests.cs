/*
 * Builds parts of the drinking-water report from a real design and checks their numbers against
 * that design. Each test designs the riser anew through the Steigleitung helper, so no state is
 * shared between tests. The design result is handed, with the default options and mocked
 * repositories, to one report model or view-model factory. Several expected values are derived in
 * the test itself, such as the building's peak flow 0.7 · 0.52^0.48 − 0.13 ≈ 0.3814 l/s from the
 * summed flow of 0.52 l/s.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Reporting.Common;
using Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Optionen;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Moq;
using ApiMedium = Talrovel.Api.Hydraulic.Common.Medium;
using Talrovel.Api.Hydraulic.Trade.PotableWater;
using Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors.Pipes;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Products;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Installation;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Material.Model;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels.Berechnungsvorgaben;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels.Converters;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Auslegung;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Reporting.PotableWater.Extensions;
using Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportOptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Hygiene.Strömungsteiler;
using Talrovel.Material.TechnicalData.Repositories;
using Xunit;

namespace Trinkwasser.Tests
{
    /// <summary>
    /// The drinking-water report's sections on the riser that RechenkernTests designs (three storeys, circulation, copper pipes).
    /// </summary>
    public class TrinkwasserReportTests
    {
        /// <summary>
        /// Standard-flow repository stub that returns null for every consumer variant, so report
        /// models that look up standard flows get no entry back.
        /// </summary>
        private class Normvolumenströme : INormVolumenstromRepository
        {
            public VolumenstromUndFließdruck TryGetVolumenstromUndFließdruck(string verbraucherVariante) => null;
        }

        /// <summary>
        /// Designs the riser with or without a check valve; the design writes its messages into the
        /// list passed in, which some tests read afterwards.
        /// </summary>
        private static ITrinkwasserAuslegungsErgebnis Steigleitung(bool mitRückflussverhinderer, List<IMessage> meldungen) =>
            RechenkernTests.Berechne(RechenkernTests.Steigleitung(mitRückflussverhinderer), meldungen);

        [Fact]
        public void The_hygiene_report_shares_the_pipe_volume_out_by_temperature_maintenance_and_flow()
        {
            var ergebnis = Steigleitung(true, new List<IMessage>());
            // Cast throws if the result holds any section that is not a drinking-water section.
            var teilstrecken = ergebnis.AlleTeilstrecken.Cast<TrinkwasserTeilstrecke>().ToArray();

            // Built from the design and the default options; the title string is passed through
            // and the last argument is left null.
            var report = new TrinkwasserHygieneReportModel(ergebnis, TrinkwasserOptionenDefaults.Defaults, new Normvolumenströme(), "Trinkwasserhygiene PWC + PWH", null);

            // The tables come in this fixed order, which lets the test use index 0 for temperature
            // maintenance and index 1 for flow.
            Assert.Equal(new[] { "Temperaturhaltung", "Durchströmung", "Wasseraustausch", "Nährstoffangebot" }, report.HygieneTables.Select(t => t.Tabellenüberschrift));
            // Column values in table order; the existing comment below names the five columns,
            // indices 0 to 4.
            var temperaturhaltung = report.HygieneTables[0].Volumentabelle.Select(p => p.Value).ToArray();
            // (no need, circulating, storage, flushing, none possible) the rooms are at 20 °C: cold water needs no temperature maintenance, the hot single feeds can't have any
            Assert.Equal(teilstrecken.Where(ts => ts.Medium == Medium.PWC).Sum(ts => ts.Inhalt.InLtr), temperaturhaltung[0], 3);
            // Hot sections that do not circulate land in the last column, index 4.
            Assert.Equal(teilstrecken.Where(ts => ts.Medium == Medium.PWH && !ts.IstZirkulierend).Sum(ts => ts.Inhalt.InLtr), temperaturhaltung[4], 3);
            // 14.2 m DN 12 return, 6 m DN 12 and 5 m DN 15 riser (the pump and the check valve hold no pipe)
            Assert.Equal(14.2 * 0.1327 + 6 * 0.1327 + 5 * 0.2011, temperaturhaltung[1], 2);
            // every section is counted once by flow: the circulating ones (riser and return) turbulent in circulation
            var durchströmung = report.HygieneTables[1].Volumentabelle.Select(p => p.Value).ToArray();
            // The flow columns add up to the total pipe content, so no section is dropped or
            // counted twice.
            Assert.Equal(teilstrecken.Sum(ts => ts.Inhalt.InLtr), durchströmung.Sum(), 3);
            // Column 0 holds exactly the contents of the circulating sections.
            Assert.Equal(teilstrecken.Where(ts => ts.IstZirkulierend).Sum(ts => ts.Inhalt.InLtr), durchströmung[0], 3);
        }

        [Fact]
        public void The_message_list_holds_the_designs_messages_by_group()
        {
            var meldungen = new List<IMessage>();
            // The design result itself is not kept; only the messages it writes into the list are
            // used. Without a check valve the design reports an error.
            Steigleitung(false, meldungen);

            var liste = new MeldungslisteReportModel(meldungen, new MessageGroupProvider());

            // Equal counts show the report neither drops nor duplicates messages while grouping
            // them.
            Assert.Equal(meldungen.Count, liste.Meldungen.Count);
            // The check-valve message must appear at Error level with exactly the text the design
            // produced.
            Assert.Contains(liste.Meldungen, m => m.Level == MessageLevel.Error && m.Text == meldungen.Single(x => x.MessageId == "KeinRueckflussVerhinderer").Text);
        }

        [Fact]
        public void The_api_result_takes_the_designs_sections_and_flow_paths()
        {
            var ergebnis = Steigleitung(true, new List<IMessage>());
            // The product-data mock uses DefaultValue.Mock so its members return nested mocks
            // instead of null; the other repositories are plain mocks.
            var factory = new PotableWaterSectionAndFlowpathFactory(ergebnis, new Mock<IMaterialRepository>().Object, new Mock<IProductData> { DefaultValue = DefaultValue.Mock }.Object,
                                                                    new Mock<IReadOnlyAktiveProduktfolgenRepository>().Object);

            // One API section is built per designed section through GetSection and cast to the
            // drinking-water API type.
            var sections = ergebnis.Teilstrecken.Select(factory.GetSection).Cast<PotableWaterSection>().ToArray();
            var flowpaths = factory.CreateFlowpaths(ergebnis).ToArray();

            // one API section per designed section, with the design's peak and circulation flows
            Assert.Equal(ergebnis.Teilstrecken.Count(), sections.Length);
            // PWC, DN 15 and a peak above 0.35 l/s pick out the house connection; Single fails if
            // more than one section fits.
            var hausanschluss = sections.Single(s => s.Medium == ApiMedium.PWC && s.Nennweite == 15 && s.Spitzenvolumenstrom > 0.35);
            // 0.52^0.48 ≈ 0.7306, times 0.7 is 0.5114, minus 0.13 gives ≈ 0.3814 l/s, checked to
            // six decimals.
            Assert.Equal(0.7 * System.Math.Pow(0.52, 0.48) - 0.13, hausanschluss.Spitzenvolumenstrom, 6);
            // Every circulating section carries the same circulation flow of 93.4, checked to one
            // decimal.
            Assert.All(sections.Where(s => s.Zirkulierend), s => Assert.Equal(93.4, s.ZirkulationsVolumenstrom, 1));
            // four draw-off paths and the circulation loop (riser 11 m, return 15 m); each path sums its sections' friction losses
            Assert.Equal(new[] { 4, 26, 14, 11, 8 }, flowpaths.Select(f => (int)f.LengthInMeters.Value));
            // Exactly one circulating path exists, and it has the PWH-C medium.
            Assert.Single(flowpaths.OfType<PotableWaterCirculatingFlowpath>(), f => f.Medium == ApiMedium.PWH_C);
            // ToDictionary throws on a repeated id, so this line also requires unique section ids.
            var nachId = sections.ToDictionary(s => s.Id);
            // Only terminated draw-off paths are summed; the circulating path is left out of this
            // check.
            Assert.All(flowpaths.OfType<PotableWaterTerminatedFlowpath>(),
                       f => Assert.Equal(f.SectionIds.Sum(id => nachId[id].DruckverlustAusRohrreibung), f.SummeDruckverlustAusRohrreibung, 6));
        }

        [Fact]
        public void A_sampling_point_of_the_design_is_listed_with_its_floor_room_and_product()
        {
            // A check valve on floor level EG whose designed article is TAL/KFR15, marked as
            // having a sampling point.
            var kfrVentil = new KfrVentil { OKS = "EG", AusgelegterArtikel = new DatanormLink("TAL", "KFR15") };
            kfrVentil.Merkmale.HatProbenahmestelle = true;
            // The Steigleitung overload that places the given valve in the riser.
            var ergebnis = RechenkernTests.Berechne(RechenkernTests.Steigleitung(true, kfrVentil), new List<IMessage>());
            var räume = new Mock<IRaumRepository>();
            // The room repository knows only floor EG, which maps to room 1, Technikraum.
            räume.Setup(r => r.TryGetRaumInfo("EG")).Returns(new RaumInfo(new Raum("1", "Technikraum"), null, null));
            var artikel = new Mock<IArticle>();
            artikel.Setup(a => a.ShortText1).Returns("KFR-Ventil");
            artikel.Setup(a => a.ShortText2).Returns("DN 15");
            var material = new Mock<IMaterialRepository>();
            // An article is returned only for the link with number KFR15; any other link gets
            // Moq's default null.
            material.Setup(m => m.TryGetArticle(It.Is<ArticleLink>(l => l.ArticleNumber == "KFR15"))).Returns(artikel.Object);
            var hersteller = new Mock<IManufacturerRepository>();
            // Every manufacturer id resolves to TAL.
            hersteller.Setup(h => h.TryGetManufacturer(It.IsAny<ManufacturerId>())).Returns(new ManufacturerData { ManufacturerId = "TAL" });

            // as the report collects them: the parts with a sampling point on the design's flow paths, with the path's medium
            var stellen = ergebnis.Fließwege.SelectMany(f => f.Bauteile.OfType<IBauteilMitProbenahmeProperty>().Where(b => b.HatProbenahmestelle), (f, b) => new { f.Medium, b })
                                  .Distinct().ToArray();
            // The design must yield exactly one sampling point, the inserted valve.
            var stelle = Assert.Single(stellen);
            var zeile = new ProbenahmestellenReportModel(stelle.b, stelle.Medium, material.Object, hersteller.Object, Derivat.DE_N, räume.Object);

            Assert.Equal(kfrVentil.BauteilId, zeile.Bauteilbezeichnung);
            // Floor level and room name are joined with " - ".
            Assert.Equal("EG - Technikraum", zeile.OksMitRaumname);
            // The article's two short texts are joined with a single space.
            Assert.Equal("KFR-Ventil DN 15", zeile.BauteilMitProbenahmePropertyKurzText);
            // In the QR code link the manufacturer id appears in lower case and the article number
            // unchanged.
            Assert.Contains("articles/tal/KFR15/DE?", zeile.BauteilMitProbenahmePropertyQrCode);
            // a part with no floor level stands under "-" and no room
            kfrVentil.OKS = null;
            // A fresh row is built after OKS is cleared.
            Assert.Equal("-", new ProbenahmestellenReportModel(stelle.b, stelle.Medium, material.Object, hersteller.Object, Derivat.DE_N, räume.Object).OksMitRaumname);
        }
        [Fact]
        public void The_draw_off_tables_give_each_section_its_design_flow_and_pressure_losses()
        {
            var ergebnis = Steigleitung(true, new List<IMessage>());
            var material = new Mock<IMaterialRepository>().Object;
            // The flow-path factory is built on the section-component factory, and both share the
            // same empty material mock.
            var fließwegFactory = new TrinkwasserFließwegViewModelsFactory(new TrinkwasserTeilstreckenBauteilViewModelFactory(material), material);

            // Rooms come from an empty repository mock, so no room is found for any section.
            var fließwege = fließwegFactory.ErzeugeFließwegeViewModels(ergebnis, new Mock<IRaumRepository>().Object).ToArray();

            // the four draw-off paths and the circulation loop, as the flow-path table lists them
            var entnahme = fließwege.OfType<EntnahmeFließwegErgebnisViewModel>().ToArray();
            // Four draw-off paths, as in the API test above, and one circulation loop.
            Assert.Equal(4, entnahme.Length);
            Assert.Single(fließwege.OfType<ZirkulationsKreisErgebnisViewModel>());
            var zeilen = new List<EntnahmeTeilstreckenErgebnisReportModel>();
            foreach (var fließweg in entnahme)
            {
                // Fills the path's section rows; the test calls it before reading
                // TeilstreckenViewModels.
                fließweg.SetTeilstreckenErgebnisViewModels();
                var eigene = fließweg.TeilstreckenViewModels.Cast<EntnahmeTeilstreckeErgebnisViewModel>().Select(vm => new EntnahmeTeilstreckenErgebnisReportModel(vm)).ToArray();
                // One row per section of the path.
                Assert.Equal(fließweg.Fließweg.Teilstrecken.Count(), eigene.Length);
                // the path's friction loss is the sum of its rows
                Assert.Equal(fließweg.SummeDruckverlustAusRohrreibung.Value.InHPa, eigene.Sum(z => z.DruckverlustAusRohrreibung.InHPa), 6);
                // Rows of all paths are pooled, so a section shared by several paths appears once
                // per path.
                zeilen.AddRange(eigene);
            }

            // the house connection carries the peak flow of the building (DIN 1988-300), in the pressure stage of its sections
            Assert.Equal(0.7 * System.Math.Pow(0.52, 0.48) - 0.13, zeilen.Max(z => z.VolumenstromGesamt.Value.InLtrProSek), 6);
            // Each row shows the pressure stage id of its own section.
            Assert.All(zeilen, z => Assert.Equal(((TrinkwasserTeilstrecke)z.Teilstrecke).DruckstufenId, z.DruckstufenId));
            // The loss including individual resistances is never below the friction loss alone.
            Assert.All(zeilen, z => Assert.True(z.DruckverlustAusRohrreibungUndEinzelwiderständen.InHPa >= z.DruckverlustAusRohrreibung.InHPa));
        }
        [Fact]
        public void The_circulation_table_shows_the_loop_in_the_hot_water_circulation_with_the_risers_heat_loss()
        {
            var ergebnis = Steigleitung(true, new List<IMessage>());
            var material = new Mock<IMaterialRepository>().Object;
            var fließwegFactory = new TrinkwasserFließwegViewModelsFactory(new TrinkwasserTeilstreckenBauteilViewModelFactory(material), material);
            // The factory must produce exactly one circulation loop for this riser.
            var kreis = Assert.Single(fließwegFactory.ErzeugeFließwegeViewModels(ergebnis, new Mock<IRaumRepository>().Object).OfType<ZirkulationsKreisErgebnisViewModel>());

            // Section rows are filled before they are read, as for the draw-off paths.
            kreis.SetTeilstreckenErgebnisViewModels();
            var zeilen = kreis.TeilstreckenViewModels.Cast<ZirkulationsKreisTeilstreckeErgebnisViewModel>().ToArray();

            // riser and return carry the circulation flow of the PWH circulation
            Assert.All(zeilen, z => Assert.Equal(93.4, z.AuslegungsVolumenstrom.Value.InLtrProH, 1));
            // the riser's sections hold the heat loss that sized the circulation, per metre as the table shows it
            var vorlauf = zeilen.Where(z => z.Teilstrecke.Medium == Medium.PWH).ToArray();
            Assert.NotEmpty(vorlauf);
            Assert.All(vorlauf, z => Assert.True(z.WärmeverlustTeilstrecke.Value.InWatt > 0));
            // Specific loss is section loss over length, so 10 W over 5 m would show as 2 W/m.
            Assert.All(vorlauf, z => Assert.Equal(z.WärmeverlustTeilstrecke.Value.InWatt / z.LängeDerTeilstrecke.InMeter, z.SpezifischerWärmeverlust.Value.InWattProMeter, 6));
        }

        [Fact]
        public void The_calculation_settings_list_the_permitted_velocities_of_the_options_per_section_type_and_medium()
        {
            var ergebnis = Steigleitung(true, new List<IMessage>());
            // the document's options as the options editor holds them; a PWC single feed may run at 2.5 m/s
            var optionen = TrinkwasserOptionenToOptionenViewModelConverter.Convert(TrinkwasserOptionenDefaults.Defaults);
            var mediumOptionen = optionen.LoadObject<TrinkwasserDimensionierungsOptionenViewModel>().MediumOptionen;
            var pwc = mediumOptionen.Single(m => m.Medium == Medium.PWC).Options.Single(o => o.TeilstreckenTyp.AsTrinkwasser() == TeilstreckenTyp.Trinkwasser.EinzelZuleitung);
            // Only the PWC single-feed limit is changed; the PWH limit keeps its default value.
            pwc.MaxFließgeschwindigkeit = StrömungsGeschwindigkeit.FromMeterProSec(2.5);
            // Defaults are built from the same edited view models, so they see the 2.5 m/s as
            // well.
            var defaults = new DefaultHydraulicOptionen(optionen);

            // The same options object is passed for both options parameters; the remaining
            // dependencies are mocks, the product-side ones with DefaultValue.Mock.
            var vorgaben = new BerechnungsVorgabenReportModel(ergebnis, optionen, optionen, new Mock<IProductData> { DefaultValue = DefaultValue.Mock }.Object,
                () => new Mock<IRohrfolgeProvider> { DefaultValue = DefaultValue.Mock }.Object, new Mock<IAktiveRohrfolgenRepository> { DefaultValue = DefaultValue.Mock }.Object,
                defaults, new DruckerhöhungsOptionenViewModel(new EntnahmeFließwegOptionenViewModel(), optionen, defaults),
                new Mock<ITeilstreckenTypToBauteilIdMapper>().Object, "Projekt", new Mock<IMaterialRepository>().Object);

            // The row is matched by the single-feed type's display name; Single fails if no row or
            // several rows have it.
            var einzelzuleitung = Assert.Single(vorgaben.ZulässigeFließgeschwindigkeitTabelle, z => z.Teilstreckentyp == pwc.TeilstreckenTypName);
            // The PWC column shows the edited 2.5 m/s.
            Assert.Equal(2.5, einzelzuleitung.PwcGeschwindigkeit.InMeterProSec, 6);
            // The PWH column shows whatever the options hold for PWH single feeds.
            Assert.Equal(mediumOptionen.Single(m => m.Medium == Medium.PWH).Options
                .Single(o => o.TeilstreckenTyp.AsTrinkwasser() == TeilstreckenTyp.Trinkwasser.EinzelZuleitung).MaxFließgeschwindigkeit, einzelzuleitung.PwhGeschwindigkeit);
            // the riser's loop is a hot-water circulation; no pressure booster
            Assert.True(vorgaben.PwhZirkulationWirdVerwendet);
            Assert.False(vorgaben.PwcZirkulationWirdVerwendet);
            // No pressure booster is in use for this design.
            Assert.False(vorgaben.DeaWirdVerwendet);
        }
    

        [Fact]
        public void The_report_lists_the_designs_draw_off_paths_with_their_sections_and_the_pressure_stages_consumers()
        {
            var ergebnis = Steigleitung(true, new List<IMessage>());
            var material = new Mock<IMaterialRepository>().Object;
            var teilstreckenBauteile = new TrinkwasserTeilstreckenBauteilViewModelFactory(material);
            // The report options provider returns the default report options.
            var optionen = new Mock<ITrinkwasserReportOptionenProvider>();
            optionen.Setup(o => o.Optionen).Returns(TrinkwasserReportOptionen.CreateDefault());
            // Progress mock, kept so the number of calls can be verified below.
            var fortschritt = new Mock<ITrinkwasserReportProgressIncrementer>();

            // as TrinkwasserReportModel builds them (its constructor pumps WPF's dispatcher, which Mono lacks)
            var fließwege = ergebnis.Fließwege.OfType<IPwcPwhEntnahmeFließweg>().Where(fw => !fw.IstSpülfließweg())
                                    .Select(f => new EntnahmeFließwegReportModel(f, new StagnationBeiTerminierungsbauteilenValidierungsOptionenViewModel(), TrinkwasserOptionenDefaults.Defaults,
                                                                                 teilstreckenBauteile, optionen.Object, fortschritt.Object, null, new Normvolumenströme(), ergebnis, material, 0,
                                                                                 new Mock<IRaumRepository>().Object, null)).ToArray();
            // The design has exactly one pressure stage; its progress event starts at 0 of 1 and
            // the progress callback does nothing.
            var druckstufe = Assert.Single(ergebnis.Druckstufen.Select(d => new DruckstufeReportModel(d, TrinkwasserOptionenDefaults.Defaults, optionen.Object, material,
                                                                                                         new NutzungsartImageRepository(new List<NutzungsartViewModel>()),
                                                                                                         new ProgressEvent("Druckstufen", 0, 1), (_, _) => { })));

            // four draw-off paths, each with its own sections; reading them counts each path once for the progress
            Assert.Equal(4, fließwege.Length);
            // Row numbers follow the path's section numbers in the same order.
            Assert.All(fließwege, f => Assert.Equal(f.Fließweg.Teilstrecken.Select(t => t.Merkmale.TeilstreckenNummer), f.EntnahmeTeilstrecken.Select(t => t.LaufendeNummer)));
            // Exactly four progress calls, one per path, none repeated.
            fortschritt.Verify(p => p.SetzeProgressAufFließweg(It.IsAny<IAusgelegterFließweg>()), Times.Exactly(4));
            // The stage row carries the number of the design's single stage.
            Assert.Equal(ergebnis.Druckstufen.Single().Nummer, druckstufe.DruckstufenId);
            // the stage's consumers: one cold tap of 0.07 l/s and three hot taps of 0.15 l/s
            var zeilen = druckstufe.ZeilenReportModels.ToArray();
            Assert.Equal(4, zeilen.Sum(z => z.Anzahl));
            // Only the cold tap adds to the PWC flow: 0.07 · 1 = 0.07 l/s.
            Assert.Equal(0.07, zeilen.Sum(z => z.BerechnungsVolumenstromPwc.InLtrProSek * z.Anzahl), 6);
            // The summed flow is 0.07 + 3 · 0.15 = 0.52 l/s.
            Assert.Equal(0.52, zeilen.Sum(z => z.SummenVolumenstrom.InLtrProSek), 6);
        }

        [Fact]
        public void A_flow_divider_whose_wc_maker_is_unknown_gets_its_report_page_with_the_divider_flows()
        {
            var ergebnis = Steigleitung(true, new List<IMessage>());
            // the largest downstream WC names a maker that the repository does not know; the divider has no designed article
            var wc = new WcVerbraucherDaten(new VerbraucherDaten(Volumenstrom.FromLtrProSek(0.2), Volumenstrom.FromLtrProSek(0.1), new ArticleLink("XX", "WC1")), 8, 1);
            // Divider STT1 with the WC above and the first drinking-water section; flows are given
            // in l/s.
            var analyse = new PwcStrömungsteilerAnalyseResult("STT1", null, Volumenstrom.FromLtrProSek(0.4), Volumenstrom.FromLtrProSek(0.6), Volumenstrom.FromLtrProSek(0.3),
                Volumenstrom.FromLtrProSek(0.2), null, wc, 15, 15, default, null, null, default, default, ergebnis.Teilstrecken.OfType<TrinkwasserTeilstrecke>().First(), new Strömungsteiler(), null);

            // The manufacturer repository mock returns null for maker XX, so no manufacturer is
            // found.
            var model = new StrömungsteilerDetailReportModel(new Mock<IManufacturerRepository>().Object, new Mock<IMaterialRepository>().Object, analyse,
                new Normvolumenströme(), new Mock<ITechnischeDatenRepository>().Object, Derivat.DE_N);

            // With the maker unknown the WC gets no QR code, yet the page is still built.
            Assert.Null(model.WcQrCode);
            // The downstream-after flow is still given, as 0.5 l/s.
            Assert.Equal(0.5, model.VolumenstromNachgeschaltetNach.Value.InLtrProSek, 6);
        }

        [Fact]
        public void A_tap_whose_usage_type_the_station_flow_does_not_list_is_shown_without_a_share()
        {
            var ergebnis = Steigleitung(true, new List<IMessage>());
            var optionen = new Mock<ITrinkwasserReportOptionenProvider>();
            optionen.Setup(o => o.Optionen).Returns(TrinkwasserReportOptionen.CreateDefault());
            var druckstufe = ergebnis.Druckstufen.Single();
            // a tap given a usage type of its own after the design: the per-usage flows of the stage do not list it
            druckstufe.Fließwege.OfType<IPwcPwhEntnahmeFließweg>().First().GetVerbraucher().Merkmale.NutzungsartId = "Eigene";

            var station = new SicherheitstrennstationReportModel(new Mock<IMaterialRepository>().Object, druckstufe, null, TrinkwasserOptionenDefaults.Defaults, optionen.Object,
                new NutzungsartImageRepository(new List<NutzungsartViewModel>()));

            // The row for the new usage type exists but has no share; Single fails if there is no
            // such row or several.
            Assert.Null(Assert.Single(station.SicherheitstrennstationZeilenReportModels, z => z.NutzungsartId == "Eigene").Anteil);
        }
    }
}
