/*
 * Models a wall as a four-corner outline whose sides are linked in a cycle, and joins it to
 * neighbouring walls. ConnectDrawingPoint calls VerbindeBauteile, which picks the wall end nearest
 * the point. It then either mitres with a single close neighbour through VerbindeAufGehrung, or
 * hands all neighbours to the general connector, and afterwards every wall involved is redrawn. A
 * mitre is computed by CalcGehrung and first applied to throwaway walls, where crossing edges,
 * non-simple outlines and overlap are checked through the heat-load provider's polygon
 * intersection. Only then are the real corners written by SetFromLines. GetConnectedBauteile asks
 * the provider for the walls joined at a cross side.
 */
namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    using Talrovel.Common.Exceptions;
    using Talrovel.Core.CadApi;
    using Talrovel.Core.CadApi.GraphicPrimitives;
    using Talrovel.Core.CadApi.TeighaExtensions;
    using Talrovel.Core.EntityModel.Enities;    
    using Talrovel.Core.EntityModel.Pipework.Entities.Building;    
    using Talrovel.Studio.Engine.Resolver;
    using Talrovel.Studio.Heizlast.Contracts;
    using Talrovel.Studio.Heizlast.Dhci;
    using Talrovel.Studio.Heizlast.ViewModels;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;    
    using Teigha.Geometry;
    using Point2d = Teigha.Geometry.Point2d;
    using Vector = Studio.Heizlast.Logic.Bauteile.VertikalesBauteilVerbinder;

    [Serializable]
    [CadEntityRegistration("WandEntity", "Wand")]
    public class WandEntity : VertikalesBauteilEntity
    {
        /// <summary>
        /// Side indices are the start point of each side line: main 0, end 1, secondary 2, start 3,
        /// linked in a cycle main→end→secondary→start.
        /// </summary>
        public WandEntity()
        {
            this.HauptSeite = new Logic.Bauteile.VertikalesBauteilSeite(this, 0);
            this.SekundärSeite = new Logic.Bauteile.VertikalesBauteilSeite(this, 2);
            this.StartSeite = new Logic.Bauteile.VertikalesBauteilSeite(this, 3);
            this.EndSeite = new Logic.Bauteile.VertikalesBauteilSeite(this, 1);

            // The opposite-side links pair main with secondary and start with end. CalcGehrung
            // relies on them to find the second mitre edge, and GetBauteilSeite walks the
            // NächsteSeite links main→end→secondary→start.
            this.HauptSeite.NächsteSeite = this.EndSeite;
            this.HauptSeite.VorherigeSeite = this.StartSeite;
            this.HauptSeite.GegenüberliegendeSeite = this.SekundärSeite;

            this.SekundärSeite.NächsteSeite = this.StartSeite;
            this.SekundärSeite.VorherigeSeite = this.EndSeite;
            this.SekundärSeite.GegenüberliegendeSeite = this.HauptSeite;

            this.StartSeite.NächsteSeite = this.HauptSeite;
            this.StartSeite.VorherigeSeite = this.SekundärSeite;
            this.StartSeite.GegenüberliegendeSeite = this.EndSeite;

            this.EndSeite.NächsteSeite = this.SekundärSeite;
            this.EndSeite.VorherigeSeite = this.HauptSeite;
            this.EndSeite.GegenüberliegendeSeite = this.StartSeite;
        }

        /// <summary>
        /// The sides are XML-ignored, so they are not stored; the parameterless constructor
        /// rebuilds them and their links whenever a wall is created.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public Logic.Bauteile.VertikalesBauteilSeite StartSeite { get; set; }

        [XmlIgnore, Browsable(false)]
        public Logic.Bauteile.VertikalesBauteilSeite EndSeite { get; set; }

        [XmlIgnore, Browsable(false)]
        public Logic.Bauteile.VertikalesBauteilSeite HauptSeite { get; set; }

        [XmlIgnore, Browsable(false)]
        public Logic.Bauteile.VertikalesBauteilSeite SekundärSeite { get; set; }

        public void ConnectDrawingPoint(List<WandEntity> connectedBauteile, Point3d drawingPoint, out WandEntity changedWandEntity)
        {
            // changedWandEntity is the single neighbour whenever a mitre is attempted, even if
            // that mitre fails and the general connector runs instead. It is null in every other
            // case.
            this.VerbindeBauteile(connectedBauteile, new Point2d(drawingPoint.X, drawingPoint.Y), out changedWandEntity);
            // Both the mitre and the general connector can move corners of this wall and of the
            // neighbours, so all of them are redrawn.
            this.UpdateDrawing(true, false);
            foreach (var entity in connectedBauteile)
            {
                entity.UpdateDrawing(true, false);
            }
        }

        /// <summary>
        /// Searches first with the plan's invalid floor number, then on this floor at the start
        /// point, and finally at the end point of the cross side.
        /// </summary>
        public List<WandEntity> GetConnectedBauteile(HeizlastProvider heizlastProvider, EtagenEntity etagenDaten, Point3d referencePoint, Logic.Bauteile.VertikalesBauteilSeite querSeite)
        {
            Point2d refPoint = new Point2d(referencePoint.X, referencePoint.Y);

            // The cross side's start point is made relative to the storey reference point, as
            // GetConnectedWalls expects, because the provider subtracts no reference itself.
            // Dormer walls are searched only when this wall's Type is GW. The provider already
            // drops this wall's own handle and anything that is not a wall.
            var walls = heizlastProvider.GetConnectedWalls(this._CadObject.Handle, (querSeite.Line.StartPoint - refPoint).ToPoint2d(), heizlastProvider.Plan.InvalidEtNr, this.Type == BauteilTyp.GW);

            if (walls.Count == 0)
            {
                walls = heizlastProvider.GetConnectedWalls(this._CadObject.Handle, (querSeite.Line.StartPoint - refPoint).ToPoint2d(), etagenDaten.FloorNr, this.Type == BauteilTyp.GW);
                
                if (walls.Count == 0)
                {
                    walls = heizlastProvider.GetConnectedWalls(this._CadObject.Handle, (querSeite.Line.EndPoint - refPoint).ToPoint2d(), etagenDaten.FloorNr, this.Type == BauteilTyp.GW);
                }
            }

           
            // The result can be empty when none of the three searches finds a wall.
            return walls;            
        }

        /// <summary>
        /// wandstaerkeCm is in centimetres and the result is in drawing units. Example: 20 gives a
        /// perpendicular vector of length 0.2.
        /// </summary>
        public static Vector3d CreateQuerVector(Vector2d längsSeite, double wandstaerkeCm, bool mitUhrzeigersinn)
        {
            // mitUhrzeigersinn chooses between the perpendicular of the long side and its
            // negation, which decides the side on which the thickness is laid off.
            var wandSeite = mitUhrzeigersinn ? längsSeite.GetPerpendicularVector() : längsSeite.GetPerpendicularVector().Negate();
            var senkrecht = new Vector3d(wandSeite.X, wandSeite.Y, 0.0);
            // The vector is normalised so that its length depends only on the thickness. For
            // example, a long side of (5,0) or of (1,0) with 20 cm both give a length of 0.2.
            senkrecht = senkrecht.GetNormal();
            return senkrecht.MultiplyBy(wandstaerkeCm / 100.0);
        }

        /// <summary>
        /// A mitre is tried only for exactly one neighbour whose end lies within snap distance. If
        /// that fails, or there are other neighbour counts, the general connector is used.
        /// </summary>
        public void VerbindeBauteile(List<WandEntity> bauteile, Point2d point, out WandEntity changedWandEntity)
        {
            changedWandEntity = null;
            // The end of this wall (start or end side) that lies nearer the picked point is the
            // one that is connected.
            var position = this.GetWandQuerSeite(point);

            Logic.Bauteile.VertikalesBauteilSeite otherWallsPosition = null;
            bool connectionDrawn = false;


            // With zero or several neighbours, connectionDrawn stays false and the general
            // connector handles them all.
            if (bauteile.Count == 1)
            {
                otherWallsPosition = bauteile[0].GetWandQuerSeite(point);

                if (position != null && otherWallsPosition != null)
                {
                    // The distance is taken from the point to the closest point on the neighbour's
                    // nearer end. The mitre is tried only if it lies within FangDistanceBauteil.
                    var entfernungSchneideEnden = (otherWallsPosition.Line.GetClosestPointTo_(point) - point).Length;

                    connectionDrawn = entfernungSchneideEnden <=
                                      HeizlastTolerance.Instance.FangDistanceBauteil;

                    // A cross side shorter than the same-point tolerance is too thin to mitre.
                    if (position.Line.Length <= HeizlastTolerance.Instance.MaxDistanceSamePoint)
                    {
                        connectionDrawn = false;
                    }
                }
            }

            bool success = false;
            if (connectionDrawn)
            {
                // The neighbour is reported as changed as soon as the mitre is attempted, before
                // it is known whether the mitre succeeded.
                success = this.VerbindeAufGehrung(bauteile[0], position, otherWallsPosition);
                changedWandEntity = bauteile[0];
            }

            if(!success)
            {
                // Vector is the using alias for VertikalesBauteilVerbinder. It receives this wall,
                // all neighbours and the chosen end side.
                var verbinder = new Vector(this, bauteile, position);
                verbinder.Connect();
            }
        }

        /// <summary>
        /// Compares the distances from the point to the closest points of the start and end sides.
        /// For a wall 5 long with the point 0.1 beyond its start, this gives 0.1 against about 5.1,
        /// so the start side is returned.
        /// </summary>
        public Logic.Bauteile.VertikalesBauteilSeite GetWandQuerSeite(Point2d point)
        {            
            // On a tie the end side is chosen.
            return (this.StartSeite.Line.GetClosestPointTo_(point) - point).Length <
                   (this.EndSeite.Line.GetClosestPointTo_(point) - point).Length
                ? this.StartSeite
                : this.EndSeite;            
        }
      
        /// <summary>
        /// Tries the neighbour's main side first, then its secondary side. Both walls change only
        /// if one variant passes every check.
        /// </summary>
        internal bool VerbindeAufGehrung(WandEntity bauteil, Logic.Bauteile.VertikalesBauteilSeite eigeneQuerSeite, Logic.Bauteile.VertikalesBauteilSeite bauteilQuerSeite)
        {
            bool success = false;            

            Teigha.Geometry.LineSegment2d s11, s12, s21, s22;
            // Only the neighbour's side varies between the two tries; this wall always uses its
            // main side.
            var eigeneSeite = this.HauptSeite;
            var bauteilSeite = bauteil.HauptSeite;
            
            // SetFromLines touches the real walls only after CalcGehrung has accepted the segments
            // on throwaway copies.
            if (CalcGehrung(eigeneQuerSeite, bauteilQuerSeite, eigeneSeite, bauteilSeite, out s11, out s12, out s21, out s22))
            {
                this.SetFromLines(eigeneSeite, eigeneQuerSeite, s11, s12);
                bauteil.SetFromLines(bauteilSeite, bauteilQuerSeite, s21, s22);
                success = true;
            }
            else
            {
                bauteilSeite = bauteil.SekundärSeite;
                if (CalcGehrung(eigeneQuerSeite, bauteilQuerSeite, eigeneSeite, bauteilSeite, out s11, out s12, out s21, out s22))
                {   
                    this.SetFromLines(eigeneSeite, eigeneQuerSeite, s11, s12);
                    bauteil.SetFromLines(bauteilSeite, bauteilQuerSeite, s21, s22);
                    success = true;
                }
            }

            return success;
        }

        /// <summary>
        /// Sets the four corners from two side segments. The segments are reversed for the end side
        /// so they run start to end, and swapped when the given side is the secondary one.
        /// </summary>
        public void SetFromLines(Logic.Bauteile.VertikalesBauteilSeite seite11, Logic.Bauteile.VertikalesBauteilSeite querSeite, Teigha.Geometry.LineSegment2d line11, Teigha.Geometry.LineSegment2d line12)
        {
            // Copies are made because SwapStartEndpoint changes the segment it is given, and this
            // leaves the caller's segments unchanged.
            var firstLine = new Teigha.Geometry.LineSegment2d(line11.StartPoint, line11.EndPoint);
            try
            {
                var secondLine = new Teigha.Geometry.LineSegment2d(line12.StartPoint, line12.EndPoint);
                try
                {
                    if (querSeite == this.EndSeite)
                    {
                        LineSegmentExtensions.SwapStartEndpoint(firstLine);
                        LineSegmentExtensions.SwapStartEndpoint(secondLine);
                    }

                    if (seite11 == this.SekundärSeite)
                    {
                        var temp = firstLine;
                        firstLine = secondLine;
                        secondLine = temp;
                    }

                    // Z is read once from point 0 for every corner, so all corners share its
                    // height.
                    this.SetPoint(new Teigha.Geometry.Point3d(firstLine.StartPoint.X, firstLine.StartPoint.Y, this.Points[0].Z), 0);
                    this.SetPoint(new Teigha.Geometry.Point3d(firstLine.EndPoint.X, firstLine.EndPoint.Y, this.Points[0].Z), 1);
                    // The second line is stored reversed (its end at 2, its start at 3), so the
                    // corners run round the outline: 0→1 main side, 1→2 end side, 2→3 secondary
                    // side, 3→0 start side.
                    this.SetPoint(new Teigha.Geometry.Point3d(secondLine.EndPoint.X, secondLine.EndPoint.Y, this.Points[0].Z), 2);
                    this.SetPoint(new Teigha.Geometry.Point3d(secondLine.StartPoint.X, secondLine.StartPoint.Y, this.Points[0].Z), 3);
                }
                finally
                {
                    // The finally blocks dispose both copied segments even if SetPoint throws.
                    secondLine.Dispose();
                }
            }
            finally
            {
                firstLine.Dispose();
            }
        }

        private static bool CalcGehrung(
            Logic.Bauteile.VertikalesBauteilSeite eigeneQuerSeite, 
            Logic.Bauteile.VertikalesBauteilSeite bauteilQuerSeite,
            Logic.Bauteile.VertikalesBauteilSeite eigeneSeite,
            Logic.Bauteile.VertikalesBauteilSeite bauteilSeite,
            out Teigha.Geometry.LineSegment2d s11,
            out Teigha.Geometry.LineSegment2d s12,
            out Teigha.Geometry.LineSegment2d s21,
            out Teigha.Geometry.LineSegment2d s22)
        {
            // A false result can still leave some outputs set by the side calls that ran before
            // the first failure.
            s11 = null;
            s12 = null;
            s21 = null;
            s22 = null;

            // Each of the four sides computes its new edge: this wall's main and opposite sides
            // against the neighbour's chosen side and its opposite, and the neighbour's two sides
            // with the cross sides swapped. The && chain stops at the first side that fails.
            if (eigeneSeite.CalcGehrung(eigeneQuerSeite, bauteilQuerSeite, bauteilSeite, out s11) &&
                eigeneSeite.GegenüberliegendeSeite.CalcGehrung(eigeneQuerSeite, bauteilQuerSeite, bauteilSeite.GegenüberliegendeSeite, out s12) &&
                bauteilSeite.CalcGehrung(bauteilQuerSeite, eigeneQuerSeite, eigeneSeite, out s21) &&
                bauteilSeite.GegenüberliegendeSeite.CalcGehrung(bauteilQuerSeite, eigeneQuerSeite, eigeneSeite.GegenüberliegendeSeite, out s22))
            {
                // The new edges must not cross one another except at their endpoints.
                if (s11.IntersectionWithoutStartAndEndPoints(s21, HeizlastTolerance.Instance.Tolerance) ||
                    s11.IntersectionWithoutStartAndEndPoints(s22, HeizlastTolerance.Instance.Tolerance) ||
                    s12.IntersectionWithoutStartAndEndPoints(s21, HeizlastTolerance.Instance.Tolerance) ||
                    s12.IntersectionWithoutStartAndEndPoints(s22, HeizlastTolerance.Instance.Tolerance))
                {
                    return false;
                }

                // Throwaway walls without CAD objects test the shape, so the real walls change
                // only after every check passes.
                var wall1 = new WandEntity
                {
                    Points = new Point3d[4]
                };
                // The fresh arrays have Z 0 at corner 0, so the trial outlines lie at height 0.
                wall1.SetFromLines(eigeneSeite, eigeneQuerSeite, s11, s12);
                if (!wall1.CheckForSimplePolygon())
                {
                    return false;
                }

                var wall2 = new WandEntity
                {
                    Points = new Point3d[4]
                };
                wall2.SetFromLines(bauteilSeite, bauteilQuerSeite, s21, s22);
                if (!wall2.CheckForSimplePolygon())
                {
                    return false;
                }

                // An overlap above 0.01 square units is rejected.
                if (wall1.GetOverlappingArea(wall2) > 0.01)
                {
                    return false;
                }

                return true;
            }

            return false;
        }

        public bool CheckForSimplePolygon()
        {
            // A polyline through the four corners is tested for self-crossing within the heat-load
            // tolerance; the curve is disposed after the test.
            using (var curve = new Teigha.Geometry.PolylineCurve3d(new Point3dCollection(this.Points)))
            {
                return curve.IsSimplePolygon(HeizlastTolerance.Instance.Tolerance);
            }
        }
        
        internal double GetOverlappingArea(WandEntity wand)
        {
            // The active trade view model must be a HeizlastGewerkViewModelAlt, because its
            // HeizlastProvider computes the intersection; the as cast gives null for any other
            // model.
            var model = ServiceLocator.Resolve<IHaustechnikContext>().AktivesGewerkViewModelAlt as HeizlastGewerkViewModelAlt;
            // The point arrays are cloned so that the scaling below does not reach the arrays
            // GetPoint2ds returned.
            var pointsA = this.GetPoint2ds().Clone() as Point2d[];

            for (int i = 0; i < pointsA.Length; i++)
            {
                // Coordinates are scaled by 10 before the area call and the result is divided by
                // 100 (10²) to return to the original units.
                pointsA[i] *= 10.0;
            }

            var pointsB = wand.GetPoint2ds().Clone() as Point2d[];

            for (int i = 0; i < pointsB.Length; i++)
            {
                pointsB[i] *= 10.0;
            }

            // Example: an overlap of 0.02 by 0.5 (area 0.01) becomes 0.2 by 5 after scaling,
            // giving 1, and 1 / 100 returns 0.01.
            return model.HeizlastProvider.GetPolygonIntersectionArea(pointsA, pointsB) / 100.0;
        }

        /// <summary>
        /// Walks the side cycle from the main side. It throws if no side starts at the given index,
        /// which covers any index outside 0 to 3.
        /// </summary>
        internal Logic.Bauteile.VertikalesBauteilSeite GetBauteilSeite(int pointIndexToStartLinePoint)
        {
            // Example: index 2 walks main (0) → end (1) → secondary (2) and returns the secondary
            // side; index 5 goes round to main again and throws.
            var seite = this.HauptSeite;
            while (seite.PointIndexToStartLinePoint != pointIndexToStartLinePoint)
            {
                seite = seite.NächsteSeite;
                if (seite == this.HauptSeite)
                {
                    throw new ArgumentException("Bauteilseite nicht gefunden!");
                }
            }

            return seite;
        }

        internal double GetArea()
        {
            // The area is that of the polyline through all corner points, so it follows mitred
            // corners as well as rectangular ones.
            CadPolyLine polyLine = new CadPolyLine(this.Points);
            return polyLine.GetArea();
        }
    }
}
