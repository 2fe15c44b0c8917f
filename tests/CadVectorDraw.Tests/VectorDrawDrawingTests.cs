/*
 * Checks the VectorDraw-backed drawing API against a bare vdDocument. Objects go in through
 * CadObjects in meters, are stored as VectorDraw figures in drawing units, and come back as Cad
 * objects in meters again. NewDrawing pairs the document with a drawing info that reports a plan
 * at scale 100, so the expected figure coordinates below are the meter values times 100. Further
 * tests cover layers, text styles, blocks and attributes, colour mapping, extended data, erase
 * events, explode and nested transactions. A few others check geometry on Cad objects that need no
 * drawing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.Exceptions;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.VectorDraw;
using Talrovel.Core.CadApi.VectorDraw.ExtensionMethods;
using Teigha.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using Xunit;

namespace CadVectorDraw.Tests
{
    /// <summary>The CAD API of part 275 on a VectorDraw stand-in document, at 100 drawing units per meter.</summary>
    public class VectorDrawDrawingTests
    {
        /// <summary>
        /// A fixed drawing info: valid, a plan, scale 100. Its events accept handlers but never
        /// raise them.
        /// </summary>
        internal sealed class Massstab : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.plan;
            public double DrawingScale { get; set; } = 100;
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        /// <summary>
        /// Shared with the labeling tests. The out parameter exposes the underlying document so
        /// tests can inspect the figures actually stored.
        /// </summary>
        internal static VectorDrawDrawing NewDrawing(out vdDocument document)
        {
            document = new vdDocument();
            return new VectorDrawDrawing(document, new Massstab());
        }

        [Fact]
        public void ALineIsDrawnScaledOnItsLayerAndReadBackInMeters()
        {
            var drawing = NewDrawing(out var document);
            drawing.Layers.CreateLayer("Rohre");
            // Given in meters. The add stores the line on the named layer, which must be created
            // first.
            var line = new CadLine(new Point3d(1, 0, 0), new Point3d(3, 2, 0)) { LayerID = "Rohre" };

            drawing.CadObjects.Add(line);

            var figure = Assert.IsType<vdLine>(document.Model.Entities.Single());
            // The end point (3,2) is stored as (300,200), its meter values times the drawing scale
            // of 100.
            Assert.Equal(300, figure.EndPoint.x);
            Assert.Equal(200, figure.EndPoint.y);
            Assert.Equal("Rohre", figure.Layer.Name);
            // The handle set on the Cad object is the figure's own handle as a string, so one
            // handle identifies both.
            Assert.Equal(figure.Handle.ToStringValue(), (string)line.Handle);

            // Reading back by handle divides by the scale again and returns the original meter
            // coordinates.
            var readBack = Assert.IsType<CadLine>(drawing.CadObjects.GetCadObject(line.Handle));
            Assert.Equal(new Point3d(1, 0, 0), readBack.StartPoint);
            Assert.Equal(new Point3d(3, 2, 0), readBack.EndPoint);
            Assert.Equal("Rohre", readBack.LayerID);

            // The bounding box is in meters as well, spanning from the line's lower-left end to
            // its upper-right end.
            var box = drawing.GetBoundingBox(line.Handle);
            Assert.Equal(new Point3d(1, 0, 0), box.BottomLeft);
            Assert.Equal(new Point3d(3, 2, 0), box.TopRight);
        }

        [Fact]
        public void AnObjectOnAMissingLayerIsRefusedAndNothingIsDrawn()
        {
            var drawing = NewDrawing(out var document);

            // No layer is created in this test, so any named layer is missing. The add throws
            // before anything is drawn.
            Assert.Throws<InvalidCadLayerException>(() => drawing.CadObjects.Add(new CadCircle(new Point3d(0, 0, 0), 1) { LayerID = "Fehlt" }));
            Assert.Empty(document.Model.Entities);
        }

        [Fact]
        public void TheFilterFindsTheVisibleObjectsOfALayerAndTypeInTheModel()
        {
            var drawing = NewDrawing(out _);
            drawing.Layers.CreateLayer("A");
            drawing.Layers.CreateLayer("B");
            drawing.CadObjects.Add(new CadLine(new Point3d(0, 0, 0), new Point3d(1, 0, 0)) { LayerID = "A" });
            drawing.CadObjects.Add(new CadCircle(new Point3d(5, 5, 0), 1) { LayerID = "A" });
            drawing.CadObjects.Add(new CadLine(new Point3d(0, 1, 0), new Point3d(1, 1, 0)) { LayerID = "B" });
            // Added like the others but invisible, so the layer and type filters below must pass
            // it over.
            var hidden = new CadLine(new Point3d(0, 2, 0), new Point3d(1, 2, 0)) { LayerID = "A", IsVisible = false };
            drawing.CadObjects.Add(hidden);

            // Of the lines on A only the visible one is returned. The circle on A and the line on
            // B fall out by type and by layer.
            var linesOnA = drawing.CadObjects.GetCadObjects<CadLine>("A").ToArray();
            Assert.Single(linesOnA);
            Assert.Equal(new Point3d(1, 0, 0), linesOnA[0].EndPoint);

            // Without a layer argument, the type filter searches every layer.
            var circles = drawing.CadObjects.GetCadObjects<CadCircle>().ToArray();
            Assert.Equal(new Point3d(5, 5, 0), Assert.Single(circles).CenterPoint);

            // A search box selects what crosses it (in meters).
            var filter = drawing.CreateFilter();
            // The circle's outline passes through the box from (4,4) to (4.5,4.5). All lines lie
            // at x 1 or less, so the circle is the only object found.
            filter.AddSearchBoundingBox(new BoundingBox(new Point3d(4, 4, 0), new Point3d(4.5, 4.5, 0)));
            Assert.IsType<CadCircle>(Assert.Single(drawing.CadObjects.GetCadObjects(filter)));
        }

        [Fact]
        public void ErasingFlagsTheFigureDeletedReportsItAndHidesItFromReading()
        {
            var drawing = NewDrawing(out var document);
            drawing.Layers.CreateLayer("Rohre");
            var line = new CadLine(new Point3d(0, 0, 0), new Point3d(1, 0, 0)) { LayerID = "Rohre" };
            drawing.CadObjects.Add(line);
            // Captured to check the handle and layer that each erase event reports.
            var erased = new List<DrawingObjectEventArgs>();
            drawing.ObjectErased += (s, e) => erased.Add(e);

            // The figure is flagged deleted but stays in the model's entity list, as the next
            // assertion reads it from there.
            drawing.CadObjects.Erase(line.Handle);

            Assert.True(document.Model.Entities.Single().Deleted);
            Assert.Equal(((string)line.Handle, "Rohre"), (erased.Single().Handle, erased.Single().LayerId));
            // Deleted figures are skipped both by the handle lookup and by the type filter.
            Assert.Empty(drawing.CadObjects.TryGetCadObjects(new[] { line.Handle }));
            Assert.Empty(drawing.CadObjects.GetCadObjects<CadLine>());
            // An unknown handle is passed over.
            drawing.CadObjects.Erase(new[] { (CadHandle)"FFFF" });
        }

        [Fact]
        public void ChangesDuringAMoveAreReportedOnlyWhenTheMoveEnds()
        {
            var drawing = NewDrawing(out var document);
            drawing.Layers.CreateLayer("Rohre");
            var line = new CadLine(new Point3d(0, 0, 0), new Point3d(1, 0, 0)) { LayerID = "Rohre" };
            drawing.CadObjects.Add(line);
            var erased = new List<string>();
            drawing.ObjectErased += (s, e) => erased.Add(e.Handle);
            // The tests change this figure directly on the document rather than through
            // CadObjects, so the events come from the document's own changes.
            var figure = document.Model.Entities.Single();

            // Inside CmdMove the deleted flag changes but no erase is reported yet. The report
            // arrives once the action has ended.
            document.RunAction("CmdMove", () =>
            {
                figure.Deleted = true;
                Assert.Empty(erased);
            });
            Assert.Equal(new[] { (string)line.Handle }, erased);

            // Other commands do not hold the events back; any change of the flag is reported as an erase.
            document.RunAction("CmdErase", () =>
            {
                // Resetting the flag raises the second report before the action has ended.
                figure.Deleted = false;
                Assert.Equal(2, erased.Count);
            });
        }

        [Fact]
        public void ABlockWithAnAttributeIsInsertedAndItsAttributeIsSetByTag()
        {
            var drawing = NewDrawing(out var document);
            drawing.Layers.CreateLayer("Armaturen");
            var block = new CadBlock("$DEND_Ventil");
            // Block contents are given in meters, relative to the block's origin.
            block.Add(new CadLine(new Point3d(-0.5, 0, 0), new Point3d(0.5, 0, 0)));
            block.Add(new CadAttribute("NAME", "V1", new Point3d(0, 0.5, 0)));
            // The block is placed at (10,5) m, so its insertion point's x becomes 1000 drawing
            // units.
            var reference = new CadBlockReference(block, new Point3d(10, 5, 0)) { LayerID = "Armaturen" };

            drawing.CadObjects.Add(reference);

            var insert = Assert.IsType<vdInsert>(document.Model.Entities.Single());
            Assert.Equal("$DEND_Ventil", insert.Block.Name);
            Assert.Equal(1000, insert.InsertionPoint.x, 9);
            // Tags match regardless of case: name finds the NAME attribute.
            Assert.True(drawing.CadObjects.HasAttribute(reference, "name"));
            drawing.CadObjects.SetAttribute(reference, "NAME", "V2");
            Assert.Equal("V2", insert.Attributes.Single().ValueString);
            // Setting a tag the block does not have throws ArgumentException.
            Assert.Throws<ArgumentException>(() => drawing.CadObjects.SetAttribute(reference, "TYP", "x"));

            var readBack = Assert.IsType<CadBlockReference>(drawing.CadObjects.GetCadObject(reference.Handle));
            Assert.Equal(new Point3d(10, 5, 0), readBack.Position);
            Assert.Equal("$DEND_Ventil", readBack.ReferencedBlockName);
            // The block read back holds both of its figures, the line and the attribute.
            Assert.Equal(2, readBack.ReferencedBlock.GraphicObjects.Count());

            // The block is still shown, so it cannot be removed; once the insert is erased it can.
            Assert.Throws<InvalidOperationException>(() => drawing.Blocks.Remove(readBack.ReferencedBlock));
            drawing.CadObjects.Erase(reference.Handle);
            // After the erase the removal succeeds, and the blocks indexer then returns null for
            // the name rather than throwing.
            drawing.Blocks.Remove(readBack.ReferencedBlock);
            Assert.Null(drawing.Blocks["$DEND_Ventil"]);
        }

        [Fact]
        public void ExplodingAnInsertPutsTheBlockFiguresPlacedIntoTheModel()
        {
            var drawing = NewDrawing(out var document);
            drawing.Layers.CreateLayer("0A");
            var block = new CadBlock("Kreuz");
            block.Add(new CadLine(new Point3d(0, 0, 0), new Point3d(1, 0, 0)) { LayerID = "0A" });
            // RotationZ is in degrees here. A turn of 90 points the block's +X line along +Y.
            var reference = new CadBlockReference(block, new Point3d(2, 3, 0)) { LayerID = "0A", RotationZ = 90 };
            drawing.CadObjects.Add(reference);

            // Exploding flags the insert deleted and adds the block's figures to the model,
            // already transformed.
            Assert.True(drawing.ExplodeHandle(reference.Handle));

            Assert.True(document.Model.Entities.OfType<vdInsert>().Single().Deleted);
            var line = document.Model.Entities.OfType<vdLine>().Single();
            // The line (0,0)->(1,0) turned by 90 becomes (0,0)->(0,1). Moved to (2,3) it runs from
            // (2,3) to (2,4) m, which is 200,300 to 200,400 in drawing units.
            Assert.Equal(200, line.StartPoint.x, 6);
            Assert.Equal(300, line.StartPoint.y, 6);
            Assert.Equal(200, line.EndPoint.x, 6);
            Assert.Equal(400, line.EndPoint.y, 6);
            // An unknown handle returns false rather than throwing.
            Assert.False(drawing.ExplodeHandle("ABCD"));
        }

        [Fact]
        public void TextStylesAreStoredInDrawingUnitsAndUnknownStylesAreRefused()
        {
            var drawing = NewDrawing(out var document);
            // The height is in meters: 0.25 becomes 25 drawing units at scale 100.
            drawing.TextStyles.AddOrUpdate(new CadTextStyle("DEND_TEXT", "ISOCPEUR") { Height = 0.25 });

            Assert.Equal(25, document.TextStyles.FindName("DEND_TEXT").Height, 9);
            Assert.Equal("ISOCPEUR", drawing.TextStyles.TryGetTextStyle("DEND_TEXT").FontName);
            // Looking up an unknown style returns null, while activating it or measuring with it
            // throws InvalidCadTextStyleException.
            Assert.Null(drawing.TextStyles.TryGetTextStyle("Fehlt"));
            Assert.Throws<InvalidCadTextStyleException>(() => drawing.TextStyles.ActivateTextStyle("Fehlt"));
            Assert.Throws<InvalidCadTextStyleException>(() => drawing.GetTextBoundingBox("DN 20", 0.25, "Fehlt"));

            drawing.TextStyles.ActivateTextStyle("DEND_TEXT");
            Assert.Equal("DEND_TEXT", document.ActiveTextStyle.Name);
            // Unlike the style height, this height is used as passed: 25 gives a box exactly 25
            // high.
            var box = drawing.GetTextBoundingBox("DN 20", 25, "DEND_TEXT");
            Assert.Equal(25, box.Height, 9);
            Assert.True(box.Width > 0);
        }

        [Fact]
        public void TheActiveLayerIsNeverFrozenAndUnknownLayersAreRefused()
        {
            var drawing = NewDrawing(out var document);
            var heizung = drawing.Layers.CreateLayer("Heizung");
            drawing.Layers.CreateLayer("Frei");

            // Setting the active layer through the API also sets the document's active layer.
            drawing.Layers.ActiveLayer = heizung;
            Assert.Equal("Heizung", document.ActiveLayer.Name);
            // Freezing the active layer has no effect: the flag reads false right afterwards.
            heizung.IsFrozen = true;
            Assert.False(heizung.IsFrozen);
            drawing.Layers["Frei"].IsFrozen = true;
            Assert.True(drawing.Layers["Frei"].IsFrozen);

            // The layers indexer throws for an unknown name, unlike the blocks indexer, which
            // returns null.
            Assert.Throws<InvalidCadLayerException>(() => drawing.Layers["Fehlt"]);
            Assert.Contains(drawing.Layers, l => l.LayerId == "Frei");
        }

        [Fact]
        public void ColoursKeepTheirMapIndexAndSpecialKindsOverTheRoundTrip()
        {
            // Covers the special kinds as well as plain colours. The round trip through a vdColor
            // must preserve ColorMapIndex for each one.
            foreach (var color in new[] { CadColors.ByLayer, CadColors.ByBlock, CadColors.Foreground, CadColors.None, CadColors.Red, CadColors.FromColorMapIndex(3) })
            {
                // Each pass starts from a fresh ByLayer pen, so no earlier colour carries over.
                var pen = new vdColor(vdColor.ColorType.colorByLayer);
                color.AsVDrawColor(pen);
                Assert.Equal(color.ColorMapIndex, pen.AsCadColor().ColorMapIndex);
            }

            var indexed = new vdColor(vdColor.ColorType.colorByLayer);
            CadColors.FromColorMapIndex(3).AsVDrawColor(indexed);
            // Map index 3 is stored as VectorDraw index 2, so the two numberings differ.
            Assert.Equal(2, indexed.ColorIndex);
            // VectorDraw's index 6 is the map's index 0.
            indexed.ColorIndex = 6;
            Assert.Equal(0, indexed.AsCadColor().ColorMapIndex);
        }

        [Fact]
        public void ObjectDataWrittenAsExtendedDataIsReadBack()
        {
            var drawing = NewDrawing(out _);
            drawing.Layers.CreateLayer("Rohre");
            var line = new CadLine(new Point3d(0, 0, 0), new Point3d(1, 0, 0)) { LayerID = "Rohre" };
            // Set before the add, so the type and payload are written with the figure and read
            // back from it.
            line.XData.ObjectType = "Rohr";
            line.XData.SetBinaryData("<Rohr DN=\"20\" />");
            drawing.CadObjects.Add(line);

            var readBack = drawing.CadObjects.GetCadObject(line.Handle);
            Assert.Equal("Rohr", readBack.XData.ObjectType);
            Assert.Equal("<Rohr DN=\"20\" />", readBack.XData.GetBinaryDataAsString());
        }

        [Fact]
        public void AnEllipseIsDrawnScaledAndReadBackWithItsRadii()
        {
            var drawing = NewDrawing(out var document);
            drawing.Layers.CreateLayer("Rohre");
            var ellipse = new CadEllipse(new Point3d(2, 1, 0), 3, 1) { LayerID = "Rohre" };

            drawing.CadObjects.Add(ellipse);

            var figure = Assert.IsType<vdEllipse>(document.Model.Entities.Single());
            // Radii of 3 and 1 m are stored as lengths of 600 and 200: twice the radius, times the
            // scale of 100.
            Assert.Equal(600, figure.MajorLength, 6);
            Assert.Equal(200, figure.MinorLength, 6);

            var readBack = Assert.IsType<CadEllipse>(drawing.CadObjects.GetCadObject(ellipse.Handle));
            Assert.Equal(3, readBack.RadiusX, 6);
            Assert.Equal(1, readBack.RadiusY, 6);
            Assert.Equal(new Point3d(2, 1, 0), readBack.CenterPoint);
        }

        [Fact]
        public void AnArcIsReadBackWithItsAngles()
        {
            var drawing = NewDrawing(out _);
            drawing.Layers.CreateLayer("Rohre");
            // Angles are in radians, here 45 and 90 degrees.
            var arc = new CadArc(new Point3d(2, 1, 0), 3, Math.PI / 4, Math.PI / 2) { LayerID = "Rohre" };

            drawing.CadObjects.Add(arc);

            var readBack = Assert.IsType<CadArc>(drawing.CadObjects.GetCadObject(arc.Handle)).CircularArc3d;
            // Only the radius passes through the scale; the angles come back as given.
            Assert.Equal(3, readBack.Radius, 6);
            Assert.Equal(Math.PI / 4, readBack.StartAngle, 6);
            Assert.Equal(Math.PI / 2, readBack.EndAngle, 6);
        }

        [Fact]
        public void AnInfiniteLineIsReadBackThroughItsBasePointAlongItsDirection()
        {
            var drawing = NewDrawing(out _);
            drawing.Layers.CreateLayer("Hilfslinien");
            // The second point only sets the direction: from (1,0) to (3,2) is 45 degrees.
            var line = new CadInfiniteLine(new Point3d(1, 0, 0), new Point3d(3, 2, 0)) { LayerID = "Hilfslinien" };

            drawing.CadObjects.Add(line);

            var readBack = Assert.IsType<CadInfiniteLine>(drawing.CadObjects.GetCadObject(line.Handle));
            Assert.Equal(new Point3d(1, 0, 0), readBack.StartPoint);
            // Only the unit direction toward the read-back end point is compared, not the point
            // itself. For the 45 degree line both components are sqrt(0.5).
            var direction = (readBack.EndPoint - readBack.StartPoint).GetNormal();
            Assert.Equal(Math.Sqrt(0.5), direction.X, 6);
            Assert.Equal(Math.Sqrt(0.5), direction.Y, 6);
        }

        [Fact]
        public void AHiddenObjectMadeVisibleIsShownAfterTheChange()
        {
            var drawing = NewDrawing(out var document);
            drawing.Layers.CreateLayer("Rohre");
            var circle = new CadCircle(new Point3d(2, 1, 0), 1) { LayerID = "Rohre", IsVisible = false };
            drawing.CadObjects.Add(circle);

            circle.IsVisible = true;
            // Update carries the changed visibility to the stored figure.
            drawing.CadObjects.Update(circle);

            var figure = Assert.IsType<vdCircle>(document.Model.Entities.Single());
            Assert.Equal(VectorDraw.Professional.vdPrimaries.vdFigure.VisibilityEnum.Visible, figure.visibility);
            Assert.True(drawing.CadObjects.GetCadObject(circle.Handle).IsVisible);
        }

        [Fact]
        public void ASolidCircleMadeHollowIsReadBackHollow()
        {
            var drawing = NewDrawing(out _);
            drawing.Layers.CreateLayer("Rohre");
            var circle = new CadCircle(new Point3d(2, 1, 0), 1) { LayerID = "Rohre", IsSolid = true };
            drawing.CadObjects.Add(circle);

            circle.IsSolid = false;
            // Update writes the cleared fill to the figure, and the circle read back reflects it.
            drawing.CadObjects.Update(circle);

            var readBack = Assert.IsType<CadCircle>(drawing.CadObjects.GetCadObject(circle.Handle));
            Assert.False(readBack.IsSolid);
        }

        [Fact]
        public void ACircleLiesInTheFloorPlaneAndIsHitOnItsOutline()
        {
            // Built without a drawing, so these checks use only the circle's own geometry.
            var circle = new CadCircle(new Point3d(5, 5, 0), 2);

            // Points 2 from the centre lie on the outline. (6,6) is about 1.41 away and so inside,
            // while (8,5) is 3 away and outside.
            Assert.True(circle.IsPointOn(new Point3d(7, 5, 0)));
            Assert.True(circle.IsPointOn(new Point3d(5, 3, 0)));
            Assert.True(circle.IsPointInside(new Point3d(6, 6, 0), Tolerance.Global));
            Assert.False(circle.IsPointInside(new Point3d(8, 5, 0), Tolerance.Global));
        }

        [Fact]
        public void ScalingABlockReferenceAlongXKeepsItsOtherAxes()
        {
            var block = new CadBlock("Kasten");
            block.Add(new CadLine(new Point3d(0, 0, 0), new Point3d(1, 1, 0)));
            var reference = new CadBlockReference(block, new Point3d(0, 0, 0));

            // Only the X scale is set, so the line from (0,0) to (1,1) then spans 2 in width and 1
            // in height.
            reference.ScaleX = 2;

            Assert.Equal(2, reference.ScaleX, 9);
            Assert.Equal(1, reference.ScaleY, 9);
            Assert.Equal(1, reference.ScaleZ, 9);
            var box = reference.GetBoundingBox();
            Assert.Equal(2, box.Width, 9);
            Assert.Equal(1, box.Height, 9);
        }

        [Fact]
        public void AnInnerTransactionRolledBackInItsUsingBlockLeavesTheOuterOneOpen()
        {
            var drawing = NewDrawing(out _);
            // TransactionsStarted is static and shared, so the test compares against its starting
            // value rather than zero.
            int before = CadTransaction.TransactionsStarted;

            using (var outer = new CadTransaction(drawing))
            {
                // Rolled back and disposed while the outer transaction is still open.
                using (var inner = new CadTransaction(drawing))
                {
                    inner.RollbackTransaction();
                }

                // Once the inner transaction has closed, the count is one above the start, which
                // is the outer transaction.
                Assert.Equal(before + 1, CadTransaction.TransactionsStarted);
                outer.CommitTransaction();
            }

            // Committing and disposing the outer transaction brings the count back to its starting
            // value.
            Assert.Equal(before, CadTransaction.TransactionsStarted);
        }
    }
}
