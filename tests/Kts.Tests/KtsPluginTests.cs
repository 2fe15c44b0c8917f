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

namespace Kts.Tests
{
    /// <summary>The Studio KTS plug-in (247) loaded from its file as the engine loads plug-ins.</summary>
    public class KtsPluginTests : IDisposable
    {
        private readonly string _ordner = Path.Combine(Path.GetTempPath(), "KtsPlugin_" + Guid.NewGuid().ToString("N"));

        public KtsPluginTests() => Directory.CreateDirectory(_ordner);

        public void Dispose() => Directory.Delete(_ordner, true);

        private IPlugin LadePlugin(LicenseType lizenz, DocumentTypeProviderRegistry registry)
        {
            var container = ServiceLocator.UnityContainer;
            container.RegisterInstance(registry);
            container.RegisterInstance(Mock.Of<ILicenseService>(l => l.GetLicenseType(LicenseFeature.Kts) == lizenz));
            container.RegisterInstance(Mock.Of<IApplicationFolders>(f => f.ProgramData == _ordner));
            var plugins = new PluginService(container).LoadPlugins(AppDomain.CurrentDomain.BaseDirectory, null, "Talrovel.Studio.KTS.plugin.dll");
            return Assert.Single(plugins);
        }

        [Fact]
        public void Plugin_registriert_den_KTS_Dokumenttyp_und_schreibt_beim_Speichern_die_KTS_Stueckliste_der_gewaehlten_Anlage()
        {
            var registry = new DocumentTypeProviderRegistry();
            var plugin = LadePlugin(LicenseType.Basic, registry);
            Assert.Equal(".kts", Assert.Single(plugin.SupportedFileExtensions));
            Assert.Single(registry.GetDocumentTypeProvidersForFile(Path.Combine(_ordner, "Anlage.kts")));

            // The studio's services the document's are built on: the parts list generator the engine starts, the material.
            Directory.CreateDirectory(Path.Combine(_ordner, "Material", "data"));
            PartsListServicesManager.Instance.Init(_ordner);
            var artikel = new Mock<IArticle>();
            artikel.SetupGet(a => a.ArticleLink).Returns(new ArticleLink("TAL", "9152000200"));
            artikel.SetupGet(a => a.ShortText1).Returns("ThermoBox M");
            var material = new Mock<IMaterialRepository>();
            material.Setup(m => m.GetArticles()).Returns(new[] { artikel.Object });
            ServiceLocator.UnityContainer.RegisterInstance(material.Object);

            // An opened KTS document: its container, the document and its event aggregator, its product data, and the state
            // controller the main view registers.
            var dokumentContainer = ServiceLocator.UnityContainer.CreateChildContainer();
            var dokument = new Mock<IDocument>();
            dokument.SetupGet(d => d.FileName).Returns(Path.Combine(_ordner, "Anlage.kts"));
            dokument.SetupGet(d => d.FileNameWithoutPath).Returns("Anlage.kts");
            dokument.SetupGet(d => d.UnityContainer).Returns(dokumentContainer);
            dokumentContainer.RegisterInstance(dokument.Object);
            dokumentContainer.RegisterInstance<IDocumentEventAggregator>(new DocumentEventAggregator(dokument.Object));
            dokumentContainer.RegisterInstance(new Mock<IProductData>().Object);
            var zustand = new Mock<IKtsDocumentStateController>();
            dokumentContainer.RegisterInstance(zustand.Object);

            plugin.RegisterDocumentServices(dokument.Object, dokumentContainer, ".kts");
            plugin.StartDocumentServices(dokument.Object, dokumentContainer, ".kts");
            var updater = dokumentContainer.Resolve<IPartsListUpdater>();
            var datei = StücklistenPersistor.BerechneStücklistenDateiName(dokument.Object.FileName, "KTS", false);

            // No design chosen yet: the document is saved, but there is no parts list to write.
            Assert.False(updater.CanUpdate);
            updater.Save();
            dokument.Verify(d => d.Save(), Times.Once);
            Assert.False(File.Exists(datei));

            zustand.SetupGet(z => z.SelectedBerechnungsErgebnis).Returns(new BerechnungsErgebnis { KtsBaugruppe = KtsDesignTests.CreateBaugruppe(), BerechnungsOptionen = KtsDesignTests.CreateOptionen() });
            Assert.True(updater.CanUpdate);
            updater.Save();

            Assert.True(updater.ExistsPartsListFile);
            var stücke = StücklistenPersistor.Load(datei).ToArray();
            Assert.Equal(new[] { "9152000200", "9400001000" }, stücke.Select(s => s.DatanormLink.ArtikelId));
            Assert.All(stücke, s => Assert.Equal("KTS", s.Gewerk));
            Assert.All(stücke, s => Assert.Equal("Anlage.kts", s.DocumentName));
            Assert.StartsWith("ThermoBox M", stücke[0].ArtikelBezeichnung);
        }

        [Fact]
        public void Die_Engine_registriert_die_KTS_Befehle_aus_der_Plugin_Datei()
        {
            LadePlugin(LicenseType.Basic, new DocumentTypeProviderRegistry());
            var container = ServiceLocator.UnityContainer;
            container.RegisterInstance(new Mock<IStatusBar>().Object);
            container.RegisterInstance(new Mock<IProjectServices>().Object);
            container.RegisterInstance(Mock.Of<IApplicationFolders>(f => f.ApplicationDirectory == AppDomain.CurrentDomain.BaseDirectory));
            container.RegisterType<ICommandResolver, CommandResolver>();
            var interpreter = container.Resolve<CommandInterpreter>();

            // The engine registers the commands of the marked assemblies once the plug-ins are loaded.
            typeof(CommandInterpreter).GetMethod("RegisterAllCommandsViaReflection", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(interpreter, null);

            var registrierung = interpreter.GetCommandRegistration("DesignKtsDeckblattReport");
            Assert.NotNull(registrierung);
            Assert.True(registrierung.Hidden);
        }

        [Fact]
        public void Ohne_Basic_Lizenz_bringt_das_Plugin_keinen_Dokumenttyp()
        {
            var registry = new DocumentTypeProviderRegistry();

            LadePlugin(LicenseType.Trial, registry);

            Assert.Empty(registry.GetDocumentTypeProvidersForFile(Path.Combine(_ordner, "Anlage.kts")));
        }
    }
}
