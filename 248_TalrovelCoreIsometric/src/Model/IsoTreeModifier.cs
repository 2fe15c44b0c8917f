/*
 * Static helpers for changing an IsoTree after it is built. ShrinkLines returns the tree it is
 * given.
 */
namespace Talrovel.Core.Isometric.Model
{
    using Talrovel.Core.Isometric.Model;
    using Talrovel.Core.BauteilLibrary.Model;
    using Talrovel.Api.Upw;

    public static class IsoTreeModifier
    {
        private static string GetPositionAsString(Vec3d p) => $"({p.X:0.000}; {p.Y:0.000}; {p.Z:0.000})";

        /// <summary>
        /// Returns d itself, so no node or delta is changed whatever s is.
        /// </summary>
        public static IsoTree ShrinkLines(IsoTree d, double s)
        {
            return d;
        }

        private static Vec3d ToVec3d(UpwPosition p) => new Vec3d(p.X, p.Y, p.Z);
    }

}
