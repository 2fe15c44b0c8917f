/*
 * Two tests run around the plug-in's command host and its perspective controller. The constructor
 * writes an installation file into a new temporary folder and registers it before each test, and
 * Dispose deletes the folder. One test loads the loader assembly into BricsCadHostExample and runs
 * a command. It then checks that the static symbol settings survive the cancelled prompt. The
 * other test switches the PerspectiveController's type and records the activator calls and the
 * property-change names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BricsCadHost;
using Bricscad.ApplicationServices;
using Talrovel.Common.Installation;
using Talrovel.Core.Calculation.Ui;
using Talrovel.Dpni.BricsCad.Controllers.Layers;
using Talrovel.Dpni.BricsCad.Controllers.Perspektives;
using Talrovel.Dpni.BricsCad.DrawingCommandSystem;
using Talrovel.Dpni.BricsCadLoader;
using Xunit;

namespace Dpni.Tests
{
    /// <summary>
    /// The plug-in's main-panel cycle in the BricsCAD stand-in. Its document view model builds the
    /// calculation document, whose trade items (pack URIs, DpniUiBase) don't run under Mono, and the
    /// panel's control (MainControl, on WPF's toolbar) doesn't load there: the perspective controller
    /// is driven before a trade is set, and a command that needs no panel runs through the host.
    /// </summary>
    public class BricsCadPerspectiveTests : IDisposable
    {
        /// <summary>
        /// A GUID in the name gives each test instance its own folder.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "dpni-panel-" + Guid.NewGuid().ToString("N"));

        public BricsCadPerspectiveTests()
        {
            Directory.CreateDirectory(_folder);
            File.WriteAllText(Path.Combine(_folder, Installations.FileName),
                "<Installations LicenseVersion=\"3.1\" ProductId=\"DpniTests\" Version=\"3.1.0\"><InstallationInfo><Installation Id=\"Dpni\" DisplayName=\"DPNI\" /><License Id=\"TV-1\" /></InstallationInfo></Installations>");
            Installations.SetAsDefaultInstance(_folder, true);
        }

        /// <summary>
        /// xUnit disposes the class after each test, deleting the folder and everything in it.
        /// </summary>
        public void Dispose() => Directory.Delete(_folder, true);

        [Fact]
        public void ACancelledSymbolPromptKeepsTheSymbolToInsert()
        {
            Application.DocumentManager.Add("Symbol.dwg");
            // These settings are static, so they are set right before the command and checked
            // after it.
            BricsCadDrawingCommands.SymbolToInsert = "TW_Ventil";
            BricsCadDrawingCommands.SymbolInsertModeDin = true;
            var host = new BricsCadHostExample();
            host.NetLoad(typeof(Bootstrapper).Assembly);
            try
            {
                host.RunCommand("setaddsymbolparams");
            }
            finally
            {
                // Terminate runs in finally so the host shuts down even if the command throws.
                host.Terminate();
            }

            Assert.Equal("TW_Ventil", BricsCadDrawingCommands.SymbolToInsert);
            Assert.True(BricsCadDrawingCommands.SymbolInsertModeDin);
        }

        [Fact]
        public void ASwitchOfPerspectiveHandsTheNewOneToTheActivatorOnceAndAnUnknownOneIsRefused()
        {
            var document = Application.DocumentManager.Add("Perspective.dwg");
            var controller = new PerspectiveController(new LayerSettingsController(document), null);
            var activated = new List<PerspectiveType>();
            var changed = new List<string>();
            controller.PerspectiveActivator = activated.Add;
            controller.PropertyChanged += (_, e) => changed.Add(e.PropertyName);
            Assert.Equal(PerspectiveType.Draw, controller.SelectedPerspectiveType);

            controller.SelectedPerspectiveType = PerspectiveType.Calculate;
            // The second set uses the current value, so it must neither activate again nor raise
            // PropertyChanged.
            controller.SelectedPerspectiveType = PerspectiveType.Calculate;

            Assert.Equal(PerspectiveType.Calculate, Assert.Single(activated));
            // One switch raises SelectedPerspective first and then SelectedPerspectiveType, once
            // each.
            Assert.Equal(new[] { nameof(PerspectiveController.SelectedPerspective), nameof(PerspectiveController.SelectedPerspectiveType) }, changed);
            // Fließwege has no registered perspective, so the setter throws and the selected type
            // stays Calculate.
            Assert.Throws<KeyNotFoundException>(() => controller.SelectedPerspectiveType = PerspectiveType.Fließwege);
            Assert.Equal(PerspectiveType.Calculate, controller.SelectedPerspectiveType);
        }
    }
}
