/*
 * Base class for the placement strategies. It holds the part box, label box and anchor point a
 * strategy works on and derives a search region and a preferred point from them. It also offers a
 * grid of candidate offsets and a cost function over them. PrepareDataFor must run before the
 * other members: it sets the boxes and then calls GetPreferredPosition, which subclasses override
 * to pick a side of their own search region.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Beschriftung;
using Talrovel.Core.EntityModel.Enities;
using System;
using System.Collections.Generic;
using Teigha.Geometry;

namespace Talrovel.Core.Beschriftung.Positionierung.Strategies
{
    public abstract class PositionierungsStrategie : IPositionierungsStrategie
    {
        public BeschriftungsPosition Name { get; set; }

        /// <summary>
        /// Fixed margin used by the side-specific subclasses; the base region uses the per-side
        /// distances from PositionierungsOptionen instead.
        /// </summary>
        protected const double DefaultSearchDistance = 1.5;
        public const BeschriftungsPosition DefaultBeschriftungsPosition = BeschriftungsPosition.Auto;
        /// <summary>
        /// Smallest grid step on each axis.
        /// </summary>
        private const double MinDeltaX = 0.05;
        private const double MinDeltaY = 0.05;
        public string Description { get; set; }
        public CadEntity ZuBeschriftendeEntity { get; set; }
        public BoundingBox BauteilBoundingBox { get; set; }
        public BoundingBox ZuPositionierendeBox { get; set; }
        public Point3d AufhängePunkt { get; set; }
        public Point3d PreferredPosition { get; set; }
        public PositionierungsOptionen PositionierungsOptionen { get; set; }

        protected PositionierungsStrategie(BeschriftungsPosition name, string description, PositionierungsOptionen positionierungsOptionen)
        {
            Name = name;
            Description = description;
            PositionierungsOptionen = positionierungsOptionen;
        }

        protected PositionierungsStrategie(PositionierungsOptionen positionierungsOptionen) : this(DefaultBeschriftungsPosition, "Minimiert die Anzahl verdeckter Pixel", positionierungsOptionen)
        {
        }

        /// <summary>
        /// Prices a candidate with the options against PreferredPosition, which holds a useful
        /// value only after PrepareDataFor.
        /// </summary>
        public virtual double KostenFunction(Point3d position, int anzahlVerdeckterPixel)
        {
            return PositionierungsOptionen.BerechneKosten(PreferredPosition, position, anzahlVerdeckterPixel);
        }

        /// <summary>
        /// The part box grown by the per-side search distances; with the defaults of 2, a part 4
        /// wide and 2 high gives a region 8 by 6.
        /// </summary>
        public virtual BoundingBox GetSearchRegion()
        {
            return new BoundingBox(BauteilBoundingBox.BottomLeft - new Vector3d(PositionierungsOptionen.SearchDistance.Left, PositionierungsOptionen.SearchDistance.Buttom, 0),
                                   BauteilBoundingBox.TopRight + new Vector3d(PositionierungsOptionen.SearchDistance.Right, PositionierungsOptionen.SearchDistance.Top, 0));
        }

        public virtual IEnumerable<Point3d> GetZuPrüfendePositionen()
        {
            BoundingBox searchRegion = GetSearchRegion();
            var positionen = new List<Point3d>();
            // The step is a thirtieth of the free space, at least 0.05, snapped by ToRaster; a
            // region 8 wide with a box 2 wide gives 0.2.
            double deltaX = ToRaster(Math.Max(MinDeltaX, (searchRegion.Width - ZuPositionierendeBox.Width) / 30));
            double deltaY = ToRaster(Math.Max(MinDeltaY, (searchRegion.Height - ZuPositionierendeBox.Height) / 30));

            // Wurde keine Zu beschriftende Box gefunden?// deltaX und deltaY < 0 -> keine Positionen gefunden
            if (Math.Abs(ZuPositionierendeBox.Width) < 0.00001 || deltaX < 0 || deltaY < 0)
                return positionen;

            // The start corner is snapped to the same raster as the step.
            double bottomLeftX = ToRaster(searchRegion.BottomLeft.X);
            double bottomLeftY = ToRaster(searchRegion.BottomLeft.Y);

            var positionMax = searchRegion.TopRight.Subtract(new Vector3d(ZuPositionierendeBox.Width, ZuPositionierendeBox.Height, 0));

            for (double y = bottomLeftY; y <= positionMax.Y; y += deltaY)
            {
                for (double x = bottomLeftX; x <= positionMax.X; x += deltaX)
                {
                    // Z is taken from the region's center.
                    positionen.Add(new Point3d(Math.Round(x, 3),
                                               Math.Round(y, 3), searchRegion.CenterPoint.Z));
                }
            }

            return positionen;
        }

        /// <summary>
        /// Rounds to multiples of 0.0025; for example, 1.2345 becomes 4.938, then 4.94, then 1.235.
        /// </summary>
        private static double ToRaster(double x)
        {
            return Math.Round(4 * x, 2) / 4.0;
        }

        /// <summary>
        /// Sets every input before GetPreferredPosition, because the preferred point comes from the
        /// search region, which is built from BauteilBoundingBox.
        /// </summary>
        public virtual void PrepareDataFor(CadEntity zuBeschriftendeEntity, Point3d aufhängePunkt, BoundingBox beschriftungsSymbolBox)
        {
            ZuBeschriftendeEntity = zuBeschriftendeEntity;
            BauteilBoundingBox = zuBeschriftendeEntity.GetBoundingBox();
            ZuPositionierendeBox = beschriftungsSymbolBox;
            AufhängePunkt = aufhängePunkt;

            GetPreferredPosition();
        }

        public virtual void GetPreferredPosition()
        {
            PreferredPosition = GetSearchRegion().CenterPoint;
        }

        /// <summary>
        /// Works like the entity overload but takes the part box directly and leaves
        /// ZuBeschriftendeEntity unchanged.
        /// </summary>
        public void PrepareDataFor(BoundingBox bauteilBoundingBox, Point3d fahnenAnfangsPunkt, BoundingBox beschriftungsSymbolBox)
        {
            BauteilBoundingBox = bauteilBoundingBox;
            ZuPositionierendeBox = beschriftungsSymbolBox;
            AufhängePunkt = fahnenAnfangsPunkt;
            GetPreferredPosition();
        }
    }
}
