/*
 * Covers engine services with real files in temporary folders. The tests exercise the licence
 * service without any licence and the plug-in service loading copies of this test assembly. They
 * also use the component factory over a two-file component library and the help provider rendering
 * a DITA page to HTML. TestPlugin is the plug-in found in those copies; it records every lifecycle
 * call, so the order of calls can be asserted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Globalization;
using System.Windows.Media;
using Microsoft.Practices.Unity;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Licensing;
using Talrovel.Studio.Engine.Services;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Services.Licensing;
using Xunit;

namespace Engine.Tests
{
    public class StudioEngineTests
    {
        [Fact]
        public void Ohne_Lizenz_verweigert_der_Lizenzdienst_Studio_und_Sperre()
        {
            // No licence file and no installations on this machine: nothing is licensed.
            var licenseService = new LicenseService();

            Assert.Null(licenseService.CurrentLicense);
            Assert.Equal(LicenseType.Unbestimmt, licenseService.GetStudioLicenseType());
            Assert.Empty(licenseService.AvailableAssortmentIds);
            // With no current licence, locking throws LicenseException.
            Assert.Throws<LicenseException>(() => licenseService.LockLicense());
        }

        [Fact]
        public void PluginService_laedt_die_Plugins_des_Ordners_ausser_den_ignorierten_und_startet_sie()
        {
            // The plug-in files are copies of this test assembly, which holds TestPlugin.
            var directory = Path.Combine(Path.GetTempPath(), "EngineTestsPlugins" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            try
            {
                var assembly = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Engine.Tests.dll");
                // Of the three copies, one matches the pattern, one matches but is on the ignore
                // list, and one does not end in .plugin.dll.
                File.Copy(assembly, Path.Combine(directory, "Rohrnetz.plugin.dll"));
                File.Copy(assembly, Path.Combine(directory, "Abgeschaltet.plugin.dll"));
                File.Copy(assembly, Path.Combine(directory, "Kein.Plugin.Teil.dll"));
                var container = new UnityContainer();
                var pluginService = new PluginService(container);
                var geladeneDateien = new List<string>();
                // LoadingPlugin fires for each file about to be loaded, so the list shows which
                // files got past the pattern and the ignore list.
                pluginService.LoadingPlugin += (sender, fileName) => geladeneDateien.Add(Path.GetFileName(fileName));

                // The ignore entry is lower case while the file is 'Abgeschaltet.plugin.dll', so
                // the match against the ignore list is expected to ignore case.
                var plugins = pluginService.LoadPlugins(directory, new[] { "abgeschaltet.plugin.dll" }, "*.plugin.dll").ToArray();

                Assert.Equal(new[] { "Rohrnetz.plugin.dll" }, geladeneDateien);
                var plugin = Assert.IsType<TestPlugin>(Assert.Single(plugins));
                // Loading calls OnLoadingPlugin and then RegisterGlobalServices with the service's
                // own container, where the plug-in registers itself as 'global'.
                Assert.Equal(new[] { "geladen", "Dienste" }, plugin.Aufrufe);
                Assert.Same(plugin, container.Resolve<TestPlugin>("global"));

                pluginService.StartPlugins();
                // StartPlugins leads to OnPluginsLoaded and UnloadPlugins to OnTerminatingPlugin,
                // after which the service holds no loaded plug-ins.
                pluginService.UnloadPlugins();

                Assert.Equal(new[] { "geladen", "Dienste", "gestartet", "beendet" }, plugin.Aufrufe);
                Assert.Empty(pluginService.LoadedPlugins);
            }
            finally
            {
                // A copy loaded into the process can stay locked, so I/O and access errors while
                // deleting are swallowed.
                try { Directory.Delete(directory, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
            }
        }

        [Fact]
        public void BauteilFactory_erzeugt_die_im_Gewerk_registrierte_Klasse_der_Bauteilart()
        {
            // The engine registers this factory over the component library it loads at start.
            var library = Path.Combine(Path.GetTempPath(), "Engine.Tests.BauteilLibrary");
            Directory.CreateDirectory(library);
            // TEXT declares the kind BeschriftungsBauteil; LEER declares no kind.
            File.WriteAllText(Path.Combine(library, "Text.component"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><Component Id=\"TEXT\" Name=\"Text\" Kind=\"BeschriftungsBauteil\"><Symbol /></Component>");
            File.WriteAllText(Path.Combine(library, "Leer.component"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><Component Id=\"LEER\" Name=\"Leer\"><Symbol /></Component>");
            var factory = new BauteilFactory(ComponentRepository.GetForPathAndId(library, "", CultureInfo.InvariantCulture));

            // The arguments come back as symbol id, display name and object id, and the last one
            // names the trade.
            var bauteil = factory.CreateBauteil("TEXT", "Beschriftung", "1A", null, "Heizung");

            Assert.IsType<BeschriftungsBauteil>(bauteil);
            Assert.Equal("TEXT", bauteil.BauteilSymbolId);
            Assert.Equal("Beschriftung", bauteil.DisplayName);
            Assert.Equal("1A", bauteil.ObjectId);
            Assert.Contains(factory.GetRegisteredBauteilKlassen("Abwasser"), info => info.BauteilKlasse == typeof(BeschriftungsBauteil));
            // A trade without a class for the kind, a kind without a class and an unknown symbol give nothing.
            Assert.Null(factory.TryCreateBauteil("TEXT", "Beschriftung", null, null, "Hygiene"));
            Assert.Null(factory.TryCreateBauteil("LEER", "Leer"));
            Assert.Null(factory.TryCreateBauteil("FEHLT", "Fehlt"));
            // For the kind-less LEER, where TryCreateBauteil gives null, CreateBauteil throws
            // InvalidOperationException instead.
            Assert.Throws<InvalidOperationException>(() => factory.CreateBauteil("LEER", "Leer"));
        }
    }

    public class HelpContentProviderTests
    {
        [Fact]
        public void Hilfe_eines_Befehls_kommt_aus_seiner_Dita_Seite_ohne_Seite_die_Standardseite()
        {
            // The help folder as the program ships it, with one command page added.
            var help = Path.Combine(Path.GetTempPath(), "EngineTestsHilfe" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(help);
            // Copies the _Help files shipped beside the test assembly into the temporary help
            // folder.
            foreach (var file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "_Help")))
            {
                File.Copy(file, Path.Combine(help, Path.GetFileName(file)));
            }

            File.WriteAllText(Path.Combine(help, "MakroSchritt.dita"),
                "<task><title>Makroschritt</title><shortdesc>Ein Schritt.</shortdesc><taskbody><context><image href=\"../CommandIcons/MakroSchritt.png\" /></context></taskbody></task>");
            // The provider finds a command's page by name in HelpFileDirectory, here
            // MakroSchritt.dita.
            var provider = new HelpContentProvider(Moq.Mock.Of<IApplicationFolders>(f => f.HelpFileDirectory == help));
            try
            {
                var html = provider.GetCommandHelpText("MakroSchritt");

                Assert.Contains("<h1>Makroschritt</h1>", html);
                Assert.Contains("<img src=\"http://localResources/CommandIcons/MakroSchritt.png\"", html);
                Assert.Contains("href=\"http://localResources/_Help/commonltr.css\"", html);
                Assert.Contains("<h1>Keine Hilfe vorhanden</h1>", provider.GetCommandHelpText("GibtEsNicht"));
            }
            finally
            {
                Directory.Delete(help, true);
            }
        }
    }

    /// <summary>
    /// A plug-in as the Studio loads it: created through the container, it notes each call it gets.
    /// </summary>
    public class TestPlugin : IPlugin
    {
        /// <summary>
        /// Kept only to check that RegisterGlobalServices receives the container the plug-in was
        /// created with.
        /// </summary>
        private readonly IUnityContainer _unityContainer;

        public TestPlugin(IUnityContainer unityContainer)
        {
            _unityContainer = unityContainer;
        }

        public List<string> Aufrufe { get; } = new List<string>();
        public string Description => "Test";
        public ImageSource Image => null;
        public string Name => "Test";
        public IEnumerable<string> SupportedFileExtensions => new string[0];
        public void OnLoadingPlugin() => Aufrufe.Add("geladen");
        public void OnPluginsLoaded() => Aufrufe.Add("gestartet");
        public void OnTerminatingPlugin() => Aufrufe.Add("beendet");
        public IEnumerable<KeyValuePair<string, string>> GetInfos() => new KeyValuePair<string, string>[0];

        /// <summary>
        /// Registers itself under a name so the test can resolve the same instance from the
        /// container.
        /// </summary>
        public void RegisterGlobalServices(IUnityContainer unityContainer)
        {
            Aufrufe.Add("Dienste");
            Assert.Same(_unityContainer, unityContainer);
            unityContainer.RegisterInstance("global", this);
        }

        /// <summary>
        /// The document-level hooks and the configuration reset record nothing, so Aufrufe holds
        /// only the global lifecycle calls.
        /// </summary>
        public void RegisterDocumentServices(object document, IUnityContainer unityContainer, string documentExtension) { }
        public void StartDocumentServices(object document, IUnityContainer unityContainer, string documentExtension) { }
        public void ResetConfiguration() { }
    }
}
