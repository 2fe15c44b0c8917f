/*
 * Builds the pipes that join one or two connection positions of a component to a matching pipe.
 * For each position, a vertical line through it finds the target point on the matching pipe. An
 * L-shaped route of two legs is then laid out, vertical first or horizontal first as the component
 * data provider says, but always horizontal first when the connection sits in plan straight above
 * or below the pipe. Legs that come out too short are dropped. On chamferable layers the leg that
 * reaches the pipe is cut back, and a short slanted piece closes the gap. The result gathers the
 * new pipes, one recorded connection point per position and any warnings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Talrovel.Core.SmartPipe.Model;
using Talrovel.Core.SmartPipe.Model.Provider;
using Teigha.Geometry;

namespace Talrovel.Core.SmartPipe.Services._04_AnbindungsPipesGenerierung;

internal class AnbindungsPipesGenerierungsService
{
    /// <summary>
    /// Tolerance of 0.01 for testing whether a point lies on the matching segment and whether the
    /// vertical line through the connection meets it.
    /// </summary>
    private readonly Tolerance _pointCompareTolerance = new(.01, .01);
    /// <summary>
    /// Legs at or below 0.001 are taken as zero length and dropped without a warning. The same
    /// value is the height tolerance for the midpoint check below.
    /// </summary>
    private const double PointEqualTolerance = 0.001;
    /// <summary>
    /// No leg shorter than this is generated. Lengths between 0.001 and 0.01 raise a warning
    /// instead.
    /// </summary>
    private const double MinimalPipeLengthInMeter = 0.01;
    /// <summary>
    /// How far the chamfer pulls the leg back and moves the joint along the matching pipe.
    /// </summary>
    private const double FasenLängeInMeter = 0.10;
    
    /// <summary>
    /// Erstellt die Leitungen, die die matching pipe mit den Anbindepositionen verbinden.
    /// </summary>
    /// <param name="anbindungsPosition1">der erste Anbindepunkt.</param>
    /// <param name="anbindungsPosition2">ggf. der zweite Anbindepunkt.</param>
    /// <param name="matchingPipe">die matching pipe.</param>
    /// <param name="componentId">die Component ID des anzubindenden Bauteils.</param>
    /// <param name="connection">die Connection, an der das anzubindende Bauteil angebunden ist.</param>
    /// <param name="componentDataProvider">der ComponntenDataProvider.</param>
    /// <param name="chamferableLayers">die Layer, die gefast werden Können.</param>
    /// <returns>gibt das AnbindungsPipesGenerierungsResult zurück.</returns>
    public AnbindungsPipesGenerierungsResult GetGeneratedPipes(
        Point3d anbindungsPosition1,
        Point3d? anbindungsPosition2,
        SpPipe matchingPipe,
        string componentId,
        SpConnection connection,
        IComponentDataProvider componentDataProvider,
        IReadOnlyCollection<string> chamferableLayers)
    {
        var messages = new List<SpMessage>();
        var generatedPipes = new List<SpResultPipe>();
        var stockwerksAnbindePositionen = new List<SpAnbindePosition>();
        
        // The optional second position makes the loop run twice, and each position gets its own
        // route and its own SpAnbindePosition.
        var anbindungsPositionen = new List<Point3d>() { anbindungsPosition1 };

        if (anbindungsPosition2 != null)
        {
            anbindungsPositionen.Add(anbindungsPosition2.Value);
        }
        
        // 3D
        var matchingPipeLineSeg = new LineSegment3d(matchingPipe.StartPoint, matchingPipe.EndPoint);

        foreach (var anbindungsPosition in anbindungsPositionen)
        {
            LineSegment3d firstLineSegment;
            LineSegment3d secondLineSegment;
            
            // Fetched per position, because the check below may override it for the current
            // position only.
            var anbindeLeitungsTyp =
                componentDataProvider.GetAnbindeLeitungsTyp(componentId);

            // Wenn connection über / unter eine Leitung liegt, muss die Anbindeleitung unbedingt immer erst
            // horizontal verlaufen.
            if (IsConnectionAboveOrUnderMatchingLine(connection.Position,
                    new LineSegment3d(matchingPipe.StartPoint, matchingPipe.EndPoint)))
            {
                anbindeLeitungsTyp = AnbindeLeitungsTyp.FirstHorizontal;
            }
            
            // Closest points between the unbounded vertical line through the position and the
            // matching segment. The one lying on the segment within 0.01 becomes the route's
            // target.
            var nearestPointsOnLines =
                new Line3d(anbindungsPosition, Vector3d.ZAxis).GetClosestPointTo(matchingPipeLineSeg);
            
            if (nearestPointsOnLines == null)
            {
                // NoNullAllowedException, from System.Data, signals that no target point on the
                // pipe was found.
                throw new NoNullAllowedException();
            }
            
            var nearestPointOnMatchingPipe = nearestPointsOnLines.FirstOrDefault(p => matchingPipeLineSeg.IsOn(p.Point, _pointCompareTolerance));
            if (nearestPointOnMatchingPipe == null)
            {
                throw new NoNullAllowedException();
            }

            // Kept in its own variable because a chamfer later moves the recorded joint away from
            // this point.
            var endpunktMatchingPipe = nearestPointOnMatchingPipe.Point;
            switch (anbindeLeitungsTyp)
            {
                // Example: position (2,3,5) and pipe point (2,0,1) give a first leg
                // (2,3,5)->(2,3,1) and a second leg (2,3,1)->(2,0,1).
                case AnbindeLeitungsTyp.FirstVertical:
                    firstLineSegment = new LineSegment3d(anbindungsPosition, new Point3d(anbindungsPosition.X, anbindungsPosition.Y, nearestPointOnMatchingPipe.Point.Z));
                    secondLineSegment = new LineSegment3d(firstLineSegment.EndPoint, endpunktMatchingPipe);
                    break;
                // Runs at the position's height to the spot above or below the pipe point, then
                // vertically onto it.
                case AnbindeLeitungsTyp.FirstHorizontal:
                    firstLineSegment = new LineSegment3d(anbindungsPosition, new Point3d(nearestPointOnMatchingPipe.Point.X, nearestPointOnMatchingPipe.Point.Y, anbindungsPosition.Z));
                    secondLineSegment = new LineSegment3d(firstLineSegment.EndPoint, endpunktMatchingPipe);
                    break;
                // Any other type from the provider is not handled and throws.
                default:
                    throw new NotImplementedException();
            }

            bool firstLineSmallerThenMinimalPipeLenght = false;
            bool secondLineSmallerThenMinimalPipeLenght = false;
            
            // wenn beide Linien kürzer sind, als die Minimale Leitungslänge, gib eine Message aus.
            if (firstLineSegment.Length < MinimalPipeLengthInMeter)
            {
                // Only lengths between 0.001 and 0.01 count as a warning case. A leg of about zero
                // length, as when the position already sits at the pipe's height, simply
                // disappears.
                if (firstLineSegment.Length > PointEqualTolerance)
                {
                    firstLineSmallerThenMinimalPipeLenght = true;
                }
                // In both cases the leg is not generated.
                firstLineSegment = null;
            }

            if (secondLineSegment.Length < MinimalPipeLengthInMeter)
            {
                if (secondLineSegment.Length > PointEqualTolerance)
                {
                    secondLineSmallerThenMinimalPipeLenght = true;
                }
                secondLineSegment = null;
            }
            
            LineSegment3d fastLine = null;
            // A warning skips chamfering for this position, but any legs that are long enough are
            // still added below.
            if (firstLineSmallerThenMinimalPipeLenght || secondLineSmallerThenMinimalPipeLenght)
            {
                var message = new SpMessage("Das Bauteil '" + componentId + "' konnte nicht angebunden werden, da für die Anbindung Leitungen mit einer Länge kleiner als " +
                                                  (MinimalPipeLengthInMeter *100).ToString() + " cm generiert werden müssten.", SpMessageLevel.Warning);
                
                messages.Add(message);
            }
            else if(chamferableLayers.Contains(connection.LayerId))
            {
                // The leg that actually reaches the matching pipe is chamfered: the second one if
                // it survived, otherwise the first.
                AnfasenResult anfasenResult = null;

                if (secondLineSegment != null)
                {
                    // Example: pipe (-5,0,0) to (5,0,0) and leg (0,1,0)->(0,0,0). The leg then
                    // ends at (0,0.1,0), and the slanted piece runs to (0.1,0,0) on the pipe.
                    anfasenResult = this.Anfasen(secondLineSegment, matchingPipeLineSeg, FasenLängeInMeter);
                    if (anfasenResult.Success)
                    {
                        secondLineSegment = new LineSegment3d(secondLineSegment.StartPoint, anfasenResult.EndpunktZuVerkürzendeLinie);
                    }
                }
                else if (firstLineSegment != null)
                {
                    anfasenResult = this.Anfasen(firstLineSegment, matchingPipeLineSeg, FasenLängeInMeter);
                    if (anfasenResult.Success)
                    {
                        secondLineSegment = new LineSegment3d(firstLineSegment.StartPoint, anfasenResult.EndpunktZuVerkürzendeLinie);
                    }
                }

                // The slanted piece runs from the shortened leg end to the shifted point on the
                // matching pipe.
                if (anfasenResult?.Success == true)
                {
                    fastLine = new LineSegment3d(anfasenResult.EndpunktZuVerkürzendeLinie, anfasenResult.PunktAufAnbindungsLinie);
                }
            }

            // if position is equal to middle of matching pipe, remove horizontal line
            if (Math.Abs(anbindungsPosition.Z - matchingPipe.MidPoint.Z) < PointEqualTolerance && secondLineSegment != null)
            {
                // The first leg is dropped so that only the second leg is generated for a position
                // at the height of the pipe's midpoint.
                firstLineSegment = null;
            }   
            
            // All generated pipes take the matching pipe's layer. They are added in the order
            // first leg, slanted piece, second leg.
            if (firstLineSegment != null)
            {
                generatedPipes.Add(new SpResultPipe(matchingPipe.LayerId, firstLineSegment.StartPoint, firstLineSegment.EndPoint));
            }

            if (fastLine != null)
            {
                generatedPipes.Add(new SpResultPipe(matchingPipe.LayerId, fastLine.StartPoint, fastLine.EndPoint));
                // The connection point recorded on the matching pipe moves to the end of the
                // slanted piece.
                endpunktMatchingPipe = fastLine.EndPoint;
            }
            
            if (secondLineSegment != null)
            {
                generatedPipes.Add(new SpResultPipe(matchingPipe.LayerId,secondLineSegment.StartPoint, secondLineSegment.EndPoint));
            }
            
            // One entry is recorded per position, even when a warning was raised for it.
            var anbindePosition = new SpAnbindePosition(endpunktMatchingPipe, matchingPipe, connection);
            stockwerksAnbindePositionen.Add(anbindePosition);
        }
        
        return new AnbindungsPipesGenerierungsResult(generatedPipes, stockwerksAnbindePositionen, messages); 
    }

    /// <summary>
    /// Prüft, ob der Anbindepunkt über oder unter der matching pipe liegt.
    /// </summary>
    private bool IsConnectionAboveOrUnderMatchingLine(Point3d connectionPosition, LineSegment3d matchingLineSegment)
    {
        // If the vertical line through the connection meets the matching segment within 0.01, the
        // connection lies in plan on the pipe.
        var line = new Line3d(connectionPosition, Vector3d.ZAxis);
        var intersections = matchingLineSegment.IntersectWith(line, _pointCompareTolerance);

        // A null result is treated as no intersection.
        if (intersections == null)
        {
            return false;
        }

        return intersections.Length >= 1;
    }

    /// <summary>
    /// Kürzt die Zu verkürzende Linie, sodass zwischen dieser Linie und der Anbindungslinie eine gefastete Linie entsteht.
    /// </summary>
    private AnfasenResult Anfasen(LineSegment3d zuVerkürzendeLinie, LineSegment3d anbindungsLinie,
        double falsenLängeInMeter)
    {
        // Unit directions: the joint moves along the matching pipe, and the leg is pulled back
        // along its own direction.
        var anbGetNormal = anbindungsLinie.Direction.GetNormal();
        var zuVerkürzendeLinieNormal = zuVerkürzendeLinie.Direction.GetNormal();
        
        // Runs from the leg's end to the matching pipe's end point. Its length limits how far the
        // joint may move along the pipe.
        var schnrägeLinie = new LineSegment3d(zuVerkürzendeLinie.EndPoint, anbindungsLinie.EndPoint);
        
        var falseLen = falsenLängeInMeter;

        // At least 0.11 m (chamfer length plus minimal length) must remain towards the pipe end.
        // For example, a leg ending 0.05 m before the pipe end gets no chamfer.
        if (schnrägeLinie.Length - falseLen < MinimalPipeLengthInMeter)
        {
            return new AnfasenResult(false);
        }
        
        var verkürzteSchnrägeLinie =
            new LineSegment3d(schnrägeLinie.StartPoint + (anbGetNormal * falseLen), schnrägeLinie.EndPoint);

        // Likewise, the leg must be at least 0.11 m long so that a piece of minimal length is left
        // after cutting it back.
        if (zuVerkürzendeLinie.Length - falseLen < MinimalPipeLengthInMeter)
        {
            return new AnfasenResult(false);
        }

        var verkürzteZuVerkürzendeLinie =
            new LineSegment3d(zuVerkürzendeLinie.StartPoint, zuVerkürzendeLinie.EndPoint - (zuVerkürzendeLinieNormal * falseLen));
        
        // The point on the matching pipe is passed first, then the new leg end.
        return new AnfasenResult(true, verkürzteSchnrägeLinie.StartPoint, verkürzteZuVerkürzendeLinie.EndPoint);
    }
    
    /// <summary>
    /// Speichert das Ergebniss des Anfasens.
    /// </summary>
    internal class AnfasenResult
    {
        public AnfasenResult(bool success, Point3d punktAufAnbindungsLinie, Point3d endpunktZuVerkürzendeLinie)
        {
            Success = success;
            PunktAufAnbindungsLinie = punktAufAnbindungsLinie;
            EndpunktZuVerkürzendeLinie = endpunktZuVerkürzendeLinie;
        }

        /// <summary>
        /// Failure result with both points set to Origin. The caller checks Success before reading
        /// them.
        /// </summary>
        public AnfasenResult(bool success)
        {
            Success = false;
            PunktAufAnbindungsLinie = Point3d.Origin;
            EndpunktZuVerkürzendeLinie = Point3d.Origin;
        }

        public bool Success { get; }
        public Point3d PunktAufAnbindungsLinie { get; }
        public Point3d EndpunktZuVerkürzendeLinie { get; }
    }
}
