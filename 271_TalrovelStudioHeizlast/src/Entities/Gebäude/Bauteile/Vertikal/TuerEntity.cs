/*
 * Handles a door's seven-point outline: points 0 to 3 are the opening's corners on the two wall
 * faces, 4 repeats point 0, 5 is the leaf tip and 6 repeats point 1. Width changes rebuild this
 * outline, and the plan object is built from it.
 */
namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    using Talrovel.Core.CadApi.GraphicPrimitives;
    using Talrovel.Core.EntityModel.Enities;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Teigha.Geometry;

    [Serializable]
    [CadEntityRegistration("TuerEntity", "Tür")]
    public class TuerEntity : VertikalesBauteilEntity
    {
        /// <summary>
        /// Takes only the first four fit points, which are the opening corners, so the leaf points
        /// 4 to 6 stay out of the corner list.
        /// </summary>
        public override Point3d[] GetBauteilEckPunkte()
        {
            PolylineCurve3d curve = ((CadPolyLine)this.GetCadObject()).PolylineCurve3d;
            Point3d[] pointDurchgang = new Point3d[4];

            for (int i = 0; i < pointDurchgang.Length; i++)
            {
                pointDurchgang[i] = curve.FitPointAt(i);
            }

            return pointDurchgang;
        }

        /// <summary>
        /// Unlike the base CreateDhciBtl, this passes a fixed height of 2.01 and the corners in the
        /// order 1, 2, 6, 5, so Points must hold all seven entries.
        /// </summary>
        public Talrovel.Interface.DHCI.IDHCIObjBtl CreateDhciObj(Talrovel.Interface.DHCI.IDHCIPlan plan, string uWwertKurzBezeichnung)
        {
            return plan.CreateDHCIObjBtl(
                (string)this._CadObject.Handle, 
                this.Type.ToString(), 
                uWwertKurzBezeichnung, 
                this.Abzugsfläche ? "-" : "", 
                2.01, // Höhe 
                0.0, // Zuschlag 
                false, 
                null, 
                this.Points[1].X, 
                this.Points[1].Y, 
                this.Points[2].X,
                this.Points[2].Y, 
                this.Points[6].X, 
                this.Points[6].Y, 
                this.Points[5].X, 
                this.Points[5].Y, 
                0.0);
        }

        /// <summary>
        /// Anchors points 0 and 3 and sets the width along each face's own direction. The leaf goes
        /// the same width from point 0, in the direction from 3 to 0. Example: corners (0,0),
        /// (1,0), (1,0.2), (0,0.2) with width 0.9 give (0.9,0), (0.9,0.2) and leaf (0,-0.9).
        /// </summary>
        public override void SetBreite(double breite)
        {
            var dirFirstPoint = this.Points[0].GetVectorTo(this.Points[1]).GetNormal();
            var dirSecondPoint = this.Points[3].GetVectorTo(this.Points[2]).GetNormal();
            var verp = this.Points[3].GetVectorTo(this.Points[0]).GetNormal();

            this.Points = new[]
            {
                this.Points[0],
                this.Points[0] + dirFirstPoint * breite,
                this.Points[3] + dirSecondPoint * breite,
                this.Points[3],
                this.Points[0],
                this.Points[0] + verp * breite,
                this.Points[0] + dirFirstPoint * breite,
            };
        }

        [Browsable(false), XmlIgnore]
        public Vector3d TuerBlatt
        {
            get { return this.Points[5] - this.Points[0]; }
        }

        [Browsable(false), XmlIgnore]
        public Vector3d TuerOeffnung
        {
            get { return this.Points[1] - this.Points[0]; }
        }
    }
}
