using Talrovel.Core.Simulation.Contracts.Model;
using Talrovel.Core.Simulation.Flushing;
using Talrovel.Core.Simulation.Symbols;
using System.Collections.Generic;

namespace Talrovel.Core.Simulation.Network
{
  /// <summary>
  /// Flowpath list
  /// </summary>
  public class FlowPathList : List<Flowpath>
  {
    #region Internal Members
    /// <summary>
    /// Füllt die FlowpathList mit Elementen aus der XML
    /// </summary>
    /// <param name="simulationCore"></param>
    /// <param name="boiler"></param>
    /// <param name="flushingSystem"></param>
    /// <param name="flowpathes"></param>
    /// <param name="sectionList"></param>
    internal void Load(SimulationCore simulationCore, Boiler boiler, FlushingSystem flushingSystem, flowpath[] flowpathes, SectionList sectionList)
    {
      foreach (var flowpath in flowpathes)
      {
        //Fertige Datenstruktur, enthält später sections mit deren Elementen
        Add(new Flowpath(simulationCore, boiler, flushingSystem, flowpath, sectionList));
      }
    }

    #endregion
  }
}
