/*
 * Window entity whose shape is a CAD polyline; corner lookup, DHCI export and width changes all
 * work on indexed points of it.
 */
using System;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.Geometry;
using Talrovel.Interface.DHCI;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    [CadEntityRegistration("FensterEntity", "Fenster")]
    [Serializable]
    public class FensterEntity : VertikalesBauteilEntity
    {
        public override Point3d[] GetBauteilEckPunkte()
        {
            var poly = (GetCadObject() as CadPolyLine).PolylineCurve3d;
            Point3d[] points = new Point3d[4];
            for (int i = 0; i < points.Length; i++)
            {
                // Corner i is the fit point at index _Mapper[i], for i from 0 to 3.
                points[i] = poly.FitPointAt(FensterGraphic<FensterEntity>._Mapper[i]);
            }
            return points;
        }

        public IDHCIObjBtl CreateDhciObj(IDHCIPlan plan, string uWwertKurzBezeichnung)
        {
            // Points 1, 2, 6 and 5 form the outline, and the sign is "-" when Abzugsfläche is set.
            return plan.CreateDHCIObjBtl((string)_CadObject.Handle, Type.ToString(), uWwertKurzBezeichnung, Abzugsfläche ? "-" : "", 1.45, 0.88, false, null, Points[1].X, Points[1].Y, Points[2].X, Points[2].Y, Points[6].X, Points[6].Y, Points[5].X, Points[5].Y, 0.0);
        }

        public override void SetBreite(double breite)
        {
            Vector3d vStart = Points[1].GetVectorTo(Points[2]).GetNormal();
            Vector3d vEnd = Points[5].GetVectorTo(Points[6]).GetNormal();

            // With point 1 at (0,0), point 2 at (1,0) and breite 2, point 2 moves to (2,0); point
            // 3 then becomes the midpoint of the new points 2 and 6, and point 7 copies it.
            SetPoint(Points[1] + (vStart * breite), 2);
            SetPoint(Points[5] + (vEnd * breite), 6);
            SetPoint((Points[2] + Points[6].GetAsVector()) / 2.0, 3);
            SetPoint(Points[3], 7);
        }
    }
}
