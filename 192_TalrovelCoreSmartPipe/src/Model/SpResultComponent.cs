/*
 * Describes a component to insert: where, through its coordinate system, which ID and on which
 * layer; SmartPipeService collects these from the positioning step.
 */
using Teigha.Geometry;

namespace Talrovel.Core.SmartPipe.Model
{
    public class SpResultComponent
    {
        public SpResultComponent(CoordinateSystem3d coordinateSystem, string componentId, string insertionLayer)
        {
            CoordinateSystem = coordinateSystem;
            ComponentId = componentId;
            InsertionLayer = insertionLayer;
        }
        
        public CoordinateSystem3d CoordinateSystem { get; }

        public string ComponentId { get; }
        public string InsertionLayer { get; }
    }
}
