/*
 * Extends CadPolyLine with an arrow size and a multi-text handle, adds the arrow size to the
 * inherited scale cycle, and hides the base object-type constant with its own.
 */
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.GraphicPrimitives
{
    public class CadLeader : CadPolyLine
    {
        private const double DefaultArrowSize = 0.1;
        public new const CadObjectType CADOBJECT_TYPE = CadObjectType.Leader;

        public CadLeader.CadLeaderScaleData LeaderScaleData;

        public double ArrowSize { get; set; }
        public string MultiTextHandle { get; set; }

        public CadLeader()
        {
            ArrowSize = DefaultArrowSize;
        }

        public CadLeader(params Point3d[] points) : base(points)
        {
            ArrowSize = DefaultArrowSize;
        }

        public CadLeader(Point3dCollection points) : base(points)
        {
            ArrowSize = DefaultArrowSize;
        }

        public override void InitScaleData()
        {
            base.InitScaleData();
            LeaderScaleData.LeaderArrowSize = ArrowSize;
        }

        public override void MultiplyScaleData(double scaleFactor)
        {
            // The base part is scaled first; the arrow size is scaled only when
            // DoNotUseAdapterScaleFactor is false, so 0.1 with factor 10 becomes 1.0.
            base.MultiplyScaleData(scaleFactor);
            if (DoNotUseAdapterScaleFactor)
                return;
            LeaderScaleData.LeaderArrowSize *= scaleFactor;
        }

        public override void DivideScaleData(double scaleFactor)
        {
            base.DivideScaleData(scaleFactor);
            if (DoNotUseAdapterScaleFactor)
                return;
            LeaderScaleData.LeaderArrowSize /= scaleFactor;
        }

        public override void AssignScaleData()
        {
            // Runs after the base has applied its own scale data; the arrow size is then copied
            // back from LeaderScaleData, which InitScaleData must have filled.
            base.AssignScaleData();
            ArrowSize = LeaderScaleData.LeaderArrowSize;
        }

        public struct CadLeaderScaleData
        {
            public double LeaderArrowSize;
        }
    }
}
