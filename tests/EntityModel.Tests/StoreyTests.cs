/*
 * Provides the helpers that draw storey frames and reference points, which other test classes use
 * too. With them it tests how DrawnBuilding reads storeys and how the coordinate transformation
 * maps between drawing and 3D model. It also tests the service that stretches or trims vertical
 * pipes, the summing of storey heights over a list of Etage, and the range checks of EtagenEntity.
 */
using System;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.EntityModel.Pipework.ExtensionMethods;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.Services;
using Talrovel.Core.EntityModel.Pipework.WorkingModel;
using Talrovel.Core.EntityModel.Pipework.WorkingModel.Actions;
using Teigha.Geometry;
using Xunit;

namespace EntityModel.Tests
{
    /// <summary>The storeys of a floor plan: storey frames with their reference points, their heights, and risers cut to them.</summary>
    public class StoreyTests
    {
        internal static EtagenEntity DrawStorey(IDrawing drawing, int floorNr, double hoehe, Point3d corner)
        {
            // Storey 0 is labelled "EG", and every other number n is labelled "n. OG".
            var etage = new EtagenEntity { FloorNr = floorNr, Hoehe = hoehe, Bezeichnung = floorNr == 0 ? "EG" : floorNr + ". OG" };
            // The frame is drawn 10 by 10 from the given corner; the entity is returned for
            // callers that need its values.
            new EtagenSymbol(etage, corner, 10, 10).AddToDrawing(drawing);
            return etage;
        }

        internal static void DrawReferencePoint(IDrawing drawing, Point3d position)
        {
            var symbol = new ReferencePointSymbol { DataEntity = new ReferencePointEntity() };
            symbol.SetPosition(position);
            symbol.AddToDrawing(drawing);
        }

        internal static IDrawing DrawTwoStoreys()
        {
            // The helper that opens the drawing creates the storey layer before any frame is
            // drawn.
            var drawing = PipeworkTests.OpenDrawing(EtagenEntity.DefaultLayer);
            DrawStorey(drawing, 0, 3, new Point3d(0, 0, 0));
            DrawStorey(drawing, 1, 2.8, new Point3d(20, 0, 0));
            // The reference point at (25, 5) lies only inside the frame of storey 1, which runs
            // from x 20 to 30.
            DrawReferencePoint(drawing, new Point3d(25, 5, 0));
            return drawing;
        }

        [Fact]
        public void PointsOfAStoreyFrameLieOnTheStoreyHeightRelativeToItsReferencePoint()
        {
            var drawing = DrawTwoStoreys();

            var building = new DrawnBuilding(drawing);
            Assert.Equal(new[] { 0, 1 }, building.EtagenEntities.Select(e => e.FloorNr));
            // The floor of storey 1 lies on top of storey 0, whose height is 3.
            Assert.Equal(3, building.GetHoeheFussbodenOberkante(1, 0, 0), 6);
            var og = building.GetEtagenDaten(1);
            Assert.Equal(new Point3d(25, 5, 0), og.ReferencePoint);
            // (26, 1) lies inside the frame from x 20 to 30, so it belongs to storey 1.
            Assert.Equal(1, building.GetEtageFromPoint(new Point3d(26, 1, 0)).FloorNr);

            // The upper storey is drawn beside the ground floor: its points move by its reference point and up by 3 m.
            var transformation = drawing.CreateZeichnungsKoordinatenTransformation();
            // (27, 6) minus the reference point (25, 5) gives (2, 1), and z 0.5 plus the floor
            // height 3 gives 3.5.
            Assert.Equal(new Point3d(2, 1, 3.5), transformation.To3dModel(new Point3d(27, 6, 0.5)));
            Assert.Equal(new Point3d(27, 6, 0.5), transformation.ToDrawing(new Point3d(2, 1, 3.5)));
            // The ground floor has no reference point: its first frame corner is the origin.
            Assert.Equal(new Point3d(1, 2, 0), transformation.To3dModel(new Point3d(1, 2, 0)));
        }

        [Fact]
        public void AStoreyNumberGivenTwiceIsRefused()
        {
            var drawing = DrawTwoStoreys();
            DrawStorey(drawing, 1, 3.2, new Point3d(40, 0, 0));

            var building = new DrawnBuilding(drawing);
            // A number given twice and a number with no storey at all both throw
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => building.GetEtagenDaten(1));
            Assert.Throws<InvalidOperationException>(() => building.GetEtagenDaten(2));
        }

        [Fact]
        public void VerticalPipesOfAStoreyAreStretchedOrTrimmedToItsNewHeightsAndVanishWhenNoLengthIsLeft()
        {
            // As the actions show, riser ends at z 0 move to 0.5 and ends at z 3 move to 2.8.
            var info = new StretchOrTrimZPipesInfo(0, 0, 3, 0.5, 2.8);
            var pipes = new[]
            {
                new PipeEntity("1", "DEND_TW", new Point3d(5, 5, 3), new Point3d(5, 5, 0)),
                new PipeEntity("2", "DEND_TW", new Point3d(6, 5, 1), new Point3d(6, 5, 3)),
                new PipeEntity("3", "DEND_TW", new Point3d(0, 0, 0), new Point3d(4, 0, 0)),
            };

            var actions = new StretchOrTrimZPipesWorkingService().Execute(pipes, info).ToArray();

            // The horizontal pipe gets no action; the riser ends that lie on the old heights move to the new ones.
            Assert.Equal(2, actions.Length);
            var first = Assert.IsType<ChangePipeEntityAction>(actions[0]);
            // The riser drawn downwards from z 3 to z 0 comes back with its start at 0.5 and its
            // end at 2.8.
            Assert.Equal(new Point3d(5, 5, 0.5), first.StartPoint);
            Assert.Equal(new Point3d(5, 5, 2.8), first.EndPoint);
            var second = Assert.IsType<ChangePipeEntityAction>(actions[1]);
            // The start at z 1 lies on no old height and stays put; only the end at z 3 moves to
            // 2.8.
            Assert.Equal(new Point3d(6, 5, 1), second.StartPoint);
            Assert.Equal(new Point3d(6, 5, 2.8), second.EndPoint);

            // The new lower height 1.5 lies above the new upper height 1.0, so the first riser is
            // deleted; only the first action is checked.
            var gone = new StretchOrTrimZPipesWorkingService().Execute(pipes, new StretchOrTrimZPipesInfo(0, 0, 3, 1.5, 1.0)).ToArray();
            Assert.IsType<DeleteEntityAction>(gone[0]);
        }

        [Fact]
        public void StoreyHeightsCountFromTheReferenceStoreyUpAndDown()
        {
            var etagen = new[]
            {
                new Etage { FloorNr = -1, Hoehe = 2.5 },
                new Etage { FloorNr = 0, Hoehe = 3 },
                new Etage { FloorNr = 1, Hoehe = 2.8 },
                new Etage { FloorNr = 2, Hoehe = 2.8 },
            };

            // From storey 0 at 100, storey 2 lies above storeys 0 and 1: 100 + 3 + 2.8 = 105.8.
            Assert.Equal(100 + 3 + 2.8, etagen.GetHoeheFussbodenOberkante(2, 0, 100), 6);
            Assert.Equal(100, etagen.GetHoeheFussbodenOberkante(0, 0, 100), 6);
            // Going downwards, the height of storey -1 is subtracted: 100 - 2.5 = 97.5.
            Assert.Equal(100 - 2.5, etagen.GetHoeheFussbodenOberkante(-1, 0, 100), 6);
            // Counted from the lowest storey, as the storey heights of the coordinate transformation are.
            Assert.Equal(2.5 + 3, etagen.GetHoeheFussbodenOberkante(1, -1), 6);
        }

        [Fact]
        public void StoreyValuesOutOfTheirRangesAreReported()
        {
            // The height 51 is above 50 and the number -11 is below -10; the ceiling thickness 0.3
            // is in range.
            var etage = new EtagenEntity { Hoehe = 51, DeckenStaerke = 0.3, FloorNr = -11 };

            // Indexing the entity with a property name gives that property's error text, which is
            // null or empty when the value is valid.
            Assert.Equal("Höhe muss zwischen 0 m und 50 m liegen.", etage[nameof(EtagenEntity.Hoehe)]);
            Assert.Equal("Etagenummer muss zwischen -10 und 500 liegen.", etage[nameof(EtagenEntity.FloorNr)]);
            Assert.True(string.IsNullOrEmpty(etage[nameof(EtagenEntity.DeckenStaerke)]));
        }
    }
}
