/*
 * Tests Drawing2UpwDocumentConverter. ToUpwDocument turns the pipes of the given trade into
 * PipeSegment components, each with a medium taken from its layer and connections placed in model
 * coordinates. ToFloors turns the storeys into named floors with heights. A static mapping runs
 * both ways between layers and media.
 */
using System;
using System.Linq;
using Talrovel.Api.Upw;
using DrawingType = Talrovel.Core.CadApi.DrawingInfos.DrawingType;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.Upw.CadApi;
using Teigha.Geometry;
using Xunit;

namespace EntityModel.Tests
{
    /// <summary>A pipework drawing converted to a UPW document (the exchange model of the pipe network).</summary>
    public class UpwDocumentTests
    {
        [Fact]
        public void PipesOfTheTradeBecomePipeSegmentsAtTheirStoreyHeightsAndTheStoreysBecomeFloors()
        {
            var drawing = StoreyTests.DrawTwoStoreys();
            drawing.Layers.CreateLayer("DEND_TW");
            drawing.Layers.CreateLayer("DEND_SW");
            // In model coordinates this pipe runs from (22, 2) - (25, 5) = (-3, -3) to (28, 2) -
            // (25, 5) = (3, -3), at z 0 + 3.
            PipeworkTests.DrawPipe(drawing, "DEND_TW", new Point3d(22, 2, 0), new Point3d(28, 2, 0));
            // This pipe is on DEND_SW, so it is left out for GewerkId.TW.
            PipeworkTests.DrawPipe(drawing, "DEND_SW", new Point3d(1, 1, 0), new Point3d(4, 1, 0));

            var document = drawing.ToUpwDocument(GewerkId.TW);

            // The waste-water pipe is of another trade; the drinking-water pipe lies in the upper storey, 3 m up.
            var rohr = Assert.Single(document.Components);
            Assert.Equal("PipeSegment", rohr.SymbolId);
            Assert.Equal(UpwMedium.PWC, rohr.Medium);
            Assert.Equal(new[] { (-3d, -3d, 3d), (3d, -3d, 3d) },
                rohr.Connections.Select(c => (Math.Round(c.Position.X, 6), Math.Round(c.Position.Y, 6), Math.Round(c.Position.Z, 6))));
            // Rooms may be null, so null and an empty list both pass.
            Assert.Empty(document.Rooms ?? Array.Empty<UpwRoom>());

            // The floors are sorted by height because their order is not otherwise fixed.
            var floors = drawing.ToFloors().OrderBy(f => f.Height).ToArray();
            Assert.Equal(new[] { "EG", "1. OG" }, floors.Select(f => f.Name));
            Assert.Equal(new[] { 0d, 3d }, floors.Select(f => Math.Round(f.Height, 6)));
        }

        [Fact]
        public void ASchematicKeepsItsCoordinatesWithHeightAlongTheDrawingsYAxis()
        {
            var drawing = PipeworkTests.OpenDrawing("DEND_SW");
            // A schematic has no storeys, so drawing Y becomes model Z and model Y is 0: (2, 7)
            // becomes (2, 0, 7).
            drawing.DrawingInfo.DrawingType = DrawingType.schema;
            PipeworkTests.DrawPipe(drawing, "DEND_SW", new Point3d(2, 7, 0), new Point3d(2, 9, 0));

            var rohr = Assert.Single(drawing.ToUpwDocument(GewerkId.AW).Components);

            Assert.Equal(UpwMedium.SW, rohr.Medium);
            Assert.Equal(new[] { (2d, 0d, 7d), (2d, 0d, 9d) }, rohr.Connections.Select(c => (c.Position.X, c.Position.Y, c.Position.Z)));
        }

        [Fact]
        public void LayersAndMediaAreMappedBothWaysAndAnUnknownLayerHasNoMedium()
        {
            Assert.Equal(UpwMedium.PWH_C, Drawing2UpwDocumentConverter.LayerToUpwMedium("DEND_TWZ"));
            Assert.Equal("DEND_RW_G", Drawing2UpwDocumentConverter.MediumToLayer(UpwMedium.RW_G));
            // An unknown layer gives None, None gives no layer, and a null layer throws.
            Assert.Equal(UpwMedium.None, Drawing2UpwDocumentConverter.LayerToUpwMedium("0"));
            Assert.Null(Drawing2UpwDocumentConverter.MediumToLayer(UpwMedium.None));
            Assert.Throws<ArgumentNullException>(() => Drawing2UpwDocumentConverter.LayerToUpwMedium(null));
        }
    }
}
