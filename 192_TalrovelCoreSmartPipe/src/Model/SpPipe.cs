using Teigha.Geometry;

namespace Talrovel.Core.SmartPipe.Model
{
    public class SpPipe : SpResultPipe
    {
        /// <param name="handle">Handle of the original Teigha pipe entity</param>
        public SpPipe(string handle, string layerId, Point3d startPoint, Point3d endPoint) : base(layerId, startPoint,
            endPoint)
        {
            Handle = handle;
        }

        public string Handle { get; }
    }
}
