/*
 * Checks that the 3D viewer's factory turns building surfaces from the heat-load interface into
 * polygons keyed by component id. Small list classes implement the interface's collection
 * contracts, and Flaeche builds a surface from a list of points. Each inner list stands for one
 * component's surfaces. The test checks that surfaces sharing an id are grouped together, that an
 * empty component adds nothing, and that null input yields an empty result.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Interface.DHCI;
using Talrovel.Studio.Viewer3D.Model.Entities;
using Xunit;
using Point3d = Teigha.Geometry.Point3d;

namespace StudioCad.Tests
{
    /// <summary>
    /// The 3D viewer's model (part 212) taking the building surfaces that the heat-load program hands over
    /// through its interface (part 156) as polygons per component.
    /// </summary>
    public class Polygon3dDatenTests
    {
        /// <summary>
        /// Store and Load do nothing and Clone returns the same list, so these lists only carry
        /// items for the factory to read.
        /// </summary>
        private class Liste<T> : List<T>, IDHCIObjsBase<T> where T : IDHCIObj
        {
            public IDHCIPlan Owner { get; set; }
            public void Store(BinaryWriter bw) { }
            public void Load(BinaryReader br) { }
            public IDHCIObj Clone() => this;
        }

        private class Objekte : Liste<IDHCIObj>, IDHCIObjs { }

        private class Flaechen : Liste<IDHCIObj3D>, IDHCIObj3Ds { }

        private static DHCIObjBtl3D Flaeche(string id, string umgebId, params Point3d[] punkte)
        {
            var flaeche = new DHCIObjBtl3D { Id = id, UmgebId = umgebId };
            // The point count is set before the coordinates are written at indices 0 to Length -
            // 1.
            flaeche.SetCount(punkte.Length);
            for (var i = 0; i < punkte.Length; i++)
            {
                flaeche.SetCoordX(i, punkte[i].X);
                flaeche.SetCoordY(i, punkte[i].Y);
                flaeche.SetCoordZ(i, punkte[i].Z);
            }

            return flaeche;
        }

        [Fact]
        public void TheSurfacesOfEachComponentBecomePolygonsUnderItsId()
        {
            // Both surfaces carry the id W1, the second also the UmgebId D7, so they land under
            // one key as two polygons.
            var wand = new Flaechen
            {
                Flaeche("W1", null, new Point3d(0, 0, 0), new Point3d(4, 0, 0), new Point3d(4, 0, 2.5)),
                Flaeche("W1", "D7", new Point3d(1, 0, 1), new Point3d(2, 0, 1), new Point3d(2, 0, 2))
            };
            var daten = new Objekte { wand, new Flaechen() };

            var polygone = new Polygon3dDatenFactory().CreateEntity3dDaten(daten);

            // The empty list of the second component gives no entry.
            var wandPolygone = Assert.Single(polygone).Value.ToArray();
            Assert.Equal("W1", polygone.Single().Key);
            Assert.Equal(2, wandPolygone.Length);
            // Null input gives an empty result rather than an exception.
            Assert.Empty(new Polygon3dDatenFactory().CreateEntity3dDaten(null));
        }
    }
}
