/*
 * Chooses which flowpaths a printout covers, stored as explicit integer values 0 to 3.
 */
namespace Talrovel.Core.Simulation.UI.Print
{
    public enum FlowpathListType
    {
        All = 0, //all
        Bad = 1, //bad
        MinTemp = 2, //min
        /// <summary>
        /// Die zu zeigende Teilmenge der zu druckenden Flowpaths ist explizit in Liste angegeben.
        /// </summary>
        List = 3
    }
}
