/*
 * A marker that also stores an optional 3D position, where null means no position is set;
 * Browsable(false) hides it from property grids.
 */
using System.ComponentModel;
using Teigha.Geometry;

namespace Talrovel.Studio.EntityModel.Entities.MarkerEntities
{
    public abstract class PositionMarkerEntity : MarkerEntity
    {
        private Point3d? _markerPosition;

        [Browsable(false)]
        public Point3d? MarkerPosition
        {
            get { return _markerPosition; }
            set
            {
                _markerPosition = value;
            }
        }
    }
}
