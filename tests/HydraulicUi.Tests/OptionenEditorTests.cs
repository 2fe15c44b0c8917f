/*
 * Tests the hydraulic options editors against an in-memory OptionenViewModel subclass and
 * hand-written fakes for a rule panel, the status and change handler, the pipe-series provider,
 * product data, the section-type settings dialog and the Pink loader. The options dialog and its
 * panels edit copies loaded from the document: cancelling writes nothing and raises no event,
 * while OK or SaveModel writes back, OK also announcing the change and marking the options
 * configured. The section-type settings dialog is initialised from the selected rows, and OK
 * writes temperature, insulation and pipe series into them, leaving a value alone where the rows
 * differ. Further tests cover hiding and bending pipes, option-file lookup per edition, renaming
 * of old keys and taking over manufacturer options.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Installation;
using Talrovel.Common.PinkPersistence;
using Talrovel.Common.PinkPersistence.Archiv;
using Talrovel.Common.PinkPersistence.Utils;
using Talrovel.Common.Services;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.Events;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Contracts;
using Xunit;

namespace HydraulicUi.Tests
{
    // Editing the hydraulic options: the options of a document live in an OptionenViewModel, the
    // options dialog edits copies panel by panel, and the section-type dialog writes ambient
    // temperature, insulation and pipe series into the section-type options.
    public class OptionenEditorTests
    {
        /// <summary>
        /// An empty subclass, so the tests can create option documents; storage and loading come
        /// entirely from OptionenViewModel.
        /// </summary>
        private sealed class Projektoptionen : OptionenViewModel
        {
        }

        /// <summary>
        /// Fixes the title to "Optionen" and passes null as the base's last argument.
        /// </summary>
        private sealed class Editor : HydraulikOptionenEditorViewModel
        {
            public Editor(IOptionsChangedHandler handler, IEnumerable<IHydraulikOptionenEditorPanelViewModel> panels, Func<IOptionenStatusProvider> status)
                : base(handler, panels, status, "Optionen", null)
            {
            }
        }

        /// <summary>
        /// Edits ServiceRuleOptions; the priority also builds the panel name, e.g. "A.01" gives
        /// "Regel A.01", which the first test expects as the selected tree item.
        /// </summary>
        private sealed class RegelPanel : HydraulikOptionenEditorPanelViewModel<ServiceRuleOptions>
        {
            public RegelPanel(IDocumentDataRepository repository, DefaultHydraulicOptionen defaults, string priority)
                : base(priority, "Prüfregeln", "Regel " + priority, repository, defaults)
            {
            }

            /// <summary>
            /// Reads and writes IsEnabled on the panel's Model, so it changes the copy being
            /// edited, not the stored options.
            /// </summary>
            public bool Aktiv
            {
                get => Model.IsEnabled;
                set => Model.IsEnabled = value;
            }
        }

        /// <summary>
        /// Only records the two flags the editor sets, for the tests to read.
        /// </summary>
        private sealed class Status : IOptionenStatusProvider
        {
            public bool OptionenSindKonfiguriert { get; set; }
            public bool ExpertenOptionenAktiv { get; set; }
        }

        private sealed class Handler : IOptionsChangedHandler
        {
            /// <summary>
            /// Collects the events of all three handlers in the order they arrive.
            /// </summary>
            public readonly List<object> Events = new List<object>();
            public BauteilOderTeilstreckenPropertyChangedHandler BauteilOderTeilstreckenPropertyChangedHandler => e => Events.Add(e);
            public ErfassungsOptionenChangedHandler ErfassungsOptionenChangedHandler => e => Events.Add(e);
            public HydraulikOptionenChangedHandler HydraulikOptionenChangedHandler => e => Events.Add(e);
        }

        /// <summary>
        /// Accepts every symbol id as a pipe-series symbol but lists none.
        /// </summary>
        private sealed class Mapper : ITeilstreckenTypToBauteilIdMapper
        {
            public string GetSymbolId(TeilstreckenTyp teilstreckenTyp, Medium medium) => teilstreckenTyp.GetSymbolId(medium);
            public bool IsRohrFolgeSymbolId(string symbolId) => true;
            public IEnumerable<string> AllRohrSymbolIds => Enumerable.Empty<string>();
        }

        /// <summary>
        /// The one pipe series on offer, id CU, with no products.
        /// </summary>
        private sealed class Rohrfolge : IProduktfolge
        {
            public string Name => "Kupfer";
            public IEnumerable<IProduktfolgeItem> Produkte => Enumerable.Empty<IProduktfolgeItem>();
            public string Id => "CU";
            public string Derivate => null;
        }

        /// <summary>
        /// Every section type and medium gets the same single Kupfer series with default id CU;
        /// GetRohrfolge returns null.
        /// </summary>
        private sealed class Rohrfolgen : IRohrfolgeProvider
        {
            public Produktfolge GetRohrfolge(string festgelegteRohrfolgeId, TeilstreckenTyp teilstreckenTyp, Medium medium) => null;
            public string GetDefaultRohrfolgeId(TeilstreckenTyp teilstreckenTyp, Medium medium) => "CU";
            public IEnumerable<IProduktfolge> GetRohrfolgen(TeilstreckenTyp teilstreckenTyp, Medium medium) => new[] { new Rohrfolge() };
            /// <summary>
            /// One group keyed TW-ROHRSYSTEM holding Kupferrohre; the pipe-series panel test
            /// expects exactly this group id and series id.
            /// </summary>
            public IEnumerable<IGrouping<string, RohrfolgeMitRohrSymbol>> GetGruppierteRohrfolgenMitRohrSymbols() =>
                new[] { new RohrfolgeMitRohrSymbol("TW-ROHRSYSTEM", Kupferrohre) }.GroupBy(r => r.RohrSymbolId);
            public IProduktfolge GetDefaultRohrfolge(TeilstreckenTyp teilstreckenTyp, Medium medium) => new Rohrfolge();
            public string GetSymbolId(TeilstreckenTyp teilstreckenTyp, Medium medium) => teilstreckenTyp.GetSymbolId(medium);
        }

        /// <summary>
        /// The link of the only pipe; the hidden-pipe assertions compare against it.
        /// </summary>
        private static readonly DatanormLink Rohr15 = new DatanormLink("H", "CU15");

        private static readonly Talrovel.Material.ProductSeries.Model.Produktfolgen.Produktfolge Kupferrohre =
            new Talrovel.Material.ProductSeries.Model.Produktfolgen.Produktfolge
            {
                Id = "CU", Name = "Kupfer",
                Produkte = { new Talrovel.Material.ProductSeries.Model.Produktfolgen.ProduktfolgeItem { DatanormLink = Rohr15 } }
            };

        // The product data hold one bendable pipe, laid straight by default.
        private sealed class Produktdaten : IProductData, ITechnischeDatenRepository
        {
            /// <summary>
            /// The product data serve as their own technical-data repository; the other
            /// repositories are null.
            /// </summary>
            public ITechnischeDatenRepository TechnischeDatenRepository => this;
            public IVdiRepository VdiRepository => null;
            public IProduktfolgeProvider ProduktfolgeProvider => null;
            public IProduktfolgenGruppenRepository ProduktfolgenGruppenRepository => null;
            public IProduktfolgenGruppenInfoRepository ProduktfolgenGruppenInfoRepository => null;
            public IEnumerable<TProdukt> GetAlleProdukte<TProdukt>() where TProdukt : class, IProdukt => throw new NotSupportedException();
            public IProdukt GetProdukt(DatanormLink datanormLink, Type type) => throw new NotSupportedException();
            /// <summary>
            /// Any link yields a bendable pipe with that link; the other lookups throw
            /// NotSupportedException, so a test fails if the panel calls them.
            /// </summary>
            public TProdukt GetProdukt<TProdukt>(DatanormLink datanormLink) where TProdukt : IProdukt =>
                (TProdukt)(IProdukt)new Rohr { DatanormLink = datanormLink, IsBiegbar = true };
            public IEnumerable<TProdukt> GetProdukte<TProdukt>(IEnumerable<DatanormLink> datanormLinks) where TProdukt : class, IProdukt => throw new NotSupportedException();
            public IEnumerable<object> GetProdukte(DatanormLink datanormLink) => throw new NotSupportedException();
        }

        // Does what 224's settings dialog does with the rows and confirms it.
        private sealed class Einstellungsdialog : IGewerkspezifischerTeilstreckenOptionenEinstellungsDialog
        {
            private readonly ITeilstreckenTypToBauteilIdMapper _mapper;
            public Einstellungsdialog(ITeilstreckenTypToBauteilIdMapper mapper) => _mapper = mapper;

            /// <summary>
            /// Builds a real settings dialog over the rows the panel passes, enters 25 °C and the
            /// only series, and confirms; it returns true whatever happens.
            /// </summary>
            public bool ShowDialog(List<ITeilstreckenTypSpezifischeOptionViewModel> zeilen, string dämmNormName)
            {
                var dialog = new TeilstreckenOptionenEinstellungsDialogViewModel(() => new Rohrfolgen(), _mapper, null, null)
                {
                    DämmstoffAuswahlDialogViewModel = new DämmstoffAuswahlDialogViewModel(null),
                    TeilstreckenTypSpezifischeOptionViewModels = zeilen,
                    SelectedDämmNormName = dämmNormName,
                    CloseAction = () => { }
                };
                // Initialize runs before the inputs are set, in the same order as the dialog tests
                // below.
                dialog.Initialize();
                // The temperature is entered as text, as typed by the user.
                dialog.UmgebungsTemperaturString = "25";
                // Single fails if the provider ever offers more than one series.
                dialog.SelectedRohrfolgen = dialog.VerfügbareRohrfolgen.Single();
                dialog.OkCommand.Execute(null);
                return true;
            }
        }

        /// <summary>
        /// Records each file path the loader is asked for and returns an empty model; the other
        /// overloads throw NotSupportedException.
        /// </summary>
        private sealed class PinkImport : IPinkImportUtils
        {
            public readonly List<string> Geladen = new List<string>();
            /// <summary>
            /// The path list lets the file-lookup test check which files were read and in which
            /// order.
            /// </summary>
            public T LoadModel<T>(string filePath, string mapName) where T : new() { Geladen.Add(filePath); return new T(); }
            public T LoadModel<T>(string fileName, PinkArchiv archiv, string mapName) where T : class, new() => throw new NotSupportedException();
            public T LoadModel<T>(string filePath, PinkArchiv archiv, string mapName, out SemanticVersion mapVersion, out SemanticVersion versionLoaded) where T : class, new() => throw new NotSupportedException();
            public T LoadModel<T>(string filePath, string mapName, out SemanticVersion mapVersion, out SemanticVersion versionLoaded) where T : new() => throw new NotSupportedException();
            public PinkSerializer CreatePinkSerializer(string mapName) => throw new NotSupportedException();
        }

        /// <summary>
        /// Creates one option for each value of the TeilstreckenTyp.Trinkwasser enum, all with
        /// medium Kaltwasser.
        /// </summary>
        private static TeilstreckenTypSpezifischeOptionenModel KaltwasserOptionen()
        {
            var optionen = new TeilstreckenTypSpezifischeOptionenModel();
            optionen.CreateTeilstreckenSpezifischeOptionen(Medium.Kaltwasser, Enum.GetValues(typeof(TeilstreckenTyp.Trinkwasser)));
            return optionen;
        }

        [Fact]
        public void TheOptionsDialogEditsCopiesThatOnlyOkWritesBackAndAnnounces()
        {
            var dokument = new Projektoptionen();
            // Later asserts check that this stored instance is changed in place and is still the
            // one the document returns.
            var gespeichert = dokument.LoadObject<ServiceRuleOptions>();
            var status = new Status();
            var handler = new Handler();
            // Each call builds a fresh editor over one rule panel with priority A.01 and no
            // defaults, sharing the handler and status.
            Editor NeuerEditor() => new Editor(handler,
                new[] { new RegelPanel(dokument, null, "A.01") }, () => status) { CloseAction = () => { } };

            var abgebrochen = NeuerEditor();
            // LoadModel gives the panel its copy; Aktiv below changes only that copy.
            abgebrochen.LoadModel();
            ((RegelPanel)abgebrochen.PanelViewModels[0]).Aktiv = true;
            abgebrochen.CancelCommand.Execute(null);
            // Cancel left the stored rule disabled and raised no event.
            Assert.False(gespeichert.IsEnabled);
            Assert.Empty(handler.Events);

            var editor = NeuerEditor();
            editor.LoadModel();
            Assert.Equal("Regel A.01", editor.SelectedTreeItem.Name);
            ((RegelPanel)editor.PanelViewModels[0]).Aktiv = true;
            // OK writes the copy back into the stored object, sets the configured flag and
            // announces the change.
            editor.OkCommand.Execute(null);

            Assert.True(gespeichert.IsEnabled);
            // Same shows the write went into the existing object rather than replacing it.
            Assert.Same(gespeichert, dokument.LoadObject<ServiceRuleOptions>());
            Assert.True(status.OptionenSindKonfiguriert);
            Assert.True(editor.DialogResult);
            Assert.Contains(handler.Events, e => e is HydraulikOptionenChangedEvent);
        }

        [Fact]
        public void ResetTakesTheManufacturerDefaultsOrThoseOfTheCode()
        {
            var herstellerOptionen = new Projektoptionen();
            herstellerOptionen.LoadObject<ServiceRuleOptions>().IsEnabled = true;
            // The project document holds no rule, so loading gives a disabled one; the
            // manufacturer document holds an enabled one.
            var panel = new RegelPanel(new Projektoptionen(), new DefaultHydraulicOptionen(herstellerOptionen), "A");
            panel.LoadModel();
            Assert.False(panel.Aktiv);

            // false takes the manufacturer defaults.
            panel.ResetModel(false);
            Assert.True(panel.Aktiv);
            // The panel gets a copy, so editing it cannot change the manufacturer options.
            Assert.NotSame(herstellerOptionen.LoadObject<ServiceRuleOptions>(), panel.Model);
            // true takes the defaults of the code, where the rule is disabled.
            panel.ResetModel(true);
            Assert.False(panel.Aktiv);
        }

        [Fact]
        public void TheSectionTypeDialogWritesTemperatureInsulationAndSeriesIntoEachSelectedOption()
        {
            var dokument = new Projektoptionen();
            dokument.SaveObject(KaltwasserOptionen());
            var optionen = dokument.LoadObject<TeilstreckenTypSpezifischeOptionenModel>();
            var mapper = new Mapper();
            // Exactly one row is selected, so every value in the dialog comes from that one
            // option.
            var gewählt = optionen.TeilstreckenTypen.Take(1)
                .Select(o => (ITeilstreckenTypSpezifischeOptionViewModel)new TeilstreckenTypSpezifischeOptionViewModel(o, null, mapper)).ToList();
            var dialog = new TeilstreckenOptionenEinstellungsDialogViewModel(() => new Rohrfolgen(), mapper, null, null)
            {
                TeilstreckenTypSpezifischeOptionViewModels = gewählt,
                DämmstoffAuswahlDialogViewModel = new DämmstoffAuswahlDialogViewModel(null),
                CloseAction = () => { }
            };

            dialog.Initialize();
            // A single option makes insulation read as on, not as mixed.
            Assert.True(dialog.DämmstoffAuswahlDialogViewModel.MitDämmung);
            dialog.UmgebungsTemperaturString = "25";
            dialog.SelectedRohrfolgen = dialog.VerfügbareRohrfolgen.Single();
            // Turning insulation off becomes Ungedämmt on the option after OK.
            dialog.DämmstoffAuswahlDialogViewModel.MitDämmung = false;
            dialog.OkCommand.Execute(null);

            var option = optionen.TeilstreckenTypen.First();
            // Compared to six decimal places, as the temperature goes through a unit conversion.
            Assert.Equal(25, option.DefaultUmgebungsTemperatur.Value.InGradC, 6);
            Assert.Equal(DämmstoffBerechnungsArt.Ungedämmt, option.Dämmung.DämmstoffBerechnungsArt);
            // The series id lands on the row view model itself.
            Assert.Equal("CU", gewählt[0].RohrFolgeId);
        }

        [Fact]
        public void MixedSelectionsLeaveTheirOwnValuesAndManualInsulationNeedsAThickness()
        {
            var optionen = KaltwasserOptionen();
            var mapper = new Mapper();
            var erste = optionen.TeilstreckenTypen[0];
            var zweite = optionen.TeilstreckenTypen[1];
            // Different temperatures on the two rows make the temperature field mixed.
            erste.DefaultUmgebungsTemperatur = Temperatur.FromGradC(10);
            zweite.DefaultUmgebungsTemperatur = Temperatur.FromGradC(30);
            var dialog = new TeilstreckenOptionenEinstellungsDialogViewModel(() => new Rohrfolgen(), mapper, null, null)
            {
                TeilstreckenTypSpezifischeOptionViewModels = new List<ITeilstreckenTypSpezifischeOptionViewModel>
                {
                    new TeilstreckenTypSpezifischeOptionViewModel(erste, null, mapper),
                    new TeilstreckenTypSpezifischeOptionViewModel(zweite, null, mapper)
                },
                DämmstoffAuswahlDialogViewModel = new DämmstoffAuswahlDialogViewModel(null),
                CloseAction = () => { }
            };

            dialog.Initialize();
            // Each option has its own insulation object, so the selection counts as mixed.
            Assert.Null(dialog.DämmstoffAuswahlDialogViewModel.MitDämmung);
            // A mixed temperature shows as an empty string, and an empty entry leaves each row's
            // own value.
            Assert.Equal(string.Empty, dialog.UmgebungsTemperaturString);

            dialog.DämmstoffAuswahlDialogViewModel.MitDämmung = true;
            dialog.DämmstoffAuswahlDialogViewModel.Dämmung.DämmstoffBerechnungsArt = DämmstoffBerechnungsArt.Manuell;
            // Manual insulation without a layer thickness keeps OK disabled.
            Assert.False(dialog.OkCommand.CanExecute(null));

            // With a 20 mm thickness OK can run.
            dialog.DämmstoffAuswahlDialogViewModel.Dämmung.DämmschichtDicke = Talrovel.Common.Domaintypes.Geometrie.Länge.FromMilliMeter(20);
            dialog.OkCommand.Execute(null);
            Assert.Equal(10, erste.DefaultUmgebungsTemperatur.Value.InGradC, 6);
            Assert.Equal(30, zweite.DefaultUmgebungsTemperatur.Value.InGradC, 6);
            Assert.Equal(DämmstoffBerechnungsArt.Manuell, erste.Dämmung.DämmstoffBerechnungsArt);
            // After OK the two options still hold separate insulation objects.
            Assert.NotSame(erste.Dämmung, zweite.Dämmung);
        }

        [Fact]
        public void TheSectionPanelBringsAnEditedRowIntoTheOptionsOnlyOnSave()
        {
            var dokument = new Projektoptionen();
            var optionen = new TeilstreckenTypSpezifischeOptionenModel();
            // The options hold drinking-water and heating entries; the panel for the
            // drinking-water trade should show only the PWC ones.
            optionen.CreateTeilstreckenSpezifischeOptionen(Medium.PWC, Enum.GetValues(typeof(TeilstreckenTyp.Trinkwasser)));
            optionen.CreateTeilstreckenSpezifischeOptionen(Medium.Heizwasser, Enum.GetValues(typeof(TeilstreckenTyp.Heizung)));
            dokument.SaveObject(optionen);
            var mapper = new Mapper();
            // The settings dialog factory builds the Einstellungsdialog fake, which enters 25 °C
            // and series CU.
            var panel = new TrinkwasserTeilstreckenOptionenEditorViewModel(dokument, new DefaultHydraulicOptionen(new Projektoptionen()),
                () => new Rohrfolgen(), dokument, null, mapper, TrinkwasserGewerk.Gewerk, () => new Einstellungsdialog(mapper));

            panel.LoadModel();
            Assert.All(panel.TeilstreckenTypOptionViewModels, zeile => Assert.Equal(Medium.PWC, zeile.Model.Medium));
            var zeile = panel.TeilstreckenTypOptionViewModels.First();
            // Returns what the fake dialog returned.
            Assert.True(panel.ShowEinstellungsDialog(new List<ITeilstreckenTypSpezifischeOptionViewModel> { zeile }));
            var option = optionen.GetOption(zeile.Model.TeilstreckenTyp, Medium.PWC);
            // The dialog changed only the panel's row; the options are untouched until SaveModel.
            Assert.Null(option.DefaultUmgebungsTemperatur);

            panel.SaveModel();
            // Read back from the document, so the check covers what SaveModel stored.
            option = dokument.LoadObject<TeilstreckenTypSpezifischeOptionenModel>().GetOption(zeile.Model.TeilstreckenTyp, Medium.PWC);
            Assert.Equal(25, option.DefaultUmgebungsTemperatur.Value.InGradC, 6);
            // The chosen series is stored as the active one for that section type and medium.
            Assert.Equal("CU", dokument.GetAktiveRohrFolgeId(zeile.Model.TeilstreckenTyp, Medium.PWC));
        }

        [Fact]
        public void AnEditOfANewlyCreatedSectionTypeOptionIsAnnouncedByTheOptions()
        {
            var optionen = KaltwasserOptionen();
            var gemeldet = new List<string>();
            // Records every property name the options announce.
            optionen.PropertyChanged += (sender, args) => gemeldet.Add(args.PropertyName);

            ((TeilstreckenTypSpezifischeOptionModel)optionen.TeilstreckenTypen.First()).DefaultUmgebungsTemperaturString = "30";

            // A change on a single option is reported by the whole options object under this name.
            Assert.Contains("TeilstreckenOptionChanged", gemeldet);
        }

        [Fact]
        public void ThePipeSeriesPanelHidesAndBendsAPipeOfTheOptionsOnlyOnSave()
        {
            var dokument = new Projektoptionen();
            // The product data fake supplies the one bendable pipe of the single group.
            var panel = new TrinkwasserRohrreihenEditorViewModel(dokument, dokument, new Produktdaten(), () => new Rohrfolgen(),
                new DefaultHydraulicOptionen(new Projektoptionen()), null);
            panel.LoadModel();
            var rohr = panel.AvailableRohre.Single();
            Assert.True(rohr.Aktiv);
            // A bendable pipe is still laid straight unless marked.
            Assert.False(rohr.WirdGebogenVerlegt);

            rohr.Aktiv = false;
            rohr.WirdGebogenVerlegt = true;
            // Hiding and bending stay in the panel until SaveModel.
            Assert.Empty(dokument.AusgeblendeteRohre);
            panel.SaveModel();

            var ausgeblendet = Assert.Single(dokument.AusgeblendeteRohre);
            // The hidden entry names group, series and pipe link, compared as one tuple.
            Assert.Equal(("TW-ROHRSYSTEM", "CU", Rohr15), (ausgeblendet.RohrFolgenGruppenId, ausgeblendet.RohrfolgeId, ausgeblendet.DatanormLink));
            Assert.True(dokument.IstGebogen(rohr.Rohr, "CU", "TW-ROHRSYSTEM"));
            // The hidden check also finds the pipe through its article-link form.
            Assert.True(dokument.IstAusgeblendet("TW-ROHRSYSTEM", "CU", Talrovel.Core.Material.Extensions.DatanormLinkExtensions.ToArticleLink(Rohr15)));
            panel.LoadModel();
            // Reloading reads the hidden state back as inactive.
            Assert.False(panel.AvailableRohre.Single().Aktiv);
        }

        [Fact]
        public void OptionFilesOfTheEditionWinAndAMissingFileIsReported()
        {
            // A unique temporary folder per run, removed again in finally.
            var verzeichnis = Path.Combine(Path.GetTempPath(), "HydraulicUiOptionen" + Guid.NewGuid().ToString("N"));
            try
            {
                var derivat = Derivat.DE_N;
                var pink = new PinkImport();
                // With no option file at all, Load throws InvalidOperationException.
                Assert.Throws<InvalidOperationException>(() =>
                    OptionenViewModel.Load<Projektoptionen>("hersteller", "map", verzeichnis, pink, "Trinkwasser", derivat));

                // The edition folder, named by derivat.Id, sits under Options/hersteller.
                Directory.CreateDirectory(Path.Combine(verzeichnis, "Options", "hersteller", derivat.Id));
                var herstellerDatei = Path.Combine(verzeichnis, "Options", "hersteller", "Trinkwasser.xml");
                var editionsDatei = Path.Combine(verzeichnis, "Options", "hersteller", derivat.Id, "Trinkwasser.xml");
                File.WriteAllText(herstellerDatei, "<x/>");
                // Only the manufacturer file exists, so that one is read.
                OptionenViewModel.Load<Projektoptionen>("hersteller", "map", verzeichnis, pink, "Trinkwasser", derivat);
                File.WriteAllText(editionsDatei, "<x/>");
                // Now the edition file exists and is read instead of the manufacturer file.
                OptionenViewModel.Load<Projektoptionen>("hersteller", "map", verzeichnis, pink, "Trinkwasser", derivat);

                // One read per load, in this order, shows each load read exactly one file.
                Assert.Equal(new[] { herstellerDatei, editionsDatei }, pink.Geladen);
            }
            finally
            {
                if (Directory.Exists(verzeichnis)) Directory.Delete(verzeichnis, true);
            }
        }

        [Fact]
        public void LoadingRenamesOldKeysAndManufacturerOptionsKeepTheProjectTemperatures()
        {
            var alt = new object();
            var neu = new object();
            var dokument = new Projektoptionen();
            dokument.SaveObject(alt, "DimensionierungsOptionen");
            dokument.SaveObject(neu, "TrinkwasserDimensionierungsOptionen");
            dokument.SaveObject(new object(), "OpenConnectionsValidationOptions");
            // Where both the old and the new key exist the old one is dropped, not renamed over
            // the new; the validation entry is removed as well.
            dokument.OnDeserialize();
            Assert.Equal(new[] { "TrinkwasserDimensionierungsOptionen" }, dokument.ObjectRepository.Keys);
            Assert.Same(neu, dokument.ObjectRepository["TrinkwasserDimensionierungsOptionen"]);

            var projekt = new Projektoptionen();
            var projektOptionen = KaltwasserOptionen();
            // 12 °C is the project value that must survive taking over the manufacturer options.
            projektOptionen.TeilstreckenTypen[0].DefaultUmgebungsTemperatur = Temperatur.FromGradC(12);
            projekt.SaveObject(projektOptionen);
            projekt.SaveObject(new object(), "Eigene");
            var hersteller = new Projektoptionen();
            hersteller.SaveObject(KaltwasserOptionen());
            // The manufacturer document carries a symbol prefix that should reach the project.
            hersteller.SetPrefix("Symbol", "WT");

            projekt.SetzeHerstellerOptionen(hersteller, "hersteller");

            var übernommen = projekt.LoadObject<TeilstreckenTypSpezifischeOptionenModel>();
            // The project now holds the manufacturer's own instance, not a copy.
            Assert.Same(hersteller.LoadObject<TeilstreckenTypSpezifischeOptionenModel>(), übernommen);
            // Its first temperature was nonetheless set to the project's 12 °C.
            Assert.Equal(12, übernommen.TeilstreckenTypen[0].DefaultUmgebungsTemperatur.Value.InGradC, 6);
            // Entries the manufacturer options lack stay in the project.
            Assert.True(projekt.ObjectRepository.ContainsKey("Eigene"));
            Assert.Equal("WT", projekt.TryGetPrefix("Symbol"));
            // Heating water is not among these options, so asking for it throws ArgumentException.
            Assert.Throws<ArgumentException>(() => übernommen.GetOption((TeilstreckenTyp)TeilstreckenTyp.Trinkwasser.HausanschlussLeitung, Medium.Heizwasser));
        }
    }
}
