/*
 * Pairs a 3D position with a medium, both settable only inside the class, so a network node can be
 * matched or created for that point and medium; the debugger shows the node ID derived from both.
 */
using System.Diagnostics;
using System.Windows.Media.Media3D;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.PipeNetwork.Model
{
    [DebuggerDisplay("{NetworkNode.GetNodeId(Position, Medium)}")]
    public class PointWithMedium
    {
        public Point3D Position { get; private set; }
        public Medium Medium { get; private set; }

        /// <summary>
        /// Constructors without a medium use Medium.Unspecified, and the parameterless one also
        /// uses the origin.
        /// </summary>
        public PointWithMedium() : this(new Point3D(), Medium.Unspecified) { }
        public PointWithMedium(double x, double y, double z) : this(new Point3D(x, y, z), Medium.Unspecified) { }
        public PointWithMedium(double x, double y, double z, Medium medium) : this(new Point3D(x, y, z), medium) { }

        public PointWithMedium(Point3D position, Medium medium)
        {
            Position = position;
            Medium = medium;
        }
    }
}
