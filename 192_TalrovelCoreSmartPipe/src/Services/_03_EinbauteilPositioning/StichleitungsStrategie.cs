/*
 * Fallback strategy that attaches directly at the connection position. It performs no checks,
 * places no component and lays no pipes, so it yields a result whenever it is tried.
 */
using Talrovel.Core.SmartPipe.Model;
using Teigha.Geometry;

namespace Talrovel.Core.SmartPipe.Services._03_EinbauteilPositioning
{
    internal class StichleitungsStrategie : PositioningStrategie
    {
        private readonly Point3d _connectionPosition;

        public StichleitungsStrategie(Point3d connectionPosition)
        {
            _connectionPosition = connectionPosition;
        }

        public override EinbauteilPositioningResult TryGetEinbauteilPositioningResult()
        {
            return new EinbauteilPositioningResult(null, new SpPipe[0], _connectionPosition,
                null);
        }
    }
}
