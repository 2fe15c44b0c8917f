/*
 * A polyline-based primitive tagged with the hatch object type that adds a settable hatch pattern;
 * its constructors pass the points straight to the polyline base.
 */
using Teigha.DatabaseServices;
using Teigha.Geometry;

namespace Talrovel.Studio.CadApi.GraphicPrimitives
{
    public class CadHatch : CadPolyLine
    {
        /// <summary>
        /// The new modifier hides an inherited constant of the same name, so code that reads it
        /// through a CadHatch reference gets Hatch.
        /// </summary>
        public new const CadObjectType CADOBJECT_TYPE = CadObjectType.Hatch;

        private HatchPatternIndex _Pattern;

        public CadHatch() : base()
        {
        }

        public CadHatch(params Point3d[] points) : base(points)
        {
        }

        public CadHatch(Point3dCollection points) : base(points)
        {
        }

        /// <summary>
        /// Hatching type
        /// </summary>
        public override HatchPatternIndex HatchPattern
        {
            get
            {
                return _Pattern;
            }
            set
            {
                _Pattern = value;
            }
        }
    }
}
