/*
 * Checks several pipework drawing functions on a new BricsCAD document whose drawing info reports
 * scale 100. The functions covered are cycling the visible pipe layer, cutting a vertical pipe at
 * each slab with LineSplitter, the floor and height choice of AddVerticalPipeViewModel, finding a
 * one-segment vertical pipe, and clearing markers. OpenEditor wraps the drawing in a
 * BricsCadEditor with an empty callback. The splitter, view model and selector tests work on plain
 * values, without an editor.
 */
using System;
using System.Linq;
using Bricscad.ApplicationServices;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.Pipework.Drawing.Ui.Dialogs.Building;
using Level = Talrovel.Core.Pipework.Drawing.Ui.Dialogs.Building.Level;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Studio.Hydraulic.Shared.Layermodel.Data;
using Teigha.DatabaseServices;
using Xunit;

namespace PipeworkUi.Tests
{
    /// <summary>The drawing functions of part 201 on a drawing that the BricsCAD stand-in opens, at 100 drawing units per meter.</summary>
    public class PipeworkDrawingTests
    {
        private sealed class Massstab : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.plan;
            public double DrawingScale { get; set; } = 100;
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        private static BricsCadEditor OpenEditor(out BricsCadDrawing drawing)
        {
            drawing = new BricsCadDrawing(Application.DocumentManager.Add("Pipework.dwg"), new Massstab());
            return new BricsCadEditor(drawing, _ => { });
        }

        /// <summary>The drawing's current layer as the database holds it.</summary>
        private static string CurrentLayer(BricsCadDrawing drawing) => ((LayerTableRecord)drawing.Document.Database.Clayer.GetObject(OpenMode.ForRead)).Name;

        /// <summary>
        /// The id serves as both CAD layer id and name. All layers use TWOBJ and GewerkId.ALL, so
        /// only the pipe-layer flag tells them apart.
        /// </summary>
        private static LogicalLayer Layer(string id, bool isPipeLayer) =>
            new LogicalLayer(TalrovelLayerId.TWOBJ, id, GewerkId.ALL, isPipeLayer, 0, id);

        [Fact]
        public void SwitchingPipeLayersShowsOneAfterAnotherAndAfterTheLastAllAgain()
        {
            var editor = OpenEditor(out var drawing);
            var layers = new[] { Layer("PWC", true), Layer("PWH", true), Layer("Text", false) };
            foreach (var layer in layers)
                drawing.Layers.CreateLayer(layer.CadLayerID);
            // The callback passed to the function writes back into this local, so each call sees
            // the layer that the previous call chose.
            LogicalLayer active = layers[0];

            bool Visible(string id) => drawing.Layers[id].IsVisible;
            DrawingFunctionReturnValue Switch() =>
                new SwitchPipeLayerFunction(editor, layers, active, l => active = l).Execute();

            // Both pipe layers visible: the cycle starts at the first one and hides the other.
            Assert.Equal(DrawingFunctionReturnValue.Success, Switch());
            Assert.Same(layers[0], active);
            Assert.Equal("PWC", CurrentLayer(drawing));
            Assert.True(Visible("PWC"));
            Assert.False(Visible("PWH"));
            // The non-pipe layer keeps its visibility throughout the cycle.
            Assert.True(Visible("Text"));

            Switch();
            Assert.Same(layers[1], active);
            Assert.Equal("PWH", CurrentLayer(drawing));
            Assert.False(Visible("PWC"));
            Assert.True(Visible("PWH"));

            // After the last pipe layer all pipe layers are shown and the first becomes active.
            Switch();
            Assert.Same(layers[0], active);
            Assert.True(Visible("PWC"));
            Assert.True(Visible("PWH"));
        }

        [Fact]
        public void AVerticalPipeIsCutAtEverySlabAndEachPieceDrawnInItsFloorsHeights()
        {
            OpenEditor(out var drawing);
            drawing.Layers.CreateLayer("Steig");
            var floors = new[]
            {
                new LineSplitter.Floor(0.0, 0.2, 3.0, 0, 0),
                new LineSplitter.Floor(3.0, 0.2, 3.0, 10, 0),
            };

            // The arguments after the floors are x = 1, y = 2 and the pipe's Z range from 0.5 to
            // 5.0, as the drawn coordinates below show.
            var lines = new LineSplitter(new LineInserter(drawing, "Steig")).InsertLine(floors, 1, 2, 0.5, 5.0).ToArray();

            // 0.5..2.8 in the ground floor, then the slab 2.8..3.0 and 3.0..5.0, each relative to its floor's level and plan offset.
            var drawn = lines.Select(l => (CadLine)drawing.CadObjects.GetCadObject(new CadHandle(l.VerticalLine.PipeSegmentHandle))).ToArray();
            Assert.Equal(3, drawn.Length);
            Assert.Equal(0.5, drawn[0].StartPoint.Z, 6);
            Assert.Equal(2.8, drawn[0].EndPoint.Z, 6);
            Assert.Equal(1, drawn[0].StartPoint.X, 6);
            // The slab piece lies outside the ground floor's span and goes to the upper floor.
            Assert.Equal(-0.2, drawn[1].StartPoint.Z, 6);
            // Relative to the upper floor at 3.0, the slab piece starts at 2.8 - 3.0 = -0.2. Its X
            // is 1 + 10, taken from that floor's offset.
            Assert.Equal(11, drawn[1].StartPoint.X, 6);
            // The range 3.0..5.0 becomes 0.0..2.0 above the upper floor's level.
            Assert.Equal(0.0, drawn[2].StartPoint.Z, 6);
            Assert.Equal(2.0, drawn[2].EndPoint.Z, 6);
            Assert.Equal(11, drawn[2].StartPoint.X, 6);
            Assert.All(drawn, l => Assert.Equal("Steig", l.LayerID));
        }

        [Fact]
        public void ADownwardPipeIsCutInDrawingOrderAndPiecesOfACentimetreOrLessAreDropped()
        {
            var splitter = new LineSplitter(null);
            var floors = new[] { new LineSplitter.Floor(3.0, 0.2, 3.0, 0, 0) };

            // A downward interval keeps its direction: the pieces run from 5.0 to 0.0, and each
            // has Z1 above Z2.
            var down = splitter.Split(floors, new SignedInterval(5.0, 0.0)).ToArray();
            Assert.Equal(new[] { (5.0, 3.0), (3.0, 2.8), (2.8, 0.0) }, down.Select(s => (s.Z1, s.Z2)).ToArray());

            // Starting from 2.795, the first piece up to 2.8 is only 0.005 long, so it is dropped
            // and the result starts at 2.8.
            var touching = splitter.Split(floors, new SignedInterval(2.795, 4.0)).ToArray();
            Assert.Equal(new[] { (2.8, 3.0), (3.0, 4.0) }, touching.Select(s => (s.Z1, s.Z2)).ToArray());

            // With no floors the call throws. ToArray enumerates inside the lambda, so an
            // exception raised while the sequence is read is caught as well.
            Assert.Throws<ArgumentException>(() => splitter.InsertLine(new LineSplitter.Floor[0], 0, 0, 0, 1).ToArray());
        }

        [Fact]
        public void TheVerticalPipeDialogStartsFromTheLowestToTheTopFloorAndMapsAPipeBackToItsIndices()
        {
            var vm = new AddVerticalPipeViewModel();
            // The floors are given out of order: numbers 1, 0 and 2 at heights 3, 0 and 6.
            vm.SetFloors(new[]
            {
                new Floor(1, "OG", 3.0, 3.0, 0.2, 0, 0),
                new Floor(0, "EG", 3.0, 0.0, 0.2, 0, 0),
                new Floor(2, "", 3.0, 6.0, 0.2, 0, 0),
            });
            vm.SetLevels(new[] { new Level(-50), new Level(0), new Level(100) });

            // Floors are listed from the top down, and the floor with an empty name shows as its
            // number.
            Assert.Equal(new[] { "2", "OG[3m]", "EG[0m]" }, vm.FloorDescriptions);
            // By default the start is index 2 (the lowest floor, EG) and the end is index 0 (the
            // top floor). The start height is index 1, Level(0).
            Assert.Equal(2, vm.SelectedFloorIndex1);
            Assert.Equal(0, vm.SelectedFloorIndex2);
            Assert.Equal(1, vm.SelectedZIndex1);
            Assert.True(vm.OkCommand.CanExecute(null));

            // A pipe from 0.02 m to 6.9 m: ground floor at its level, top floor one metre up.
            vm.SelectNearestIndices(new SignedInterval(0.02, 6.9));
            // 0.02 m on EG is nearest Level(0), at index 1. 6.9 m is 0.9 m above the top floor at
            // 6.0, so it is nearest Level(100), at index 2.
            Assert.Equal((2, 1), (vm.SelectedFloorIndex1, vm.SelectedZIndex1));
            Assert.Equal((0, 2), (vm.SelectedFloorIndex2, vm.SelectedZIndex2));

            // Start and end on one floor cannot be confirmed; later floor lists keep the choice.
            vm.SelectedFloorIndex2 = 2;
            Assert.False(vm.OkCommand.CanExecute(null));
            // Passing the same floor list again keeps the chosen end index instead of resetting
            // it.
            vm.SetFloors(vm.Floors);
            Assert.Equal(2, vm.SelectedFloorIndex2);
        }
    
        [Fact]
        public void ASelectedVerticalPipeOfOneSegmentIsFoundWithItsHeights()
        {
            // One line with handle 1A on layer Steig, at x 1 and y 2, running from z 0.5 to z 2.8.
            var riser = new Line3d(new Teigha.Geometry.Point3d(1, 2, 0.5), new Teigha.Geometry.Point3d(1, 2, 2.8), new CadHandle("1A"), "Steig");

            // The selection names only that handle, so exactly one vertical pipe is expected.
            var pipe = Assert.Single(VerticalPipeSelector.GetVerticalPipes(new[] { riser }, new[] { new CadHandle("1A") }));

            Assert.Equal(new[] { new CadHandle("1A") }, pipe.Handles);
            Assert.Equal((0.5, 2.8), (pipe.SignedInterval.Z1, pipe.SignedInterval.Z2));
            Assert.Equal("Steig", pipe.Layer);
        }

        [Fact]
        public void ClearingMarkersErasesOnlyWhatLiesOnTheTemporaryLayer()
        {
            var editor = OpenEditor(out var drawing);
            // The temporary layer's name is the one ClearMarkersFunction is expected to empty.
            drawing.Layers.CreateLayer("TalrovelTemporaryLayerId");
            drawing.Layers.CreateLayer("Rohre");
            var marker = new CadCircle(new Teigha.Geometry.Point3d(1, 1, 0), 0.5) { LayerID = "TalrovelTemporaryLayerId" };
            var pipe = new CadLine(new Teigha.Geometry.Point3d(0, 0, 0), new Teigha.Geometry.Point3d(2, 0, 0)) { LayerID = "Rohre" };
            drawing.CadObjects.Add(marker);
            drawing.CadObjects.Add(pipe);

            Assert.Equal(DrawingFunctionReturnValue.Success, new ClearMarkersFunction(editor, null).Execute());

            // The erased marker's handle no longer resolves and throws InvalidCadHandleException,
            // while the pipe on the other layer still resolves.
            Assert.Throws<Talrovel.Core.CadApi.Exceptions.InvalidCadHandleException>(() => drawing.CadObjects.GetCadObject(marker.Handle));
            Assert.NotNull(drawing.CadObjects.GetCadObject(pipe.Handle));
        }
    }
}
