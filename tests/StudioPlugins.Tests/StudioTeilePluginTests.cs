/*
 * Covers several studio plug-ins and services, each test on fresh temp folders. One test loads
 * five plug-in files into one container and checks what they register, and that the switched-off
 * list applies. Another queues the updater's start-up check through a recording command
 * interpreter. The start page's learning centre picks its online or offline address through a
 * connection checker. The validation skip service reads an XML-serialized skip list. Ordner,
 * LernCenterAdressen, Verbindung and Befehlsinterpreter implement the engine interfaces just far
 * enough for these tests, the last two recording what they are asked.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media;
using System.Xml.Serialization;
using Microsoft.Practices.Unity;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Internet;
using Talrovel.Common.PinkPersistence.Utils;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Produktdaten.Services.Caching;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Contracts.UserInterface;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Engine.Services;
using Talrovel.Studio.ProduktFolgenEditor.Model;
using Talrovel.Studio.ProduktFolgenEditor.Services;
using Talrovel.Studio.Services;
using Talrovel.Studio.StartPage;
using Talrovel.Studio.StartPage.ViewModels;
using Talrovel.Studio.UpdaterPlugin;
using Talrovel.Studio.UpdaterPlugin.Commands;
using Xunit;

namespace StudioPlugins.Tests
{
    public class StudioTeilePluginTests
    {
        /// <summary>
        /// The test output folder, where the plug-in files are looked up by name.
        /// </summary>
        private static readonly string Programmordner = AppDomain.CurrentDomain.BaseDirectory;

        private static string NeuerOrdner()
        {
            // A new name per call, so no test sees another's files.
            var ordner = Path.Combine(Path.GetTempPath(), "StudioTeile" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            return ordner;
        }

        [Fact]
        public void Plugins_der_Studio_Teile_werden_geladen_und_registrieren_ihre_Dienste()
        {
            var container = new UnityContainer();
            var ordner = NeuerOrdner();
            // Every application folder points to the same temp folder, so the persistence path
            // asserted below is known.
            container.RegisterInstance<IApplicationFolders>(new Ordner(ordner));
            var pluginService = new PluginService(container);

            var werkzeuge = Assert.Single(pluginService.LoadPlugins(Programmordner, null, "Talrovel.Studio.InternalTools.plugin.dll"));
            Assert.Equal("GetAllElementProperties", werkzeuge.Name);
            // The persistence maps are read from the program's "Persistence" folder.
            var pink = Assert.IsType<PinkImportUtils>(container.Resolve<IPinkImportUtils>());
            // The map directory is the application folder plus Persistence with a trailing
            // backslash.
            Assert.Equal(Path.Combine(ordner, @"Persistence\"), pink.PinkMapDirectory);

            // Each load returns only the plug-ins of the named file, all going into the same
            // container.
            Assert.Equal("Talrovel.Studio.ProduktFolgenEditor", Assert.Single(pluginService.LoadPlugins(Programmordner, null, "Talrovel.Studio.ProduktFolgenEditor.plugin.dll")).Name);
            Assert.Equal("Talrovel.Studio.PinkPersistence.MapCreation", Assert.Single(pluginService.LoadPlugins(Programmordner, null, "Talrovel.Studio.PinkPersistence.MapCreation.plugin.dll")).Name);
            Assert.IsType<StartPagePlugin>(Assert.Single(pluginService.LoadPlugins(Programmordner, null, "Talrovel.Studio.StartPage.plugin.dll")));
            // The parts list assembly brings commands only; it holds no plug-in class.
            Assert.Empty(pluginService.LoadPlugins(Programmordner, null, "Talrovel.Studio.Partslist.plugin.dll"));
            // A plug-in that the user switched off is not loaded.
            Assert.Empty(pluginService.LoadPlugins(Programmordner, new[] { "talrovel.studio.startpage.plugin.dll" }, "Talrovel.Studio.StartPage.plugin.dll"));
        }

        [Fact]
        public void Updater_Plugin_stellt_beim_Start_die_faellige_stille_Updatepruefung_in_die_Befehlswarteschlange()
        {
            // The configuration repository goes into the global service locator's container, not
            // the local one the plug-in is loaded into.
            var konfiguration = new ConfigurationDataRepository(NeuerOrdner());
            ServiceLocator.UnityContainer.RegisterInstance<IConfigurationDataRepository>(konfiguration);
            var container = new UnityContainer();
            // The shell's services that a command is given; the update check uses none of them.
            container.RegisterType<IProjectServices>(new InjectionFactory(c => null));
            container.RegisterType<IExceptionalProgressIndicator>(new InjectionFactory(c => null));
            container.RegisterType<IStatusBar>(new InjectionFactory(c => null));
            container.RegisterType<IUiServices>(new InjectionFactory(c => null));
            // The interpreter gets the same container, so commands it resolves get the null
            // services above.
            var befehle = new Befehlsinterpreter(container);
            container.RegisterInstance<ICommandInterpreter>(befehle);
            var pluginService = new PluginService(container);
            Assert.IsType<Plugin>(Assert.Single(pluginService.LoadPlugins(Programmordner, null, "Talrovel.Studio.UpdaterPlugin.plugin.dll")));

            // Last checked a week ago, checked every 7 days (the default): the check is due at this start.
            var einstellungen = konfiguration.GetObject<UpdaterConfiguration>();
            einstellungen.LastUpdateCheck = DateTime.Today.AddDays(-7);
            pluginService.StartPlugins();

            var prüfung = Assert.IsType<InstallUpdateCommand>(Assert.Single(befehle.Warteschlange));
            // Two arguments in order: the action, then the flag that suppresses pop-up messages.
            Assert.Equal(new[] { "CheckForUpdates", InstallUpdateCommand.NoPopupMessages }, prüfung.CommandArgs);
            // The date moves to today when the check is queued, before the command runs.
            Assert.Equal(DateTime.Today, einstellungen.LastUpdateCheck);
            // No update server answers here: the check finds no update, so the command stops before it closes the studio.
            Assert.False(prüfung.GetUserInput());

            // Checked today: the next start within the interval queues nothing.
            pluginService.StartPlugins();
            // Still only the command from the first start.
            Assert.Single(befehle.Warteschlange);

            // Switched off: not even an overdue check is queued.
            einstellungen.AutoUpdateEnabled = false;
            einstellungen.LastUpdateCheck = DateTime.Today.AddDays(-30);
            pluginService.StartPlugins();
            // Still one: the switch wins over an overdue date of 30 days.
            Assert.Single(befehle.Warteschlange);
        }

        [Fact]
        public void Lerncenter_der_Startseite_zeigt_die_Onlineseite_nur_wenn_sie_erreichbar_ist()
        {
            // The offline page sits in a fresh folder; its file is never written.
            var adressen = new LernCenterAdressen
            {
                OnlineLernCenterLocation = new Uri("https://startseite.example/studio"),
                OfflineInfoPageLocation = new Uri(Path.Combine(NeuerOrdner(), "OfflineInfoPage.htm"))
            };
            var netz = new Verbindung();

            var lernCenter = new LernCenterViewModel(adressen, netz);
            // With the network unreachable, the model starts on the offline page.
            Assert.Equal(adressen.OfflineInfoPageLocation, lernCenter.LernCenterUrl);

            netz.Erreichbar = true;
            lernCenter.ActivateOnlineLernCenter.Execute(null);
            Assert.Equal(adressen.OnlineLernCenterLocation, lernCenter.LernCenterUrl);
            Assert.Equal("https://startseite.example/studio", lernCenter.LernCenterAddress);
            // The checker was asked twice, both times for the online address and never for the
            // offline page.
            Assert.Equal(new[] { adressen.OnlineLernCenterLocation, adressen.OnlineLernCenterLocation }, netz.Geprüft);
        }

        [Fact]
        public void Produktfolgen_Validierung_ueberspringt_die_hinterlegten_Artikel_Rohrfolgen_und_Konturen()
        {
            var datei = Path.Combine(NeuerOrdner(), "HZ-ValidationSkips.xml");
            var ausnahmen = new ValidationSkips
            {
                DatanormLinks = new List<DatanormLink> { new DatanormLink("GEB", "610.101") },
                RohrfolgeIds = new List<string> { "RF-12" },
                Contours = new List<SkippedContour> { new SkippedContour { AnschlussFormKennung = "MUFF", Verbindungsart = "*", Dn = "15" } },
                ContourCombinations = new List<SkippedContourCombination>
                {
                    new SkippedContourCombination
                    {
                        Contour1 = new SkippedContour { AnschlussFormKennung = "NIPP", Verbindungsart = "2999", Dn = "*" },
                        Contour2 = new SkippedContour { AnschlussFormKennung = "GLAT", Verbindungsart = "*", Dn = "28" }
                    }
                }
            };
            using (var writer = new StreamWriter(datei))
            {
                // Written with XmlSerializer, so the service reads the serializer's shape of
                // ValidationSkips.
                new XmlSerializer(typeof(ValidationSkips)).Serialize(writer, ausnahmen);
            }

            var service = new ValidationSkipService(datei, "HZ");

            Assert.True(service.IsSkipped(new DatanormLink("GEB", "610.101")));
            Assert.False(service.IsSkipped(new DatanormLink("GEB", "610.102")));
            Assert.True(service.IsSkipped("RF-12"));
            Assert.False(service.IsSkipped("RF-13"));

            // Each connection differs from a skip entry in one respect only, so each assertion
            // tests one rule.
            var muffe15 = Anschluss(AnschlussFormKennung.MUFF, "2501PN16", 15);
            var muffe18 = Anschluss(AnschlussFormKennung.MUFF, "2501PN16", 18);
            var nippel22 = Anschluss(AnschlussFormKennung.NIPP, "2999", 22);
            var nippel22Flansch = Anschluss(AnschlussFormKennung.NIPP, "2501PN16", 22);
            var glatt28 = Anschluss(AnschlussFormKennung.GLAT, "STECK", 28);
            // "*" matches any connection type or size; a given size must be met exactly.
            Assert.True(service.IsSkipped(muffe15));
            Assert.False(service.IsSkipped(muffe18));
            // A skipped pair of contours counts in either order.
            Assert.True(service.IsSkipped(nippel22, glatt28));
            Assert.True(service.IsSkipped(glatt28, nippel22));
            // The connection type 2501PN16 fails the NIPP contour's 2999, although the size "*"
            // matches.
            Assert.False(service.IsSkipped(nippel22Flansch, glatt28));
            // muffe15 alone is skipped, yet the pair is not: no pair entry holds MUFF, and one
            // skipped contour does not make a pair skipped.
            Assert.False(service.IsSkipped(nippel22, muffe15));
        }

        private static GeometrieAnschlussDaten Anschluss(AnschlussFormKennung form, string verbindungsart, double durchmesser)
        {
            // Fills only the form, connection type and size; the size also builds the text DN plus
            // size, so 15 gives DN15, and the other arguments are defaults or null.
            return new GeometrieAnschlussDaten("A1", form, default(AnschlussFunktion), verbindungsart, default(VerbindungsDurchmesserAngabe), null, durchmesser, null, "DN" + durchmesser, false);
        }

        private class Ordner : IApplicationFolders
        {
            public Ordner(string ordner)
            {
                // All twelve folders get the same path; only ProjectDirectory has a setter for
                // later changes.
                ApplicationDirectory = ConfigDirectory = DemoProjectDirectory = HelpFileDirectory = PrivateDocuments = ProgramData = ProjectConfigDirectory =
                    ProjectDirectory = PublicDocuments = TempDirectory = UserConfigDirectory = GlobalDirectory = ordner;
            }

            public string ApplicationDirectory { get; }
            public string ConfigDirectory { get; }
            public string DemoProjectDirectory { get; }
            public string HelpFileDirectory { get; }
            public string PrivateDocuments { get; }
            public string ProgramData { get; }
            public string ProjectConfigDirectory { get; }
            public string ProjectDirectory { get; set; }
            public string PublicDocuments { get; }
            public string TempDirectory { get; }
            public string UserConfigDirectory { get; }
            public string GlobalDirectory { get; }
        }

        private class LernCenterAdressen : LernCenterViewModel.IUriProvider
        {
            public Uri OnlineLernCenterLocation { get; set; }
            public Uri OfflineInfoPageLocation { get; set; }
        }

        private class Verbindung : IConnectionChecker
        {
            /// <summary>
            /// The answer returned for any address.
            /// </summary>
            public bool Erreichbar { get; set; }
            public List<Uri> Geprüft { get; } = new List<Uri>();

            /// <summary>
            /// Logs each address asked, then returns the flag.
            /// </summary>
            public bool IsAvailable(Uri uri)
            {
                Geprüft.Add(uri);
                return Erreichbar;
            }
        }

        /// <summary>
        /// The studio's command interpreter as far as a plug-in uses it at its start: it creates commands through the
        /// container and queues them.
        /// </summary>
        private class Befehlsinterpreter : ICommandInterpreter
        {
            private readonly IUnityContainer _container;

            public Befehlsinterpreter(IUnityContainer container)
            {
                _container = container;
            }

            public List<StudioCommand> Warteschlange { get; } = new List<StudioCommand>();

            /// <summary>
            /// Resolves the command type from the container and appends the arguments in the order
            /// given.
            /// </summary>
            public T ResolveCommand<T>(params string[] cmdArgs) where T : StudioCommand
            {
                var befehl = _container.Resolve<T>();
                foreach (var argument in cmdArgs)
                {
                    befehl.AddToCommandArgs(argument);
                }

                return befehl;
            }

            /// <summary>
            /// Queues without running, so the test can inspect the command and call it itself.
            /// </summary>
            public void AddToCommandQueue(StudioCommand cmd) => Warteschlange.Add(cmd);

            /// <summary>
            /// The event's empty accessors accept subscribers without keeping them; of the members
            /// below, most throw NotSupportedException, so an unexpected call fails the test.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged { add { } remove { } }
            public StudioCommand ActiveCommand { get; set; }
            public ObservableCollection<string> CommandLog { get; set; }
            public IEnumerable<CommandRegistrationAttribute> CommandRegistrations => throw new NotSupportedException();
            public bool IsCommandActive => false;
            public bool IsExecutingScript { get; set; }
            public StudioCommand LastCommand => null;
            public Task ActiveTask { get; set; }
            public bool IsInCommandQueue(string cmd) => throw new NotSupportedException();
            public void AddToCommandQueue(string cmdText) => throw new NotSupportedException();
            public bool ExecuteCommand(StudioCommand cmd) => throw new NotSupportedException();
            public void RepeatLastCommand() => throw new NotSupportedException();
            public T ExecuteCommand<T>(params string[] cmdArgs) where T : StudioCommand => throw new NotSupportedException();
            public StudioCommand ExecuteCommand(string cmdText) => throw new NotSupportedException();
            public StudioCommand ResolveCommand(string cmdText) => throw new NotSupportedException();
            public IEnumerable<StudioCommand> GetCommandsForObject(object obj) => throw new NotSupportedException();
            public void RegisterCommandsFromXml() => throw new NotSupportedException();
            public ImageSource GetCommandIcon(string iconFile, bool isHidden) => null;
            public void SaveCommandNames(string filename = null) => throw new NotSupportedException();
            public CommandRegistrationAttribute GetCommandRegistration(string commandString) => throw new NotSupportedException();
            public void UpdateCommandLog(string cmd) => throw new NotSupportedException();
        }
    }
}
