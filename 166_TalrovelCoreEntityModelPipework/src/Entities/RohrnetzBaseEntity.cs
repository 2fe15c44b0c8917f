/*
 * Abstract base for pipe-network entities that ties each assigned connection back to its owning
 * entity and offers direction helpers taken from the CAD object's rotation about Z. IsOnRightSide
 * needs GetCadObject to return a CadBlockReference, because any other result fails on the cast.
 */
namespace Talrovel.Core.EntityModel.Pipework.Entities
{
    using System.ComponentModel;

    using Talrovel.Core.CadApi.GraphicPrimitives;
    using Talrovel.Core.CadApi.TeighaExtensions;
    using Talrovel.Core.EntityModel.Enities;

    using Teigha.Geometry;

    public abstract class RohrnetzBaseEntity : CadEntity
    {
        private CadEntityConnection[] _connections;

        [Browsable(false), Category("Geometrische Daten")]
        public bool IstAutomatischEingebaut { get; set; }

        [Category("Technische Daten"), DisplayName("Anschlüsse"), Browsable(false)]
        public virtual CadEntityConnection[] Connections
        {
            get { return this._connections; }
            set
            {
                this._connections = value;
                // A null array leaves nothing to iterate.
                foreach (var c in this._connections ?? new CadEntityConnection[0])
                {
                    c.ParentEntity = this;
                }
            }
        }

        public bool IsOnRightSide(Point3d point)
        {
            var center = (this.GetCadObject() as CadBlockReference).GetBoundingLine2d().CenterPoint;
            var localXDirection = this.GetLocalXDirection();

            // The point is nudged 0.01 each way along local X, and it counts as right when the
            // forward-shifted point lies farther from the centre. With X along world X, centre
            // (0,0) and point (2,0), 2.01 is farther than 1.99, so the result is true.
            var rightSide = point + 0.01 * localXDirection;
            var leftSide = point - 0.01 * localXDirection;

            return (rightSide - center.GetAsVector()).GetAsVector().Length > (leftSide - center.GetAsVector()).GetAsVector().Length;
        }

        public virtual void RefreshConnectionPoints()
        {
        }

        private void _teilstreckendaten_TeilstreckendatenChanged(object sender, System.EventArgs e)
        {
            // The recalculation notice is skipped when there is no drawing or when the drawing is
            // blocking modify events.
            if (this.Drawing != null && !this.Drawing.BlockModifyEvents)
            {
                this.OnBerechnungsrelevanteDatenChanged();
            }
        }

        protected Vector3d GetLocalXDirection()
        {
            double angle = _CadObject.Matrix.GetRotationZ();
            return Vector3d.XAxis.RotateBy(angle, Vector3d.ZAxis);
        }

        protected Vector3d GetLocalYDirection()
        {
            return this.GetLocalXDirection().GetPerpendicularVector();
        }
    }
}
