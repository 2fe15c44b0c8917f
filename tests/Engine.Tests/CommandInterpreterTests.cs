/*
 * Checks that an unknown command line is reported on the status bar for three seconds and returns
 * null instead of running anything; project services and resolver are bare mocks, and the
 * application folder is the temp directory.
 */
using System.IO;
using Moq;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.UiServices;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Services;
using Xunit;

namespace Engine.Tests
{
    public class CommandInterpreterTests
    {
        [Fact]
        public void Ein_unbekannter_Befehl_wird_gemeldet_und_nicht_ausgefuehrt()
        {
            var statusBar = new Mock<IStatusBar>();
            var interpreter = new CommandInterpreter(new Mock<IProjectServices>().Object, statusBar.Object,
                Mock.Of<IApplicationFolders>(f => f.ApplicationDirectory == Path.GetTempPath()), new Mock<ICommandResolver>().Object);

            Assert.Null(interpreter.ExecuteCommand("GibtEsNicht 1"));
            statusBar.Verify(s => s.ShowInfo("Der Befehl 'GibtEsNicht 1' existiert nicht.", 3000));
        }
    }
}
