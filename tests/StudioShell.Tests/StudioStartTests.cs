/*
 * Checks two start-up steps: parsing the command line into StudioCommandLineArgs, and refusing to
 * start the engine when the installation has no licence. The licence test writes an installations
 * file into a temp folder, makes it the default instance and calls InitStudioEngine. It then
 * inspects the process-wide service container for what was and was not registered.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Practices.Unity;
using Mono.Options;
using Talrovel.Common.Installation;
using Talrovel.Studio;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Engine.Services.Application;
using Talrovel.Studio.Engine.Services.Licensing;
using Talrovel.Studio.UI.WPF.Contracts;
using Xunit;

namespace StudioShell.Tests
{
    public class StudioStartTests
    {
        [Fact]
        public void Befehlszeile_liefert_Optionen_und_Projektdatei()
        {
            // Options come in several forms: slash style "/TIMELOG", "--port=4711" with an equals
            // sign, "--role Server" with the value as the next argument, and
            // "--telemetryoptedin=true"; the project path in between is a plain argument.
            var args = StudioCommandLineArgs.Parse<StudioCommandLineArgs>(new[] { "/TIMELOG", "--port=4711", "--role", "Server", "C:\\Projekte\\Haus.tprj", "--telemetryoptedin=true" });

            Assert.True(args.UseTimeLog);
            Assert.Equal(4711, args.Port);
            Assert.Equal("Server", args.Role);
            Assert.True(args.Telemetryoptedin);
            // ParentProcessId was not given, so it stays null.
            Assert.Null(args.ParentProcessId);
            // The first argument that is no option lands in NonOption1, even though options follow
            // it.
            Assert.Equal("C:\\Projekte\\Haus.tprj", args.NonOption1);

            // A number option with a word is refused rather than ignored.
            Assert.Throws<OptionException>(() => StudioCommandLineArgs.Parse<StudioCommandLineArgs>(new[] { "--port=abc" }));
        }

        [Fact]
        public void Ohne_Lizenz_startet_die_Studio_Engine_nicht()
        {
            // An installation without a licence (no licence file on this machine): the start refuses before any
            // service is set up.
            var folder = Path.Combine(Path.GetTempPath(), "StudioShellTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // SetAsDefaultInstance makes this folder's installations, with a License Id only, the
            // static default the start reads.
            File.WriteAllText(Path.Combine(folder, Installations.FileName),
                "<Installations LicenseVersion=\"3.1\" ProductId=\"StudioShellTests\" Version=\"3.1.0\"><InstallationInfo><Installation Id=\"Studio\" DisplayName=\"Studio\" /><License Id=\"ST-1\" /></InstallationInfo></Installations>");
            Installations.SetAsDefaultInstance(folder, true);
            try
            {
                Assert.False(StudioEngine.InitStudioEngine(null));
            }
            finally
            {
                Directory.Delete(folder, true);
            }

            // These checks run after the temp folder is gone and read the shared ServiceLocator:
            // ILicenseService resolves to LicenseService, while IApplicationController is not
            // registered.
            Assert.IsType<LicenseService>(ServiceLocator.Resolve<ILicenseService>());
            Assert.False(ServiceLocator.UnityContainer.IsRegistered<IApplicationController>());
        }
    }
}
