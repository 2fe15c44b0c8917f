/*
 * Holds the flushing objects of one flushing system. CreateObject builds each object with the
 * system's repositories and a back-reference to this list, so the object's Number is its list
 * position plus one and its volume follows the system's flushing state.
 */
using System.Collections.Generic;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;

namespace Talrovel.Core.Simulation.Flushing
{
  /// <summary>
  /// Spülobjekt-Liste
  /// </summary>
  public class FlushingObjectList : List<FlushingObject>
  {
    readonly public FlushingSystem FlushingSystem;

    public FlushingObjectList(FlushingSystem flushingSystem)
    {
      FlushingSystem = flushingSystem;
    }

    /// <summary>
    /// Erzeugt ein neues Spülobjekt.
    /// </summary>
    /// <returns></returns>
    public FlushingObject CreateObject()
    {
      var result = new FlushingObject(FlushingSystem.SimulationCore.MaterialRepository, FlushingSystem.SimulationCore.ManufacturerRepository, this);
      // Adding before returning makes Number non-zero at once.
      Add(result);

      return result;
    }
  }
}
