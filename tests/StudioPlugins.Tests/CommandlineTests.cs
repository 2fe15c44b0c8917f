using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Microsoft.Practices.Unity;
using Moq;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Fakes;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Studio.Commandline;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Contracts.UserInterface;
using Talrovel.Studio.Engine.Macro;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Services;
using Xunit;

namespace StudioPlugins.Tests
{
    /// <summary>The command line tool view's model (082): a typed line goes to the engine's command queue and runs.</summary>
    public class CommandlineTests
    {
        [Fact]
        public void Kommandozeile_fuehrt_den_getippten_Befehl_mit_Argument_aus_und_leert_sich()
        {
            // The UI thread's scheduler runs each posted step at once, so a command has ended when the text is set.
            var context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new SofortContext());
            // A GUID in N format (32 hex digits, no hyphens) gives each run its own macro path in
            // the temp folder; the file on disk carries MacroFileExtension appended, as the
            // asserts and cleanup expect.
            var makro = Path.Combine(Path.GetTempPath(), "Kommandozeile" + Guid.NewGuid().ToString("N"));
            try
            {
                var container = ServiceLocator.UnityContainer;
                container.RegisterInstance(new Mock<IStatusBar>().Object);
                container.RegisterType<IExceptionalProgressIndicator, FakeExceptionalProgressIndicator>();
                // IUiServices resolves to null, so any type built by the container with it gets no
                // UI services.
                container.RegisterType<IUiServices>(new InjectionFactory(c => null));
                container.RegisterInstance(new Mock<IProjectServices>().Object);
                container.RegisterInstance(Mock.Of<IApplicationFolders>(f => f.ApplicationDirectory == AppDomain.CurrentDomain.BaseDirectory));
                // One recorder per container, so the recorder resolved below is the same instance
                // every later resolve returns.
                container.RegisterType<MacroRecorder>(new ContainerControlledLifetimeManager());
                container.RegisterType<ICommandResolver, CommandResolver>();
                container.RegisterType<ICommandInterpreter, CommandInterpreter>(new ContainerControlledLifetimeManager());
                var interpreter = (CommandInterpreter)container.Resolve<ICommandInterpreter>();
                // The engine registers the commands of the marked assemblies once the plug-ins are loaded.
                var shell = typeof(Talrovel.Studio.UI.WPF.Commands.Hidden.ShowDialogCommand<>).Assembly;
                var externalTools = typeof(Talrovel.Studio.ExternalTools.Model.ExternalApplicationsRepository).Assembly;
                // The method is non-public, so it is invoked through reflection; once it returns,
                // CommandRegistrations holds the entries asserted next.
                typeof(CommandInterpreter).GetMethod("RegisterAllCommandsViaReflection", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(interpreter, null);
                // The shell's (052) and the external tools plug-in's (055) commands are among them.
                Assert.Contains(interpreter.CommandRegistrations, r => r.CommandString == "CloseProject" && r.CommandType.Assembly == shell);
                Assert.Contains(interpreter.CommandRegistrations, r => r.CommandString == "ConfigureExternalApplications" && r.CommandType.Assembly == externalTools);
                var recorder = container.Resolve<MacroRecorder>();
                var kommandozeile = new CommandlineViewModel();

                // Setting the text is what submits it; the view model clears it once the command
                // has run.
                kommandozeile.CommandLineText = "RecordMacro";
                Assert.True(recorder.IsRecording);
                Assert.Equal("", kommandozeile.CommandLineText);

                // The second word is the command's argument: the macro's name.
                kommandozeile.CommandLineText = "recordmacro " + makro;
                Assert.False(recorder.IsRecording);
                Assert.True(File.Exists(makro + MacroRecorder.MacroFileExtension));
                Assert.Equal("", kommandozeile.CommandLineText);
            }
            finally
            {
                // File.Delete does not throw on a missing file, so this also runs cleanly when the
                // test failed before the macro was written.
                File.Delete(makro + MacroRecorder.MacroFileExtension);
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        /// <summary>
        /// Post calls the callback synchronously on the calling thread instead of queueing it, so
        /// posted work is done before Post returns.
        /// </summary>
        private class SofortContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => d(state);
        }
    }
}
