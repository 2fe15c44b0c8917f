using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using System;
using System.Collections.Generic;
using System.Linq;
using Teigha.Geometry;

namespace Talrovel.Core.Beschriftung.Positionierung.Strategies
{
    /// <summary>
    /// Places the label directly on a thin component, such as a line.
    /// </summary>
    class AufDerGrundliniePositionieren : PositionierungsStrategie
    {
        public AufDerGrundliniePositionieren(PositionierungsOptionen positionierungsOptionen) :
            base(EntityModel.Beschriftung.BeschriftungsPosition.AufDerLeitung, "Positioniert direkt auf der Leitung", positionierungsOptionen)
        {
        }

        public override BoundingBox GetSearchRegion()
        {
            BoundingBox result;

            // Die Breite der Searchregion (Suchbereich für Positionen des ZuBeschriftendenSymbols
            // in Richtung der Grundlinie muss mindestens die Breite des ZuBeschriftendenSymbols und der Breite des Upsiloneinträgen
            // haben
            if (BauteilBoundingBox.Width > BauteilBoundingBox.Height)
            {
                // die y Komponente der Bounding Box des ZuBeschriftendenSymbols
                double deltaY = ZuPositionierendeBox.Height;
                // The region is at least 5 wide along the line, even for short components.
                double deltaX = new[] { ZuPositionierendeBox.Width, BauteilBoundingBox.Width, 5 }.Max();

                // Der bevorzugte Startpunkt der zu beschriftenden Fahne ist die Mitte der Bounding Box.
                PreferredPosition = BauteilBoundingBox.CenterPoint;

                // The 0.01 margin keeps a label that exactly fits the region from being rejected
                // by the grid bound.
                result = new BoundingBox(PreferredPosition, deltaX + 0.01, deltaY + 0.01);
            }
            else
            {
                // Der Suchbereich in der Y-Richtung ist mindestens so groß wie das zu beschriftende Symbol,
                // das Bauteil und ein Sicherheitsabstand von 5 mm.
                double deltaY = new[] { ZuPositionierendeBox.Height, BauteilBoundingBox.Height, 5 }.Max();
                double deltaX = ZuPositionierendeBox.Width;

                PreferredPosition = BauteilBoundingBox.CenterPoint;
                result = new BoundingBox(PreferredPosition, deltaX + 0.01, deltaY + 0.01);
            }

            return result;
        }

        public override IEnumerable<Point3d> GetZuPrüfendePositionen()
        {
            var offSet = new Vector3d(0, 0, 0);

            CadLine line = null;

            // A component counts as a line when one extent is below 0.01. If both are below 0.01,
            // the last check takes priority and uses the vertical centre line.
            if (BauteilBoundingBox.Height < 0.01)
            {
                line = new CadLine(BauteilBoundingBox.BottomLeft, BauteilBoundingBox.BottomRight);
            }
            if (BauteilBoundingBox.Width < 0.01)
            {
                line = new CadLine(BauteilBoundingBox.BottomLeft, BauteilBoundingBox.TopLeft);
            }

            if (BauteilBoundingBox.Height < 0.01 && BauteilBoundingBox.Width < 0.01)
            {
                line = new CadLine(BauteilBoundingBox.BottomCenter, BauteilBoundingBox.TopCenter);
            }

            // Anything with real area falls back to the grid search of the base class.
            if (line == null)
            {
                return base.GetZuPrüfendePositionen();
            }

            var result = new List<Point3d>();

            // The line is sampled every 0.1 units. For example, a line of length 2 gives 20 steps,
            // and 10 extra steps at each end extend the candidates 1 unit past both ends.
            var count = Convert.ToInt32(line.Length / 0.1);
            PreferredPosition = line.CenterPoint.RoundToRaster(0.1);


            for (var i = -10; i <= count + 10; i++)
            {
                result.Add(line.StartPoint.RoundToRaster(0.1) +
                           i * line.LineSegment3d.Direction * 0.1 + offSet);
            }

            return result;
        }

        /// <summary>
        /// Left empty so that PrepareDataFor does not overwrite the preferred position set during
        /// position generation.
        /// </summary>
        public override void GetPreferredPosition()
        {
        }
    }
}
