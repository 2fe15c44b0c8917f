using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using Talrovel.Core.Material.Implementation;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Simulation;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Core.Simulation.Contracts.Model;
using Talrovel.Core.Simulation.DiagrammCreators;
using Talrovel.Core.Simulation.Flushing;
using Talrovel.Core.Simulation.Messages;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Core.Simulation.UI;
using Talrovel.Core.Simulation.UI.ViewModels;
using Xunit;

namespace CoreSimulation.Tests
{
    public class CoreSimulationTests
    {
        private static string DataFile(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name);

        /// <summary>What the program does with a saved simulation: load the file, hand the model to the core, simulate.</summary>
        private static SimulationCore NewCore()
        {
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            var manufacturers = new ManufacturerRepository(Path.Combine(data, "Material"), new ManufacturerData[0]);
            return new SimulationCore(new ProductData(data), new MaterialRepository(Path.Combine(data, "Material"), string.Empty, new AssortmentId("DE"), manufacturers), manufacturers);
        }

        private static SimulationCore Simulate(dcs model)
        {
            var core = NewCore();
            core.SetModel(model);
            Run(core);
            return core;
        }

        private static void Run(SimulationCore core)
        {
            using (var stopped = new ManualResetEvent(false))
            {
                EventHandler handler = (s, e) => stopped.Set();
                core.SimulationStoped += handler;
                core.Simulation();
                Assert.True(stopped.WaitOne(TimeSpan.FromSeconds(60)));
                core.SimulationStoped -= handler;
            }
        }

        [Fact]
        public void CirculationIsBalancedSoEveryPathLosesThePumpPressure()
        {
            var core = Simulate(SimulationModelPersistor.Load(DataFile("circulation.dcs")));

            Assert.True(core.IsSimulated);
            var boiler = core.Boilers.Single();
            var a = boiler.Flowpathes.Single(f => f.Id == "A");
            var b = boiler.Flowpathes.Single(f => f.Id == "B");
            var common = boiler.Sections.Single(s => s.Id == "6");
            Assert.Equal(a.Vs.InLtrProH + b.Vs.InLtrProH, common.Vs.InLtrProH, 3);
            // The pump keeps its set 100 hPa only down to its lowest curve (150 hPa at 0 l/h, 100 hPa at 500 l/h),
            // which at the circulating flow lies above it.
            Assert.Equal(150 - 0.1 * common.Vs.InLtrProH, a.PPump.InHPa, 1);
            // Both paths lose the pump pressure (within the tolerance); the one with the device gets less water.
            Assert.Equal(a.PPump.InHPa, a.DeltaP.InHPa, 0);
            Assert.Equal(b.PPump.InHPa, b.DeltaP.InHPa, 0);
            Assert.True(a.Vs.InLtrProH > 0 && a.Vs < b.Vs);
            // The water cools on its way back to the heater, but stays above the surroundings.
            Assert.True(common.OutputTemperature.InGradC < 60 && common.OutputTemperature.InGradC > 20);
        }

        [Fact]
        public void SavedSimulationLoadsAgainAsSimulatedWithItsBalancedFlows()
        {
            var core = Simulate(SimulationModelPersistor.Load(DataFile("circulation.dcs")));
            var a = core.Boilers.Single().Flowpathes.Single(f => f.Id == "A").Vs.InLtrProH;
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dcs");
            try
            {
                // What the save command does: the core's model into the file.
                SimulationModelPersistor.Save(core.GetModel(), file);
                Assert.False(core.IsModified);

                var loaded = NewCore();
                loaded.SetModel(SimulationModelPersistor.Load(file));

                Assert.True(loaded.IsSimulated);
                var boiler = loaded.Boilers.Single();
                Assert.Equal(new[] { "1", "2", "3", "4", "5", "6" }, boiler.Sections.Select(s => s.Id));
                // The balanced flow is kept as the path's target, so the next run starts from it.
                Assert.Equal(a, boiler.Flowpathes.Single(f => f.Id == "A").VsSoll.InLtrProH, 3);
                Assert.Equal("ACME", boiler.Pumps.Single().Company);
                Assert.Equal(50, boiler.Sections.Single(s => s.Id == "4").Apparats.Single().Pg);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ModelsTheCoreCannotSimulateAreRefusedAndLeaveNoBoiler()
        {
            var core = NewCore();

            // A file of another version.
            var model = SimulationModelPersistor.Load(DataFile("circulation.dcs"));
            model.version = "2.0";
            Assert.ThrowsAny<Exception>(() => core.SetModel(model));
            Assert.Empty(core.Boilers);

            // A flow path that passes no circulation pump.
            model = SimulationModelPersistor.Load(DataFile("circulation.dcs"));
            model.boiler[0].sectionlist[5].pump = null;
            var e = Assert.ThrowsAny<Exception>(() => core.SetModel(model));
            Assert.Contains("'A'", e.Message);
            Assert.Empty(core.Boilers);

            Assert.Throws<FileNotFoundException>(() => SimulationModelPersistor.Load(DataFile("missing.dcs")));
        }

        [Fact]
        public void MarkedFittingLossesAreEstimatedWithTheShareOfTheirLayer()
        {
            var model = SimulationModelPersistor.Load(DataFile("circulation.dcs"));
            // A zeta of -1 asks for the fitting losses as a share of all losses: 60 % in hot-water pipes, 55 % in
            // circulation pipes.
            foreach (var s in model.boiler[0].sectionlist.Where(s => s.id == "3" || s.id == "5"))
                s.zeta = -1;
            var core = Simulate(model);

            var riser = core.Boilers.Single().Sections.Single(s => s.Id == "3");
            var circulation = core.Boilers.Single().Sections.Single(s => s.Id == "5");
            Assert.True(riser.RxL.InHPa > 0 && circulation.RxL.InHPa > 0);
            Assert.Equal(riser.RxL.InHPa * 0.60 / 0.40, riser.Z.InHPa, 6);
            Assert.Equal(circulation.RxL.InHPa * 0.55 / 0.45, circulation.Z.InHPa, 6);
        }

        [Fact]
        public void SelectingASymbolOrSectionElsewhereMovesTheSelectionAlong()
        {
            var core = Simulate(SimulationModelPersistor.Load(DataFile("circulation.dcs")));
            var view = new SimulationViewModel(core, core.MaterialRepository, core.ManufacturerRepository);

            Assert.Same(core.Boilers.Single(), view.SelectedBoiler);
            Assert.Equal(SimulationState.Circulation, view.State);
            // Flow path, section and symbol selected at the start fit into each other.
            Assert.Contains(view.SelectedSection, view.SelectedFlowpath.Sections);
            Assert.Contains(view.SelectedSymbol, view.SelectedSection.Symbols);
            // The boiler's first flow path.
            Assert.Equal("A", view.SelectedFlowpath.Id);

            // The device in riser A's return: its section and a path through it get selected.
            var device = core.Boilers.Single().Sections.Single(s => s.Id == "4").Apparats.Single();
            // A symbol without messages shows no message image.
            Assert.Empty(device.Messages);
            Assert.Null(new SimulationObjectToMessageImageConverter().Convert(device, typeof(object), null, System.Globalization.CultureInfo.InvariantCulture));
            view.SelectedSymbol = device;
            Assert.Equal("4", view.SelectedSection.Id);
            Assert.Equal("A", view.SelectedFlowpath.Id);

            // Riser B's return lies only on path B: the path follows, the device is no longer the symbol.
            view.SelectedSection = core.Boilers.Single().Sections.Single(s => s.Id == "5");
            Assert.Equal("B", view.SelectedFlowpath.Id);
            Assert.Null(view.SelectedSymbol);
        }

        [Fact]
        public void LoadingAnotherModelOrClearingTheCoreDropsTheOldBoilersMessages()
        {
            var core = Simulate(SimulationModelPersistor.Load(DataFile("circulation.dcs")));
            // The message list reads the boilers' messages after the run.
            Assert.True(core.HasMessages);

            // The flushing network has no boiler, so its boiler messages are empty.
            core.SetModel(SimulationModelPersistor.Load(DataFile("flushing.dcs")));
            Assert.Empty(core.Boilers);
            Assert.False(core.HasMessages);

            core.SetModel(SimulationModelPersistor.Load(DataFile("circulation.dcs")));
            Assert.Equal(core.Boilers.Single().Messages.Select(m => m.Msg), core.MessagesBoiler.Select(m => m.Msg));
            Assert.True(core.HasMessages);

            core.Clear();
            Assert.False(core.HasMessages);
        }

        [Fact]
        public void FlowPathDiagramsDrawThePipesInTheColoursOfTheirLayers()
        {
            var core = Simulate(SimulationModelPersistor.Load(DataFile("circulation.dcs")));
            var creator = new DcsFlpPictureCreator(core.Boilers.Single().Flowpathes.Single(f => f.Id == "A"));

            foreach (var picture in new[] { creator.CreatePressureLineBitmap(new Size(450, 300)), creator.CreateThermLineBitmap(new Size(450, 300)) })
            {
                Assert.Equal(new Size(450, 300), picture.Size);
                var colours = new HashSet<int>();
                for (int x = 0; x < picture.Width; x++)
                    for (int y = 0; y < picture.Height; y++)
                        colours.Add(picture.GetPixel(x, y).ToArgb());
                // Hot water (red) and circulation (purple) are both drawn along the path.
                Assert.Contains(Color.Red.ToArgb(), colours);
                Assert.Contains(Color.Purple.ToArgb(), colours);
            }
        }

        [Fact]
        public void PumpDialogChangesThePumpOnlyOnCommitAndTheNextRunUsesIt()
        {
            var core = Simulate(SimulationModelPersistor.Load(DataFile("circulation.dcs")));
            var pump = core.Boilers.Single().Pumps.Single();
            double before = core.Boilers.Single().Flowpathes.Single(f => f.Id == "A").Vs.InLtrProH;
            var dialog = new PumpDialogViewModel(pump, core.MaterialRepository, core.ManufacturerRepository);

            dialog.ManualDeltaP = 300;
            Assert.Equal(100, pump.DeltaP.InHPa);
            Assert.Single(dialog.CurveParameters);

            dialog.Commit(pump);
            Assert.Equal(dialog.ManualDeltaP, pump.DeltaP.InHPa);
            Assert.True(pump.DeltaP.InHPa > 100);
            Run(core);
            // More pressure drives more water round the circulation.
            Assert.True(core.Boilers.Single().Flowpathes.Single(f => f.Id == "A").Vs.InLtrProH > before);
        }

        /// <summary>Water content of a pipe of the flushing network: inner diameter in mm, length in m, in litres.</summary>
        private static double Content(double di, double length) => Math.PI / 4 * Math.Pow(di / 1000, 2) * length * 1000;

        [Fact]
        public void FlushingSystemFlushesEachFlowPathThroughItsValveAndItsProtocolAddsUpAfterTheRun()
        {
            var core = NewCore();
            core.SetModel(SimulationModelPersistor.Load(DataFile("flushing.dcs")));
            var system = core.FlushingSystems.Single();
            Assert.Equal("SP1", system.Id);

            // One flushing object a flow path, each drawing its valve's flow through the whole path.
            var objects = system.FlushingObjects.ToArray();
            Assert.Equal(new[] { "B", "A" }, objects.Select(o => o.FlowpathId));
            Assert.Equal(new[] { 1, 2 }, objects.Select(o => o.Number));
            Assert.Equal("V2", objects[0].FlushingValves.Single().Id);
            Assert.Equal(0.25, objects[0].Vs.InLtrProSek, 6);
            Assert.Equal(0.5, objects[1].Vs.InLtrProSek, 6);
            double b = Content(25, 10) + Content(20, 8), a = Content(25, 10) + Content(20, 5);
            Assert.Equal(b, objects[0].FullVolume.InLtr, 6);
            Assert.Equal(a, objects[1].FullVolume.InLtr, 6);
            Assert.Equal(b / 0.25, objects[0].FullFlushingTime, 6);
            Assert.Equal(Content(25, 10) + Content(20, 8) + Content(20, 5), system.Capacity.InLtr, 6);

            // Unflushed, the protocol shows no volume and no time yet.
            Assert.Equal(FlushingState.Dirty, system.FlushingState);
            Assert.Equal(0, system.Volume.InLtr);
            Assert.Equal(0, objects[0].FlushingTime);

            using (var stopped = new ManualResetEvent(false))
            {
                core.SimulationStoped += (s, e) => stopped.Set();
                system.StartAnimation();
                Assert.True(stopped.WaitOne(TimeSpan.FromSeconds(60)));
            }

            Assert.Equal(FlushingState.Flushed, system.FlushingState);
            Assert.True(system.IsSimulated);
            Assert.All(objects, o => Assert.Equal(AnimationState.Complete, o.AnimationState));
            Assert.Equal(a + b, system.Volume.InLtr, 6);
            Assert.Equal(a / 0.5 + b / 0.25, system.FlushingTime, 6);
            // V2 may pass 5 l, path B draws more: a warning on the valve, and no success line.
            var warning = system.Messages.Single(m => m.MsgType == SimulationMessageType.Warning);
            Assert.Equal("V2", ((FlushingValve)warning.MsgObject).Id);
            Assert.DoesNotContain(system.Messages, m => m.MsgType == SimulationMessageType.Success);
        }

        [Fact]
        public void SavedFlushingSystemLoadsAgainWithItsValves()
        {
            var core = NewCore();
            core.SetModel(SimulationModelPersistor.Load(DataFile("flushing.dcs")));
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dcs");
            try
            {
                SimulationModelPersistor.Save(core.GetModel(), file);
                var loaded = NewCore();
                loaded.SetModel(SimulationModelPersistor.Load(file));

                var system = loaded.FlushingSystems.Single();
                Assert.Equal(new[] { "1", "2", "3" }, system.Sections.Select(s => s.Id));
                Assert.Equal(new[] { "V1", "V2" }, system.Sections.SelectMany(s => s.FlushingValves).Select(v => v.Id));
                // V2's limit of 5 l is kept.
                Assert.Equal(5.0, system.Sections.SelectMany(s => s.FlushingValves).Single(v => v.Id == "V2").MaxFlushingVolume?.InLtr);
                // The flows found by the first load are kept as the paths' targets.
                Assert.Equal(0.25, system.Flowpathes.Single(f => f.Id == "B").VsSoll.InLtrProSek, 6);
                Assert.Equal(new[] { "B", "A" }, system.FlushingObjects.Select(o => o.FlowpathId));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
