/*
 * Records a macro through the command interpreter and plays it back, with every service the
 * interpreter needs registered in the global Unity container. Commands are registered by
 * reflection, which picks up MakroSchrittCommand from this assembly; it logs each run together
 * with the interpreter's script flag. A synchronous synchronization context is installed first. At
 * the end the previous context is restored and the temporary application folder holding the macro
 * file is deleted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Practices.Unity;
using Moq;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Fakes;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Contracts.UserInterface;
using Talrovel.Studio.Engine.Macro;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Services;
using Xunit;

[assembly: Talrovel.Studio.TalrovelAssembly]

namespace Engine.Tests
{
    public class MacroTests
    {
        [Fact]
        public void Aufgenommenes_Makro_fuehrt_seine_Kommandos_wieder_aus()
        {
            // The UI thread's scheduler runs each posted step at once, so a command has ended when ExecuteCommand returns.
            var context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new SofortContext());
            var folder = Path.Combine(Path.GetTempPath(), "EngineTestsMakro" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var container = ServiceLocator.UnityContainer;
            container.RegisterInstance(new Mock<IStatusBar>().Object);
            container.RegisterType<IExceptionalProgressIndicator, FakeExceptionalProgressIndicator>();
            container.RegisterType<IUiServices>(new InjectionFactory(c => null));
            container.RegisterInstance(new Mock<IProjectServices>().Object);
            container.RegisterInstance(new Mock<ISelectionDialog>().Object);
            container.RegisterInstance(Mock.Of<IApplicationFolders>(f => f.ApplicationDirectory == folder));
            // Recorder and interpreter are container-controlled singletons, so each resolve from
            // this container returns the same instance.
            container.RegisterType<MacroRecorder>(new ContainerControlledLifetimeManager());
            container.RegisterType<ICommandResolver, CommandResolver>();
            container.RegisterType<ICommandInterpreter, CommandInterpreter>(new ContainerControlledLifetimeManager());
            var interpreter = (CommandInterpreter)container.Resolve<ICommandInterpreter>();
            interpreter.RegisterAllCommandsViaReflection();
            var makro = Path.Combine(folder, "ZweiSchritte");
            try
            {
                // The bare command starts recording; the same command with a path stops it and
                // writes the file under that path plus MacroFileExtension.
                interpreter.ExecuteCommand("RecordMacro");
                interpreter.ExecuteCommand("MakroSchritt Vorlauf 70");
                interpreter.ExecuteCommand("MakroSchritt Rücklauf");
                interpreter.ExecuteCommand("RecordMacro " + makro);
                // Recording already ran both steps and logged them; clearing leaves only the
                // playback's entries to check.
                MakroSchrittCommand.Ausgefuehrt.Clear();
                // The blank line and comment line appended after the recorded commands must be
                // skipped on playback, while the first two file lines stay the recorded commands.
                File.AppendAllLines(makro + MacroRecorder.MacroFileExtension, new[] { "", "// Kommentarzeilen und Leerzeilen überspringt das Makro" });

                interpreter.ExecuteCommand("RunMakro " + makro);

                Assert.Equal(new[] { "MakroSchritt Vorlauf 70", "MakroSchritt Rücklauf" }, File.ReadAllLines(makro + MacroRecorder.MacroFileExtension).Take(2));
                // The macro's commands run as a script; the flag is reset after its last command.
                Assert.Equal(new[] { "True Vorlauf 70", "True Rücklauf" }, MakroSchrittCommand.Ausgefuehrt);
                Assert.False(interpreter.IsExecutingScript);
            }
            finally
            {
                Directory.Delete(folder, true);
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        /// <summary>
        /// Runs a posted callback on the calling thread at once instead of queuing it.
        /// </summary>
        private class SofortContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => d(state);
        }
    }

    [CommandRegistration("MakroSchritt")]
    public class MakroSchrittCommand : StudioCommand
    {
        /// <summary>
        /// Static, so it collects runs across command instances; only the test clears it.
        /// </summary>
        public static List<string> Ausgefuehrt { get; } = new List<string>();

        /// <summary>
        /// CommandArgs starts with the command name, so joining from index 1 keeps only the
        /// arguments: during playback 'MakroSchritt Vorlauf 70' logs 'True Vorlauf 70'.
        /// </summary>
        public override void ExecuteNonInteractive() => Ausgefuehrt.Add(CommandInterpreter.IsExecutingScript + " " + string.Join(" ", CommandArgs, 1, CommandArgs.Length - 1));
    }
}
