/*
 * Holds a name and an array of flowpath ids, both set once in the constructor; the array is stored
 * as passed, not copied, so a caller that changes it later changes this object too.
 */
namespace Talrovel.Api.Upw.HydraulicMap
{
    public class CirculationSystem
    {
        public CirculationSystem(string name, string[] flowpathIds)
        {
            Name = name;
            FlowpathIds = flowpathIds;
        }

        public string[] FlowpathIds { get; }

        public string Name { get; }
    }
}
