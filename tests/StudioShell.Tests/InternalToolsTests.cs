/*
 * Runs the component-info export command end to end against a throwaway library and checks the
 * Symbols.xml it leaves on the desktop. The test writes component files and per-trade group files
 * into a temp folder and makes that folder the process-wide default repository. It then registers
 * mocks in the shared Unity container, loads the plug-in assembly, has the interpreter register
 * its commands and executes the command by name. The parsed output is checked trade by trade, and
 * the finally block puts back the saved repository and removes the files and folders the test
 * created.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Microsoft.Practices.Unity;
using Moq;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Fakes;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.CadApi;
using Talrovel.Studio.CadApi.Perspectives;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Contracts.UserInterface;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Services;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Xunit;

namespace StudioShell.Tests
{
    public class InternalToolsTests
    {
        [Fact]
        public void Bauteilinfos_exportieren_listet_je_Gewerk_die_sichtbaren_Bauteile_auf_seinen_Layern()
        {
            var bibliothek = Path.Combine(Path.GetTempPath(), "InternalToolsTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(bibliothek);
            // Writes <id>.component with one layer and the Name "<id>-Name", which is the text the
            // export shows. bool.ToString gives "True" or "False", so it is lowered to the
            // "true"/"false" form of the Visible attribute.
            void Bauteil(string id, string layer, bool sichtbar = true) => File.WriteAllText(Path.Combine(bibliothek, id + ".component"),
                $"<Component Id=\"{id}\" Name=\"{id}-Name\"><ProductInformation /><Symbol Visible=\"{sichtbar.ToString().ToLower()}\"><Layers><Layer>{layer}</Layer></Layers></Symbol></Component>");
            // Writes one "<trade>-Bauteile.groups" file per trade; an empty string gives a root
            // with no groups.
            void Gruppen(string gewerk, string gruppen) => File.WriteAllText(Path.Combine(bibliothek, gewerk + "-Bauteile.groups"), $"<BauteilGruppen>{gruppen}</BauteilGruppen>");
            // KW is a drinking water layer, VL a heating one.
            Bauteil("Ventil", "KW");
            Bauteil("Heizkoerper", "VL");
            Bauteil("Verdeckt", "KW", false);
            Bauteil("VentilCLASSIC", "KW");
            // Traced for Trinkwasser: Ventil stays, Heizkoerper sits on VL, VentilCLASSIC is a
            // CLASSIC one and Verdeckt is hidden, so Armaturen keeps 1 entry and Versteckt ends
            // empty.
            Gruppen("Trinkwasser", "<BauteilGruppe Name=\"Armaturen\"><Bauteil Id=\"Ventil\" /><Bauteil Id=\"Heizkoerper\" /><Bauteil Id=\"VentilCLASSIC\" /></BauteilGruppe><BauteilGruppe Name=\"Versteckt\"><Bauteil Id=\"Verdeckt\" /></BauteilGruppe>");
            Gruppen("Abwasser", "");
            // For Heizung only Heizkoerper is on VL; Ventil, on KW, is left out, as the last
            // assertion checks.
            Gruppen("Heizung", "<BauteilGruppe Name=\"Heizkörper\"><Bauteil Id=\"Heizkoerper\" /><Bauteil Id=\"Ventil\" /></BauteilGruppe>");
            var desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            var symbole = Path.Combine(desktop, "Symbols.xml");
            // Remembers whether the desktop folder was missing, so the cleanup deletes it only
            // when this test created it below.
            var ohneDesktop = !Directory.Exists(desktop);
            // DefaultInstance is static and so shared with every other test in the process; the
            // old value is kept to be put back in finally.
            var vorher = ComponentRepository.DefaultInstance;
            try
            {
                // The program sets the library it loaded at start.
                ComponentRepository.DefaultInstance = ComponentRepository.GetForPathAndId(bibliothek, "", null);
                Directory.CreateDirectory(desktop);
                // ServiceLocator.UnityContainer is process-wide; the instances registered here are
                // what the interpreter and the command get when they resolve these contracts.
                var container = ServiceLocator.UnityContainer;
                container.RegisterInstance(new Mock<IStatusBar>().Object);
                container.RegisterInstance(new Mock<IProjectServices>().Object);
                // ApplicationDirectory answers with the test's own base directory, the only member
                // this mock sets up.
                container.RegisterInstance(Mock.Of<IApplicationFolders>(f => f.ApplicationDirectory == AppDomain.CurrentDomain.BaseDirectory));
                // A CAD command gets the services of the active drawing's document.
                container.RegisterInstance(new Mock<IMessageBox>().Object);
                container.RegisterInstance(new Mock<IDocument>().Object);
                container.RegisterInstance(new Mock<ICadEditor>().Object);
                container.RegisterInstance(new Mock<IPerspectiveActivator>().Object);
                container.RegisterType<IExceptionalProgressIndicator, FakeExceptionalProgressIndicator>();
                // The factory makes IUiServices resolve to null, so the code under test gets no UI
                // services object.
                container.RegisterType<IUiServices>(new InjectionFactory(c => null));
                container.RegisterType<ICommandResolver, CommandResolver>();
                // ContainerControlledLifetimeManager makes the interpreter a singleton in this
                // container, so the instance resolved next is the one any later resolve returns.
                container.RegisterType<ICommandInterpreter, CommandInterpreter>(new ContainerControlledLifetimeManager());
                // Cast to the concrete type because the registration method is non-public and is
                // reached by reflection on CommandInterpreter.
                var interpreter = (CommandInterpreter)container.Resolve<ICommandInterpreter>();
                // The plug-in file is loaded; the engine then registers the commands of the marked assemblies.
                Assembly.Load("Talrovel.Studio.InternalTools.plugin");
                // GetMethod gives null if the method is renamed, and Invoke would then throw
                // NullReferenceException instead of registering commands.
                typeof(CommandInterpreter).GetMethod("RegisterAllCommandsViaReflection", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(interpreter, null);

                // ResolveCommand looks the command up by its name; ExecuteNonInteractive runs it,
                // and its output is the Symbols.xml read next.
                interpreter.ResolveCommand("ExportComponentInfos").ExecuteNonInteractive();

                // Root/DataNode/DataNodes holds one DataNode per trade, asserted in the order
                // Trinkwasser, Abwasser, Heizung.
                var gewerke = XDocument.Parse(File.ReadAllText(symbole)).Root.Element("DataNode").Element("DataNodes").Elements("DataNode").ToArray();
                Assert.Equal(new[] { "Talrovel Trinkwasser Bauteile", "Talrovel Abwasser Bauteile", "Talrovel Heizung Bauteile" },
                    gewerke.Select(g => (string)g.Element("Text")));
                // Only the visible components on a layer of the trade, without the CLASSIC ones; a group left empty is dropped.
                var trinkwasser = gewerke[0].Elements("DataNode").Single();
                Assert.Equal("Bauteilgruppe \"Armaturen\": 1 Bauteile", (string)trinkwasser.Element("Text"));
                // Under a group the components are numbered and shown by their Name, followed by a
                // last "Ungemappt" node.
                Assert.Equal(new[] { "1. Ventil-Name", "Ungemappt" }, trinkwasser.Element("DataNodes").Elements("DataNode").Select(b => (string)b.Element("Text")));
                // The text shows the component's Name, but its Value holds the Id.
                Assert.Equal("Ventil", (string)trinkwasser.Element("DataNodes").Element("DataNode").Element("Value"));
                // Abwasser had no groups, so its trade node has no child DataNode.
                Assert.Empty(gewerke[1].Elements("DataNode"));
                Assert.Equal(new[] { "1. Heizkoerper-Name", "Ungemappt" },
                    gewerke[2].Elements("DataNode").Single().Element("DataNodes").Elements("DataNode").Select(b => (string)b.Element("Text")));
            }
            finally
            {
                // The shared repository is restored first; then the output, the desktop folder if
                // it was created here, and the temp library are deleted.
                ComponentRepository.DefaultInstance = vorher;
                File.Delete(symbole);
                if (ohneDesktop)
                    Directory.Delete(desktop, true);
                Directory.Delete(bibliothek, true);
            }
        }
    }
}
