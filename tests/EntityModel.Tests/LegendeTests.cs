/*
 * Checks that LegendeItemsFactory makes one legend row, with a CAD block, for each layer that
 * carries pipes.
 */
using System.Linq;
using Talrovel.Core.EntityModel.Beschriftung.Legende.Legende;
using Teigha.Geometry;
using Xunit;

namespace EntityModel.Tests
{
    public class LegendeTests
    {
        [Fact]
        public void TheLegendListsEachPipeLayerInUseOnceWithItsDescription()
        {
            // DEND_SW is created but gets no pipe, so it gives no row; DEND_TW has two pipes and
            // still gives one row.
            var drawing = PipeworkTests.OpenDrawing("DEND_TW", "DEND_TWW", "DEND_SW");
            PipeworkTests.DrawPipe(drawing, "DEND_TWW", new Point3d(0, 1, 0), new Point3d(4, 1, 0));
            PipeworkTests.DrawPipe(drawing, "DEND_TW", new Point3d(0, 0, 0), new Point3d(4, 0, 0));
            PipeworkTests.DrawPipe(drawing, "DEND_TW", new Point3d(4, 0, 0), new Point3d(4, 3, 0));

            var zeilen = new LegendeItemsFactory().CreateLegendeItems(drawing).ToArray();

            // The DEND_TW row comes first even though the DEND_TWW pipe was drawn first.
            Assert.Equal(new[] { "Trinkwasser kalt (PWC)", "Trinkwasser warm (PWH)" }, zeilen.Select(z => z.Text));
            Assert.All(zeilen.Cast<LegendeMitCadBlockItem>(), z => Assert.NotNull(z.CadBlock));
        }
    }
}
