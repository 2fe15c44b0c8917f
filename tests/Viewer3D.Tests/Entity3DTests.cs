using System;
using SolidKit3D;
using Talrovel.Studio.Viewer3D.Model.Entities;
using Teigha.Geometry;
using Xunit;

namespace Viewer3D.Tests
{
    /// <summary>
    /// The 3D model of a building part (212): a wall extruded from its outline, a window cut out of it
    /// and a box added, combined into one closed surface whose triangles keep the part they came from.
    /// </summary>
    public class Entity3DTests
    {
        private class Wand : Entity3D
        {
            public Shape Ergebnis => _ResultShape;
        }

        [Fact]
        public void Eine_Wand_mit_Fenster_und_Anbau_ergibt_einen_geschlossenen_Koerper_mit_dem_Volumen_der_Teile()
        {
            var wand = new Wand();
            wand.CreatePolygon(new[] { new Point2d(0, 0), new Point2d(4, 0), new Point2d(4, 2.5), new Point2d(0, 2.5) }, 0.2);
            wand.SetPositionXYZ(new Vector3d(0, 0, 0), Math.PI / 2, 0, 0);
            var fenster = new MinusEntity3D();
            fenster.CreatePolygon(new[] { new Point2d(1.5, 1), new Point2d(2.5, 1), new Point2d(2.5, 2), new Point2d(1.5, 2) }, 0.4);
            fenster.SetPositionXYZ(new Vector3d(0, 0.1, 0), Math.PI / 2, 0, 0);
            wand.AddChildEntity(fenster);
            var anbau = new PlusEntity3D();
            anbau.CreateBox(new Point3d(0, 0, 0), new Point3d(1, 1, 1));
            anbau.SetPositionXYZ(new Vector3d(3, -0.5, 2.5), 0, 0, 0);
            wand.AddChildEntity(anbau);

            Assert.Equal(2.0, wand.Shape.Volume, 4);
            wand.CalcCsg();

            // 4 x 2.5 x 0.2 wall less a 1 x 1 window through it, plus a 1 m box on top
            Assert.Equal(2.0 - 0.2 + 1.0, wand.Ergebnis.Volume, 4);
            Assert.True(wand.Ergebnis.HasValidTopology);
        }

        [Fact]
        public void Ein_Fenster_ohne_Koerper_laesst_die_Wand_unveraendert()
        {
            var wand = new Wand();
            wand.CreatePolygon(new[] { new Point2d(0, 0), new Point2d(4, 0), new Point2d(4, 2.5), new Point2d(0, 2.5) }, 0.2);
            wand.SetPositionXYZ(new Vector3d(0, 0, 0), Math.PI / 2, 0, 0);
            wand.AddChildEntity(new MinusEntity3D());

            wand.CalcCsg();

            Assert.Equal(2.0, wand.Ergebnis.Volume, 4);
        }
    }
}
