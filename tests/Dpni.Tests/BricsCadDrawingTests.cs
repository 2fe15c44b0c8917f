/*
 * Checks BricsCadDrawing, which converts between the meters that Cad* objects use and drawing
 * units, at the scale of 100 that Massstab supplies. Each test opens a new document through
 * OpenDrawing and adds objects through the API. It then either opens the raw Teigha entities in a
 * transaction, where coordinates are in drawing units, or reads the objects back through the API,
 * where they are in meters again. Handles are hex strings, and the tests turn them into database
 * Handles to find entities.
 */
using System;
using System.Linq;
using Bricscad.ApplicationServices;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Xunit;

namespace Dpni.Tests
{
    /// <summary>The CAD API on a drawing that the BricsCAD stand-in opens, at a scale of 100 drawing units per meter.</summary>
    public class BricsCadDrawingTests
    {
        /// <summary>
        /// A drawing description that is valid, a plan, and scaled at 100 drawing units per meter;
        /// its event accessors ignore subscriptions, so it never raises anything.
        /// </summary>
        private sealed class Massstab : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.plan;
            public double DrawingScale { get; set; } = 100;
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        /// <summary>
        /// Each call adds a new document; the document is returned through out so tests can open
        /// its database directly.
        /// </summary>
        private static BricsCadDrawing OpenDrawing(out Document document)
        {
            document = Application.DocumentManager.Add("Dpni.dwg");
            return new BricsCadDrawing(document, new Massstab());
        }

        [Fact]
        public void ALineIsDrawnScaledOnItsLayerAndReadBackInMeters()
        {
            var drawing = OpenDrawing(out var document);
            // The layer is created before the line is added so the line can be placed on it.
            drawing.Layers.CreateLayer("Rohre");
            var line = new CadLine(new Point3d(1, 0, 0), new Point3d(3, 2, 0)) { LayerID = "Rohre" };

            drawing.CadObjects.Add(line);

            using (var transaction = document.Database.TransactionManager.StartTransaction())
            {
                // Converts the hex handle string to a number, since Handle takes a long.
                var id = document.Database.GetObjectId(false, new Handle(Convert.ToInt64(line.Handle, 16)), 0);
                var entity = (Line)transaction.GetObject(id, OpenMode.ForRead);
                // The end point (3, 2, 0) m times the scale of 100 gives (300, 200, 0) in drawing
                // units.
                Assert.Equal(new Point3d(300, 200, 0), entity.EndPoint);
                Assert.Equal("Rohre", entity.Layer);
            }

            // Reading back divides by the scale again, so the meter coordinates given at creation
            // return unchanged.
            var readBack = Assert.IsType<CadLine>(drawing.CadObjects.GetCadObject(line.Handle));
            Assert.Equal(new Point3d(1, 0, 0), readBack.StartPoint);
            Assert.Equal(new Point3d(3, 2, 0), readBack.EndPoint);
            Assert.Equal("Rohre", readBack.LayerID);

            // The bounding box is also in meters: the lower-left corner is (1, 0) and the
            // upper-right corner is (3, 2).
            var box = drawing.GetBoundingBox(line.Handle);
            Assert.Equal(new Point3d(1, 0, 0), box.BottomLeft);
            Assert.Equal(new Point3d(3, 2, 0), box.TopRight);
        }

        [Fact]
        public void TheObjectDataOfALineIsStoredInChunksOnTheEntityAndReadBackWhole()
        {
            var drawing = OpenDrawing(out _);
            // Forty GUIDs in "N" format, each 32 hex characters, give a 1280-character string.
            var daten = string.Concat(Enumerable.Range(0, 40).Select(i => Guid.NewGuid().ToString("N")));
            var line = new CadLine(new Point3d(0, 0, 0), new Point3d(1, 0, 0));
            line.XData.ObjectType = "Rohr";
            line.XData.SetBinaryData(daten);
            // Guards the test's premise: the stored bytes must exceed 2 × 127 = 254, so the round
            // trip covers data longer than that.
            Assert.True(line.XData.GetBinaryByteArray().Length > 2 * 127);

            drawing.CadObjects.Add(line);

            var readBack = drawing.CadObjects.GetCadObject(line.Handle);
            Assert.Equal("Rohr", readBack.XData.ObjectType);
            Assert.Equal(daten, readBack.XData.GetBinaryDataAsString());
            // Data set on XData must not appear in the separate YData slot.
            Assert.False(readBack.YData.ContainsBinaryData());
        }

        [Fact]
        public void ASymbolIsInsertedAsBlockReferenceWithItsAttributesPlacedAndFilledIn()
        {
            var drawing = OpenDrawing(out var document);
            var block = new CadBlock("Ventil");
            // Block geometry is in meters relative to the block origin; the attribute definition
            // has tag DN, default text "?" and an offset of (1, 0, 0).
            block.Add(new CadCircle(new Point3d(0, 0, 0), 0.5));
            block.Add(new CadAttribute("DN", "?", new Point3d(1, 0, 0)));
            var reference = new CadBlockReference(block, new Point3d(2, 3, 0));

            drawing.CadObjects.Add(reference);
            // The tag is passed as "dn" and queried as "DN", so the test expects tag matching to
            // ignore case.
            drawing.CadObjects.SetAttribute(reference, "dn", "25");

            Assert.True(drawing.CadObjects.HasAttribute(reference, "DN"));
            var readBack = Assert.IsType<CadBlockReference>(drawing.CadObjects.GetCadObject(reference.Handle));
            Assert.Equal("Ventil", readBack.ReferencedBlockName);
            Assert.Equal(new Point3d(2, 3, 0), readBack.Position);
            using (var transaction = document.Database.TransactionManager.StartTransaction())
            {
                var id = document.Database.GetObjectId(false, new Handle(Convert.ToInt64(reference.Handle, 16)), 0);
                var blockReference = (BlockReference)transaction.GetObject(id, OpenMode.ForRead);
                // The block defines one attribute, so the reference carries exactly one, at index
                // 0.
                var attribute = (AttributeReference)transaction.GetObject(blockReference.AttributeCollection[0], OpenMode.ForRead);
                Assert.Equal("25", attribute.TextString);
                // Insertion point (2, 3) plus attribute offset (1, 0) gives (3, 3) m, which is
                // (300, 300) at scale 100.
                Assert.Equal(new Point3d(300, 300, 0), attribute.Position);
            }
        }

        [Fact]
        public void CustomValuesAreKeptInTheDrawingAndAMissingKeyGivesNull()
        {
            var drawing = OpenDrawing(out _);

            drawing.AddCustomValue("Projekt", "4711");

            Assert.Equal("4711", drawing.GetCustomValue("Projekt"));
            // A key that was never stored gives null rather than an exception.
            Assert.Null(drawing.GetCustomValue("Fehlt"));
        }

        [Fact]
        public void AWindowSelectsOnlyWhatLiesInsideItAndACrossingWindowAlsoWhatItTouches()
        {
            var drawing = OpenDrawing(out _);
            var inside = new CadLine(new Point3d(1, 1, 0), new Point3d(2, 2, 0));
            var crossing = new CadLine(new Point3d(2, 2, 0), new Point3d(8, 2, 0));
            drawing.CadObjects.Add(inside);
            drawing.CadObjects.Add(crossing);
            // Only UserActions is used, so the editor gets a callback that does nothing.
            var userActions = new BricsCadEditor(drawing, _ => { }).UserActions;
            var window = new BoundingBox(new Point3d(0, 0, 0), new Point3d(5, 5, 0));

            // The window spans (0, 0) to (5, 5). The first line, (1, 1)-(2, 2), lies fully inside
            // it; the second runs to x = 8 and only crosses it, so it appears only when crossing
            // is true. Handles are compared as strings in the order the lines were added.
            Assert.Equal(new[] { inside.Handle.ToString() }, userActions.GetWindowSelection(window, false).Select(h => h.ToString()));
            Assert.Equal(new[] { inside.Handle.ToString(), crossing.Handle.ToString() }, userActions.GetWindowSelection(window, true).Select(h => h.ToString()));
        }

        [Fact]
        public void TheDefaultTextStyleIsCreatedOnceAndMadeCurrent()
        {
            var drawing = OpenDrawing(out var document);

            drawing.TextStyles.CreateDefaultTextStyles();
            // Calling it twice checks that a second call doesn't add a duplicate; Assert.Single
            // below confirms a single style with that ID.
            drawing.TextStyles.CreateDefaultTextStyles();

            var style = drawing.TextStyles.TryGetTextStyle(CadTextStyle.DefaultTextStyle.StyleID);
            Assert.NotNull(style);
            Assert.Equal(CadTextStyle.DefaultTextStyle.Height, style.Height);
            Assert.Single(drawing.TextStyles, s => s.StyleID == CadTextStyle.DefaultTextStyle.StyleID);
            Assert.Null(drawing.TextStyles.TryGetTextStyle("Gibt es nicht"));
            using (var transaction = document.Database.TransactionManager.StartTransaction())
            {
                // Database.Textstyle holds the current text style, so this checks that the default
                // style was made current.
                var current = (TextStyleTableRecord)transaction.GetObject(document.Database.Textstyle, OpenMode.ForRead);
                Assert.Equal(CadTextStyle.DefaultTextStyle.StyleID, current.Name);
            }
        }

        [Fact]
        public void AUserLineTypeIsMadeFromItsDashesScaledToTheDrawingBeforeItBecomesCurrent()
        {
            var drawing = OpenDrawing(out var document);

            drawing.LineTypes.ActivateLineType(new CadLineType("USER_DASHED", 4));

            Assert.True(drawing.LineTypes.ExistsLineType("USER_DASHED"));
            using (var transaction = document.Database.TransactionManager.StartTransaction())
            {
                var current = (LinetypeTableRecord)transaction.GetObject(document.Database.Celtype, OpenMode.ForRead);
                Assert.Equal("USER_DASHED", current.Name);
                // At scale 100, a pattern length of 800 drawing units is 8 m and the entry at
                // index 1 of -100 is a 1 m gap; negative dash lengths mark gaps.
                Assert.Equal(800, current.PatternLength);
                Assert.Equal(-100, current.DashLengthAt(1));
            }
        }

        [Fact]
        public void ALineIsFoundAtAPointOnItGivenInMeters()
        {
            var drawing = OpenDrawing(out _);
            var line = new CadLine(new Point3d(1, 0, 0), new Point3d(3, 2, 0));
            drawing.CadObjects.Add(line);

            // (2, 1, 0) is the midpoint of the line from (1, 0) to (3, 2); the pick point is given
            // in meters like everything else in the API.
            var found = Assert.IsType<CadLine>(drawing.CadObjects.TryGetCadObject(new Point3d(2, 1, 0)));
            Assert.Equal(line.Handle, found.Handle);
        }

        [Fact]
        public void ALineReadBackKeepsItsIndexColourAndALineByLayerStaysByLayer()
        {
            var drawing = OpenDrawing(out _);
            // The first line gets explicit color index 1; the second has no Format and should keep
            // ByLayer rather than take the layer's resolved color.
            var rot = new CadLine(new Point3d(0, 0, 0), new Point3d(1, 0, 0)) { Format = new CadFormat(CadColors.FromColorMapIndex(1)) };
            var vomLayer = new CadLine(new Point3d(0, 1, 0), new Point3d(1, 1, 0));
            drawing.CadObjects.Add(rot);
            drawing.CadObjects.Add(vomLayer);

            Assert.Equal(1, drawing.CadObjects.GetCadObject(rot.Handle).Format.Color.ColorMapIndex);
            Assert.Equal(CadColors.ByLayer.ColorMapIndex, drawing.CadObjects.GetCadObject(vomLayer.Handle).Format.Color.ColorMapIndex);
        }

        [Fact]
        public void AddingATextStyleThatExistsGivesItTheNewHeight()
        {
            var drawing = OpenDrawing(out _);

            drawing.TextStyles.AddOrUpdate(new CadTextStyle("Beschriftung", CadTextStyle.STANDARD_STYLE_FONT) { Height = 2.5 });
            // The second call with the same name replaces the height, 2.5 with 5, instead of
            // adding a second style.
            drawing.TextStyles.AddOrUpdate(new CadTextStyle("Beschriftung", CadTextStyle.STANDARD_STYLE_FONT) { Height = 5 });

            Assert.Equal(5, drawing.TextStyles.TryGetTextStyle("Beschriftung").Height);
        }

        [Fact]
        public void TheActiveLayerIsTheDrawingsCurrentLayerBeforeOneIsSet()
        {
            var drawing = OpenDrawing(out _);

            // Every drawing has layer "0", and a new document has it as its current layer.
            Assert.Equal("0", drawing.Layers.ActiveLayer.LayerId);
        }

        [Fact]
        public void AnArcIsReadBackWithItsStartAndEndAngle()
        {
            var drawing = OpenDrawing(out _);
            var arc = new CadArc(new Point3d(1, 1, 0), 2, Math.PI / 4, Math.PI / 2);
            drawing.CadObjects.Add(arc);

            var readBack = Assert.IsType<CadArc>(drawing.CadObjects.GetCadObject(arc.Handle));
            // Angles are compared to 9 decimal places to allow for floating-point rounding in the
            // round trip.
            Assert.Equal(Math.PI / 4, readBack.CircularArc3d.StartAngle, 9);
            Assert.Equal(Math.PI / 2, readBack.CircularArc3d.EndAngle, 9);
        }
    }
}
