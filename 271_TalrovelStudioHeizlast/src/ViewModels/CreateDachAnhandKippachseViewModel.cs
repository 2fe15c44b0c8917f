using System;
using System.Xml.Serialization;
using Teigha.Geometry;
using Talrovel.Studio.Engine.ViewModels;

namespace Talrovel.Studio.Heizlast.ViewModels
{
    /// <summary>
    /// ViewModel mit den benötigten Werten für die Eingabe der Neigung anhand der Kippachse
    /// </summary>
    [System.Serializable]
    public class CreateDachAnhandKippachseViewModel : DialogViewModel
    {
        /// <summary>
        /// holt oder setzt einen Wert der bestimmt ob dieses ViewModel gezeichnet werden darf
        /// </summary>
        [XmlIgnore]
        public bool IsEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// holt oder setzt die Achse
        /// </summary>
        [XmlIgnore]
        public LineSegment2d Achse
        {
            get;
            set;
        }

        /// <summary>
        /// holt oder setzt die Höhe des Punktes an dem die Neigung bestimmt wird
        /// </summary>
        [XmlIgnore] 
        public double HoeheNeigungsBestimmungsPunktDrawing
        {
            get;
            set;
        }

        /// <summary>
        /// holt oder setzt die Höhe der Kippachse für die Zeichnung
        /// </summary>
        [XmlIgnore] 
        public double HoeheKippAchseDrawing
        {
            get;
            set;
        }
        /// <summary>
        /// holt oder setzt die Höhe der Kippachse für die Eingabe in der DockableView
        /// </summary>
        public double HoeheKippachse
        {
            get;
            set;
        }

        /// <summary>
        /// setzt die Höhe des Punktes an dem die Neigung bestimmt wird
        /// </summary>
        /// <param name="value"></param>
        void SetHoeheNeigungsBestimmungsPunkt(double value)
        {
        }

        /// <summary>
        /// holt oder setzt die Höhe des Punktes an dem die Neigung bestimmt wird
        /// </summary>
        [XmlIgnore]
        public double HoeheNeigungsBestimmungsPunkt
        {
            get;
            set;
        }

        /// <summary>
        /// holt oder setzt die Neigung in Grad, durch welche die Kippachse geht
        /// </summary>
        public double Neigung
        {
            get;
            set;
        }

        /// <summary>
        /// holt oder setzt den Punkt an dem die Neigung bestimmt wird
        /// </summary>
        [XmlIgnore]
        public Point3d NeigungsBestimmungsPunkt
        {
            get;
            set;
        }

        /// <summary>
        /// Erstellt die Ebene
        /// </summary>
        /// <param name="neigung"></param>
        /// <returns></returns>
        public Plane CreatePlane(double neigung)
        {
            var neigungPoint2 = new Point3d(100, 0, 0);
            var neigungPoint3 = new Point3d(0, 100, HoeheNeigungsBestimmungsPunktDrawing);
            var neigungsPoint1 = new Point3d(0, 0, 0);
            var ebene = new Plane(neigungsPoint1, neigungPoint2, neigungPoint3);

            var myNgSinus = (neigung*Math.PI)/180;
            var highZ = Math.Tan(myNgSinus) * 100;
            var neigungPoint2New = new Point3d(100, 0, highZ);
            var lineForNeigung = new Line3d(neigungsPoint1, neigungPoint2New);
            var point = ebene.GetIntersectionWith(lineForNeigung);

            var neigungPoint3Prime = new Point3d(0, 100, point.Z);
            var neigungsPoint1Prime = new Point3d(0, 0, 0);
            var ebene1 = new Plane(neigungsPoint1, neigungPoint2, neigungPoint3Prime);

            var neigungP1 = new Point3d(0, 0, 0);
            var neigungP2 = new Point3d(100, 0, 0);
            var lineForNeigungPrime = new Line3d(neigungP1, neigungP2);

            var neigungsPoint3PrimePrime = ebene1.GetIntersectionWith(lineForNeigungPrime);
            var neigungsPoint31 = new Point3d(100, neigungsPoint3PrimePrime.Y, neigungPoint3Prime.Z);

            return new Plane(neigungP1, neigungPoint2, neigungsPoint31);
        }

        /// <summary>
        /// berechnet die Neigung damit die Kippachse nicht den y-wert ändert. 
        /// </summary>
        /// <returns></returns>
        public double GetNeigungForRotation()
        {
            const int yww = 100;
            const int zpx = 100;
            const int y0 = 0;
            const int x0 = 0;
            const int z0 = 0;
            var point21 = new Point3d(x0, yww, HoeheNeigungsBestimmungsPunktDrawing);
            var point22 = new Point3d(x0, yww, z0);
            var point31 = new Point3d(zpx, y0, z0);
            var point32 = new Point3d(zpx, y0, HoeheKippAchseDrawing);
            var bisquare = Math.Sqrt(((point22.Y - point21.Y)*(point22.Y - point21.Y)) + ((point22.Z - point21.Z)*(point22.Z - point21.Z)));
            var j23Square = ((point31.X - point32.X)*(point31.X - point32.X)) + ((point31.Y - point32.Y)*(point31.Y - point32.Y));
            var j23 = Math.Sqrt((point31.X - point32.X)*(point31.X - point32.X) + (point31.Y - point32.Y)*(point31.Y - point32.Y));

            var zaehler = (Math.Sqrt(Math.Pow(bisquare, 2)) - Math.Sqrt(Math.Pow(j23Square, 2)));
            var nenner = (2*bisquare*j23);

            var nneig = Math.Acos(zaehler/nenner);

            var phiD = 90*(Math.PI/180);
            var lambda = Math.Atan((HoeheNeigungsBestimmungsPunktDrawing-HoeheKippAchseDrawing)/100);
            var zaehler1 = (Math.Sin(lambda)*Math.Cos(nneig));
            var nenner1 = Math.Cos(lambda-phiD);

            var nneig1 = Math.Abs(Math.Atan(zaehler1/nenner1)*(180/Math.PI));
            return nneig1;
        }

        /// <summary>
        /// setzt die Höhe des Abgegriffenen Punktes
        /// </summary>
        public void SetHoeheAbgegriffenerPunkt()
        {
            SetHoeheNeigungsBestimmungsPunkt(NeigungsBestimmungsPunkt.Z);
        }

        /// <summary>
        /// setzt die Höhe der Kippachse
        /// </summary>
        public void SetHoeheKippachse()
        {
            HoeheKippAchseDrawing = HoeheKippachse;
            CalcHoeheNeigungsBestimmungsPunkt();
        }

        /// <summary>
        /// berechnet die Höhe des Punktes an dem die Neigung bestimmt wird
        /// </summary>
        public void CalcHoeheNeigungsBestimmungsPunkt()
        {
            var aus = GetDistancePunktAchse();
            var ablestand = Math.Abs(Math.Tan((Neigung*(Math.PI)/180)))*aus;
            HoeheNeigungsBestimmungsPunktDrawing = ablestand;
        }

        /// <summary>
        /// setzt die Kippachse anhand des ersten und letzten gewählten Punktes
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="endPoint"></param>
        public void SetKippachse(Point3d startPoint, Point3d endPoint)
        {
            Achse = new LineSegment2d(startPoint.Convert2d(), endPoint.Convert2d());
        }

        #region Private Methods

        internal double GetDistancePunktAchse()
        {
            var point31 = new Point3d(0, 0, 0);
            var point32 = new Point3d(100, 0, 0);
            var ebene1 =  new Plane(point31, point32, NeigungsBestimmungsPunkt);

            var neigungsPunkt = NeigungsBestimmungsPunkt;
            var point1 = new Point3d(neigungsPunkt.X, 0, neigungsPunkt.Z);
            var point2 = new Point3d(neigungsPunkt.X, 100, neigungsPunkt.Z);
            var line = new Line3d(point1, point2);
            var point = ebene1.GetIntersectionWith(line);
            var y = NeigungsBestimmungsPunkt.Y;
            var punktY = point.Y;

            var aus = Math.Abs(y - punktY);
            return aus;
        }

        /// <summary>
        /// berechnet die Höhe des Punktes an dem die Neigung bestimmt wird
        /// </summary>
        /// <returns></returns>
        double GetHoeheNeigungsBestimmungsPunkt()
        {
            var aus = GetDistancePunktAchse();
            var ablestand = Math.Abs(Math.Tan((Neigung * (Math.PI) / 180)))*aus;
            return ablestand;
        }

        /// <summary>
        /// holt die Neigung 
        /// </summary>
        /// <returns></returns>
        double GetNeigung()
        {
            return Neigung;
        }

        /// <summary>
        /// berechnet die Neigung damit die Kippachse nicht den y-wert ändert. 
        /// </summary>
        /// <param name="neigung"></param>
        /// <returns></returns>
        double GetNeigungForRotation(double neigung)
        {
            const int zww = 100;
            var yww = HoeheNeigungsBestimmungsPunktDrawing;
            const int y0 = 0;
            var z0 = Math.Tan((neigung * Math.PI) / 180) * zww;
            var zpx = Math.Sqrt(Math.Pow(zww,2) + Math.Pow(z0, 2));

            var nenner = Math.Sqrt((zpx * zpx) + (y0 * y0)) * Math.Sqrt((zpx - y0) * (zpx - y0) + 100 * 100);
            var phiArccos = (yww - 0) * (100) + (z0 - 0) * (0 - z0) + (zpx - 0) * (zpx - 0);
            var zaehler = phiArccos/nenner;
            var phi = Math.Acos(zaehler);

            var phiD = 90*(Math.PI/180);
            var lambda = Math.Tan(yww/zpx);
            var zaehler1 = (Math.Sin(lambda)*Math.Cos(phi));
            var nenner1 = Math.Cos(lambda-phiD);
            var nneig = Math.Atan(zaehler1/nenner1);
            return (nneig);
        }
        #endregion
    }
}
