/*
 * Sets initial volume flows by running the outside-in initializer on the network, then checks the
 * node equations against the result.
 */
using Talrovel.Common.HardyCross.Model;

namespace Talrovel.Common.HardyCross.Services
{
  public class VolumeFlowInitializer : IVolumeFlowInitializer
  {
    public void InitVolumeFlows(Network network)
    {
      var initializer = new OutsideInVolumeFlowInitializer(network);
      initializer.Run();

      NetworkExtensions.CheckNodeEquations(network);
    }
  }
}
