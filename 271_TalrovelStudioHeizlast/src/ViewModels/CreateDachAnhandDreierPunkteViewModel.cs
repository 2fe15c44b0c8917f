using System.Linq;
using System.Xml.Serialization;
using Teigha.Geometry;
using Talrovel.Studio.Engine.ViewModels;

namespace Talrovel.Studio.Heizlast.ViewModels
{
    /// <summary>
    /// ViewModel die das Viewmodel für die Eingabe der Höhen-Daten enthält (z. B. Höhen auf anderen Punkten)
    /// </summary>
    [System.Serializable]
    public class CreateDachAnhandDreierPunkteViewModel : DialogViewModel
    {
        /// <summary>
        /// holt oder setzt die Höhe des ersten geklickten Punktes
        /// </summary>
        [XmlIgnore]
        public double HoehePunkt1
        {
            get;
            set;
        }
        /// <summary>
        /// holt oder setzt die Höhe des zweiten geklickten Punktes
        /// </summary>
        [XmlIgnore]
        public double HoehePunkt2
        {
            get;
            set;
        }
        /// <summary>
        /// holt oder setzt die Höhe des dritten geklickten Punktes
        /// </summary>
        [XmlIgnore]
        public double HoehePunkt3
        {
            get;
            set;
        }
        /// <summary>
        /// holt oder setzt die Neigung des Daches in Grad
        /// </summary>
        [XmlIgnore]
        public double Neigung
        {
            get;
            set;
        }

        /// <summary>
        /// holt oder setzt die Ebene die durch die Punkte verläuft.
        /// </summary>
        [XmlIgnore]
        public Plane Plane
        {
            get;
            set;
        }

        /// <summary>
        /// übernimmt die angeklickten 3 Punkte
        /// </summary>
        /// <param name="grippedPoints"></param>
        public void SetPoints(Point3d[] grippedPoints)
        {
            if (grippedPoints.Length == 3)
            {
                //these points will be sorted so that the z-value increases from point 1 to 3.
                var points = grippedPoints.OrderBy(p => p.Z).ToArray();
                var point1 = points[0];
                var point2 = points[1];
                var point3 = points[2];
                HoehePunkt1 = point1.Z;
                HoehePunkt2 = point2.Z;
                HoehePunkt3 = point3.Z;
            }
        }

        /// <summary>
        /// Berechnet aus den drei höhen den Dachneigung
        /// </summary>
        public void Calc()
        {
            if (!HoehePunkt1.Equals(0) &&
                !HoehePunkt2.Equals(0) &&
                !HoehePunkt3.Equals(0))
            {
                var points = new[] { HoehePunkt1, HoehePunkt2, HoehePunkt3 };
                var minHeight = points.Min();
                var maxHeight = points.Max();
                var unterkanteDachHoehe = minHeight;
                var firstPointIsTrufpunkt = HoehePunkt1 == unterkanteDachHoehe;
                var offset = 100.0 * (firstPointIsTrufpunkt ? 1 : -1);

                var point1 = new Point3d(0, 0, unterkanteDachHoehe);
                var point2 = new Point3d(100, 0, unterkanteDachHoehe);
                var point3 = new Point3d(0, offset, maxHeight);


                //davon wird die Ebene berechnet
                Plane = new Plane(point1, point2, point3);

                var tmpPoint1 = new Point3d(0, 0, unterkanteDachHoehe);
                var p2Height = unterkanteDachHoehe + (firstPointIsTrufpunkt ? maxHeight - minHeight : 0);
                var tmpPoint2 = new Point3d(100, 0, p2Height);
                var tmpLine = new Line3d(tmpPoint1, tmpPoint2);

                var pointsToDraw = Plane.GetIntersectionWith(tmpLine);
                if (pointsToDraw != Point3d.Origin)
                {
                    tmpPoint1 = new Point3d(pointsToDraw.X, pointsToDraw.Y, pointsToDraw.Z);
                    //alphaPrime:  der Winkel in Grad aus Punkt 1 und 2 (parallel zur X-Achse)
                    var  tmpPoint2Prime = new Point3d(100, pointsToDraw.Y, pointsToDraw.Z);
                    var alphaPrime = Calc3DAngle(tmpPoint1, tmpPoint2Prime);
                    Neigung = alphaPrime;
                }
            }
        }
    }
}
