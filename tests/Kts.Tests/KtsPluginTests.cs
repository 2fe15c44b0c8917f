/*
 * Loads the KTS plug-in from its assembly file through the engine's PluginService and checks what
 * it adds to the studio. It adds the .kts document type and its license gate, the parts list
 * written on save, the report of a calculated design, the hidden commands the command interpreter
 * finds by reflection, and the editing of a demand profile through the studio's editor. Every test
 * calls LadePlugin first. LadePlugin puts the document type registry, a mocked license service and
 * a mocked program data folder into ServiceLocator.UnityContainer. Each opened document is then
 * simulated by a child container of that container, so the document's services can resolve the
 * studio-wide ones through the parent.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.Unity;
using Moq;
using Talrovel.Common.Partslist.Persistence;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Partslist.Generator;
using Talrovel.Core.Products;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.KTS.UI.Contracts;
using Talrovel.Licensing;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.KTS.Contracts.Result;
using Talrovel.Common.UiServices;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Events.Document;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Engine.Services.Licensing;
using Talrovel.Studio.Partslist.Glue;
using Talrovel.Studio.Services;
using Xunit;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Core.KTS.Report.UI.Services;
using Talrovel.KTS.Contracts;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.Lorrivan.Simulation.Network.PressureLoss;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.UI;
using Talrovel.Studio.KTS.Commands;

namespace Kts.Tests
{
    /// <summary>The Studio KTS plug-in (247) loaded from its file as the engine loads plug-ins.</summary>
    public class KtsPluginTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own folder, named with a GUID in "N" format (32 hex digits,
        /// no dashes). Runs therefore never share files, and the folder serves as ProgramData for
        /// the plug-in and as the parts list root.
        /// </summary>
        private readonly string _ordner = Path.Combine(Path.GetTempPath(), "KtsPlugin_" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// xUnit creates a new instance for every test, so every test starts with a fresh, empty
        /// folder.
        /// </summary>
        public KtsPluginTests() => Directory.CreateDirectory(_ordner);

        /// <summary>
        /// The delete is recursive, so it also removes whatever the plug-in and the parts list
        /// services wrote beneath the folder.
        /// </summary>
        public void Dispose() => Directory.Delete(_ordner, true);

        /// <summary>
        /// Registers the given registry, a license service that answers
        /// GetLicenseType(LicenseFeature.Kts) with lizenz, and folders whose ProgramData is the
        /// test folder. It then loads the plug-in file from the test's base directory.
        /// Assert.Single fails the test unless exactly one plug-in comes back, and otherwise
        /// returns it.
        /// </summary>
        private IPlugin LadePlugin(LicenseType lizenz, DocumentTypeProviderRegistry registry)
        {
            var container = ServiceLocator.UnityContainer;
            container.RegisterInstance(registry);
            // Mock.Of with a predicate answers only the stated call; any other feature or member
            // returns its default value.
            container.RegisterInstance(Mock.Of<ILicenseService>(l => l.GetLicenseType(LicenseFeature.Kts) == lizenz));
            container.RegisterInstance(Mock.Of<IApplicationFolders>(f => f.ProgramData == _ordner));
            // The registrations above come first so that they are already in the container the
            // PluginService is built with when the plug-in loads.
            var plugins = new PluginService(container).LoadPlugins(AppDomain.CurrentDomain.BaseDirectory, null, "Talrovel.Studio.KTS.plugin.dll");
            return Assert.Single(plugins);
        }

        /// <summary>
        /// Without a selected calculation result, the updater saves the document but writes no
        /// parts list. Once the state controller returns a result, Save writes the KTS parts list
        /// file with the station article and one more article. Each entry carries the trade "KTS"
        /// and the document's short file name.
        /// </summary>
        [Fact]
        public void Plugin_registriert_den_KTS_Dokumenttyp_und_schreibt_beim_Speichern_die_KTS_Stueckliste_der_gewaehlten_Anlage()
        {
            var registry = new DocumentTypeProviderRegistry();
            var plugin = LadePlugin(LicenseType.Basic, registry);
            // The plug-in declares exactly one file extension, ".kts".
            Assert.Equal(".kts", Assert.Single(plugin.SupportedFileExtensions));
            // With a Basic license the registry yields exactly one provider for a .kts path; the
            // file itself need not exist. The Trial test below expects none.
            Assert.Single(registry.GetDocumentTypeProvidersForFile(Path.Combine(_ordner, "Anlage.kts")));

            // The studio's services the document's are built on: the parts list generator the engine starts, the material.
            Directory.CreateDirectory(Path.Combine(_ordner, "Material", "data"));
            // The parts list services are initialised on the test folder, after its Material\data
            // subfolder has been created.
            PartsListServicesManager.Instance.Init(_ordner);
            var artikel = new Mock<IArticle>();
            // This link and short text are what the final assertions look for: the first entry's
            // article id, and the start of its description.
            artikel.SetupGet(a => a.ArticleLink).Returns(new ArticleLink("TAL", "9152000200"));
            artikel.SetupGet(a => a.ShortText1).Returns("ThermoBox M");
            var material = new Mock<IMaterialRepository>();
            material.Setup(m => m.GetArticles()).Returns(new[] { artikel.Object });
            // Registered in the parent container, so the document's child container resolves it
            // through Unity's parent lookup.
            ServiceLocator.UnityContainer.RegisterInstance(material.Object);

            // An opened KTS document: its container, the document and its event aggregator, its product data, and the state
            // controller the main view registers.
            var dokumentContainer = ServiceLocator.UnityContainer.CreateChildContainer();
            var dokument = new Mock<IDocument>();
            // FileName decides the parts list file name computed below, while FileNameWithoutPath
            // is the DocumentName every entry carries.
            dokument.SetupGet(d => d.FileName).Returns(Path.Combine(_ordner, "Anlage.kts"));
            dokument.SetupGet(d => d.FileNameWithoutPath).Returns("Anlage.kts");
            // The mock's UnityContainer property and the registrations below point to the same
            // child container, so services resolved there find this document, its event aggregator
            // and its product data.
            dokument.SetupGet(d => d.UnityContainer).Returns(dokumentContainer);
            dokumentContainer.RegisterInstance(dokument.Object);
            dokumentContainer.RegisterInstance<IDocumentEventAggregator>(new DocumentEventAggregator(dokument.Object));
            dokumentContainer.RegisterInstance(new Mock<IProductData>().Object);
            // A full Mock rather than Mock.Of, so that SelectedBerechnungsErgebnis can be set up
            // later. Until then it returns null, which is the "no design chosen" case.
            var zustand = new Mock<IKtsDocumentStateController>();
            dokumentContainer.RegisterInstance(zustand.Object);

            // Register comes before Start, and the updater is resolved only after both.
            plugin.RegisterDocumentServices(dokument.Object, dokumentContainer, ".kts");
            plugin.StartDocumentServices(dokument.Object, dokumentContainer, ".kts");
            var updater = dokumentContainer.Resolve<IPartsListUpdater>();
            // The expected file is named by the same persistor method from the document's full
            // path and the trade "KTS", and the assertions load it by that name.
            var datei = StücklistenPersistor.BerechneStücklistenDateiName(dokument.Object.FileName, "KTS", false);

            // No design chosen yet: the document is saved, but there is no parts list to write.
            Assert.False(updater.CanUpdate);
            // Even without a result, Save calls the document's own Save exactly once, as the
            // Verify below checks, yet no parts list file appears.
            updater.Save();
            dokument.Verify(d => d.Save(), Times.Once);
            Assert.False(File.Exists(datei));

            // From here on the state controller returns a design built by the KtsDesignTests
            // helpers, so CanUpdate turns true.
            zustand.SetupGet(z => z.SelectedBerechnungsErgebnis).Returns(new BerechnungsErgebnis { KtsBaugruppe = KtsDesignTests.CreateBaugruppe(), BerechnungsOptionen = KtsDesignTests.CreateOptionen() });
            Assert.True(updater.CanUpdate);
            // This second Save writes the parts list file; the document's Save count is not
            // checked again.
            updater.Save();

            Assert.True(updater.ExistsPartsListFile);
            var stücke = StücklistenPersistor.Load(datei).ToArray();
            // The order matters: the station article from the mocked material comes first, then
            // "9400001000".
            Assert.Equal(new[] { "9152000200", "9400001000" }, stücke.Select(s => s.DatanormLink.ArtikelId));
            Assert.All(stücke, s => Assert.Equal("KTS", s.Gewerk));
            Assert.All(stücke, s => Assert.Equal("Anlage.kts", s.DocumentName));
            // StartsWith, because the description may hold more text after the article's short
            // text.
            Assert.StartsWith("ThermoBox M", stücke[0].ArtikelBezeichnung);
        }

        /// <summary>
        /// Product data is built in which the station article "9152000200" is a fresh-water station
        /// with the integrated pump "PUMPE-25". A design for four showers is calculated and set as
        /// the document's selected result. The test then checks that the report model holds two
        /// sub-reports and that the pump's picture is looked up exactly once.
        /// </summary>
        [Fact]
        public void Der_KTS_Report_des_Dokuments_zeigt_die_in_der_ThermoBox_verbaute_Pumpe()
        {
            var plugin = LadePlugin(LicenseType.Basic, new DocumentTypeProviderRegistry());

            // The document's product data: the KTS product series (one station, its pump) and their technical data.
            var pumpe = new DatanormLink("TAL", "PUMPE-25");
            // A two-point curve, 0 hPa at 0 l/s and 150 hPa at 1 l/s, used below as both the
            // primary and the secondary pressure loss of the station.
            var kennlinie = Mock.Of<INennweitenUnabhängigerKennlinienDruckverlust>(d => d.Kennlinie == new DatenReihe<Volumenstrom, DruckVerlust>(new[]
            {
                new WertePaar<Volumenstrom, DruckVerlust>(Volumenstrom.FromLtrProSek(0), DruckVerlust.FromHPa(0)),
                new WertePaar<Volumenstrom, DruckVerlust>(Volumenstrom.FromLtrProSek(1), DruckVerlust.FromHPa(150)),
            }));
            // The mocked station reports two devices and this curve on both sides. Its
            // IntegriertePumpe is the link whose picture is verified at the end.
            var station = Mock.Of<IFrischwasserStation>(s => s.IntegriertePumpe == pumpe && s.AnzahlGeräte == 2 && s.DruckverlustPrimär == kennlinie && s.DruckverlustSekundär == kennlinie);
            var productData = KtsDesignTests.CreateProductData(25, 32, 40);
            // Mock.Get works because CreateProductData hands out mocked repositories, so these
            // setups are added to the ones it already made.
            var technischeDaten = Mock.Get(productData.TechnischeDatenRepository);
            // Moq matches the argument with Equals. The setup therefore applies to any lookup
            // whose DatanormLink equals a new ("TAL", "9152000200") link.
            technischeDaten.Setup(t => t.GetProdukt<IProdukt>(new DatanormLink("TAL", "9152000200"))).Returns(station);
            // DefaultValue.Mock makes every member without a setup return a further mock instead
            // of null, so the report can read pump data without a setup for each member.
            technischeDaten.Setup(t => t.GetProdukt<IPhysicalPump>(pumpe)).Returns(new Mock<IPhysicalPump> { DefaultValue = DefaultValue.Mock }.Object);
            // Every group id is answered with a group holding one product line of that id. Only
            // "KTS-FRISCHWASSERSTATION" lists the station article; every other line is empty.
            Mock.Get(productData.ProduktfolgenGruppenRepository).Setup(g => g.GetProduktfolgenGruppe(It.IsAny<string>())).Returns((string id) =>
                new ProduktfolgenGruppe(id, new List<Produktfolge> { new Produktfolge { Id = id, Produkte = id == "KTS-FRISCHWASSERSTATION"
                    ? new List<ProduktfolgeItem> { new ProduktfolgeItem { DatanormLink = new DatanormLink("TAL", "9152000200") } } : new List<ProduktfolgeItem>() } }));

            // An opened KTS document with a calculated design selected.
            var material = new Mock<IMaterialRepository>();
            // A loose mock, so TryGetBitmap returns its default value; the call is only counted by
            // the Verify at the end.
            ServiceLocator.UnityContainer.RegisterInstance(material.Object);
            // The studio's services a command is built with.
            foreach (var dienst in new[] { typeof(IProjectServices), typeof(Talrovel.Studio.Engine.Contracts.UserInterface.IOverlayViewer), typeof(Talrovel.Studio.Engine.Services.Application.IApplicationController),
                typeof(ICommandInterpreter), typeof(Talrovel.Common.UiServices.Progress.IExceptionalProgressIndicator), typeof(IStatusBar), typeof(Talrovel.Studio.Engine.Contracts.UserInterface.IUiServices) })
                ServiceLocator.UnityContainer.RegisterInstance(dienst, ((Mock)Activator.CreateInstance(typeof(Mock<>).MakeGenericType(dienst))).Object);
            // The document's container is a child of the studio container, so it sees the command
            // services registered just above.
            var dokumentContainer = ServiceLocator.UnityContainer.CreateChildContainer();
            // Only UnityContainer is set up; every other member of the document returns its
            // default.
            var dokument = Mock.Of<IDocument>(d => d.UnityContainer == dokumentContainer);
            dokumentContainer.RegisterInstance(dokument);
            dokumentContainer.RegisterInstance(productData);
            var service = KtsDesignTests.CreateService(productData);
            // Options from the KtsDesignTests helper, to which the shower profile is added next.
            var optionen = KtsDesignTests.CreateOptionen();
            var duschen = new BedarfsprofilZusätzlicheEntnahmen { Name = "Duschen" };
            // Four showers of 0.1 l/s each, from 07:00 to 07:15 (7.25 h).
            duschen.Entnahmen.Add(new ZusätzlicheEntnahme { Vorgang = "Duschen", Anzahl = 4, UhrzeitVon = TimeSpan.FromHours(7), UhrzeitBis = TimeSpan.FromHours(7.25), Volumenstrom = Volumenstrom.FromLtrProSek(0.1) });
            optionen.VerbrauchsProfile = new List<Bedarfsprofil> { duschen };
            // This call comes after the profile is assigned to the options. It fills
            // LeistungWärmeErzeuger, which is read two lines below.
            service.SetBedarfsAbhängigeDefaultOptions(optionen);
            var baugruppe = KtsDesignTests.CreateBaugruppe();
            // The design's station as the calculation builds it (ThermoBox.CreateThermoBox): its article number.
            baugruppe.ThermoBox.ArtikelNr = "9152000200";
            baugruppe.WärmeErzeuger.Leistung = optionen.LeistungWärmeErzeuger.Value;
            // The design is calculated for the summed draw-off line built from the same options.
            var ergebnis = service.BerechneKtsBaugruppe(baugruppe, service.CreateSummenLinie(optionen), optionen);
            // The state controller must be in the container before RegisterDocumentServices, so
            // services created there see this result.
            dokumentContainer.RegisterInstance(Mock.Of<IKtsDocumentStateController>(z => z.SelectedBerechnungsErgebnis == ergebnis));
            plugin.RegisterDocumentServices(dokument, dokumentContainer, ".kts");

            // The main view's print button resolves the command from the document's container, with the factory registered
            // there; the command hands it to the print service with the active project's cover (a project is not opened here).
            Assert.NotNull(dokumentContainer.Resolve<PrintKtsReportCommand>());
            // The print service is built directly, with the IProductFactory the plug-in registered
            // in the document's container, and a cover supplied through a delegate.
            var report = (MasterReportModel)new KtsPrintService(new Mock<IPrintServiceUI>().Object, ergebnis, Talrovel.Studio.KTS.RalmeriaSettings.TryGetRalmeriaArticleUrl,
                dokumentContainer.Resolve<IProductFactory>(), material.Object).CreateReportModel(() => new ProjektDeckblatt());

            // The master report must hold exactly two sub-reports.
            Assert.Equal(2, report.ReportModels.Count());
            // The pump picture is looked up exactly once, by manufacturer "TAL" and article
            // "PUMPE-25", the station's IntegriertePumpe set above.
            material.Verify(m => m.TryGetBitmap(It.Is<ArticleLink>(l => l.ManufacturerId == "TAL" && l.ArticleNumber == "PUMPE-25")), Times.Once);
        }

        /// <summary>
        /// After the plug-in is loaded, the interpreter's private RegisterAllCommandsViaReflection
        /// is invoked. The command "DesignKtsDeckblattReport" must then be registered and marked
        /// hidden.
        /// </summary>
        [Fact]
        public void Die_Engine_registriert_die_KTS_Befehle_aus_der_Plugin_Datei()
        {
            LadePlugin(LicenseType.Basic, new DocumentTypeProviderRegistry());
            var container = ServiceLocator.UnityContainer;
            container.RegisterInstance(new Mock<IStatusBar>().Object);
            container.RegisterInstance(new Mock<IProjectServices>().Object);
            container.RegisterInstance(Mock.Of<IApplicationFolders>(f => f.ApplicationDirectory == AppDomain.CurrentDomain.BaseDirectory));
            // Registered as a type, so that Resolve<CommandInterpreter> can build an
            // ICommandResolver for the interpreter's constructor.
            container.RegisterType<ICommandResolver, CommandResolver>();
            var interpreter = container.Resolve<CommandInterpreter>();

            // The engine registers the commands of the marked assemblies once the plug-ins are loaded.
            typeof(CommandInterpreter).GetMethod("RegisterAllCommandsViaReflection", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(interpreter, null);

            // The lookup is by command name; a null result means the plug-in's commands were not
            // registered.
            var registrierung = interpreter.GetCommandRegistration("DesignKtsDeckblattReport");
            Assert.NotNull(registrierung);
            Assert.True(registrierung.Hidden);
        }

        /// <summary>
        /// With a Trial license the plug-in still loads, since LadePlugin asserts that one plug-in
        /// comes back, but it registers no provider for .kts files.
        /// </summary>
        [Fact]
        public void Ohne_Basic_Lizenz_bringt_das_Plugin_keinen_Dokumenttyp()
        {
            var registry = new DocumentTypeProviderRegistry();

            // The registry is passed in so the test can check afterwards what the plug-in put into
            // it.
            LadePlugin(LicenseType.Trial, registry);

            Assert.Empty(registry.GetDocumentTypeProvidersForFile(Path.Combine(_ordner, "Anlage.kts")));
        }

        /// <summary>
        /// The command is resolved from its name typed in lower case. It must be the hidden
        /// EditSelectedBedarfsprofilCommand bound to the active document, and GetUserInput must
        /// pass the profile to the studio's IEditor and return what Edit returns.
        /// </summary>
        [Fact]
        public void EditSelectedBedarfsprofil_uebergibt_das_Profil_an_den_Editor_des_Studios()
        {
            LadePlugin(LicenseType.Basic, new DocumentTypeProviderRegistry());
            var container = ServiceLocator.UnityContainer;
            // Mock<T> cannot be written for a Type held in a variable, so each mock is created
            // through MakeGenericType and Activator. Its Object is then registered under the
            // interface type.
            foreach (var dienst in new[] { typeof(IProjectServices), typeof(Talrovel.Common.UiServices.Progress.IExceptionalProgressIndicator), typeof(IStatusBar),
                typeof(Talrovel.Studio.Engine.Contracts.UserInterface.IUiServices) })
                container.RegisterInstance(dienst, ((Mock)Activator.CreateInstance(typeof(Mock<>).MakeGenericType(dienst))).Object);
            container.RegisterInstance(Mock.Of<IApplicationFolders>(f => f.ApplicationDirectory == AppDomain.CurrentDomain.BaseDirectory));
            container.RegisterType<ICommandResolver, CommandResolver>();
            var interpreter = container.Resolve<CommandInterpreter>();
            // The interpreter is registered as ICommandInterpreter, so anything that resolves the
            // interface gets this same instance.
            container.RegisterInstance<ICommandInterpreter>(interpreter);
            // GetMethod returns null if the private method's name or binding no longer matches,
            // and Invoke then throws a NullReferenceException.
            typeof(CommandInterpreter).GetMethod("RegisterAllCommandsViaReflection", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(interpreter, null);
            // The Studio's editor (the main window registers one that opens the editor registered for the object's type).
            var editor = new Mock<IEditor>();
            // Edit returns true for any object unless a more specific setup overrides it.
            editor.Setup(e => e.Edit(It.IsAny<object>())).Returns(true);
            container.RegisterInstance(editor.Object);
            // The opened KTS document is the active one: the command is created in its container.
            var dokumentContainer = container.CreateChildContainer();
            // Only UnityContainer and FileName are set up on this document.
            var dokument = Mock.Of<IDocument>(d => d.UnityContainer == dokumentContainer && d.FileName == Path.Combine(_ordner, "Anlage.kts"));
            dokumentContainer.RegisterInstance(dokument);
            // While ServiceLocator points to the document's container, the resolved command is
            // created there and picks up this document. The finally block sets the container to
            // null even when an assertion fails.
            ServiceLocator.SetUnityContainer(dokumentContainer);
            try
            {
                // typed on the command line, in any case
                var befehl = Assert.IsType<Talrovel.Studio.KTS.Commands.Hidden.EditSelectedBedarfsprofilCommand>(interpreter.ResolveCommand("editselectedbedarfsprofil"));
                // The command's registration is marked hidden.
                Assert.True(befehl.CommandRegistration.Hidden);
                // Same checks reference identity with the document registered in the document's
                // container.
                Assert.Same(dokument, befehl.Document);
                var profil = new BedarfsprofilZusätzlicheEntnahmen { Name = "Duschen" };
                befehl.ZuEditierendesBedarfsprofil = profil;

                // Returns true through the catch-all setup, and the Verify confirms the very same
                // profile instance reached Edit once.
                Assert.True(befehl.GetUserInput());
                editor.Verify(e => e.Edit(profil), Times.Once);
                // This later, more specific setup takes precedence for this profile, so
                // GetUserInput now returns false.
                editor.Setup(e => e.Edit(profil)).Returns(false);
                Assert.False(befehl.GetUserInput());
            }
            finally
            {
                ServiceLocator.SetUnityContainer(null);
            }
        }
    }
}
