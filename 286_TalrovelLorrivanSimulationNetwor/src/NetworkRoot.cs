/*
 * Network graph made of one startpoint, the endpoints and the sections, exposed through the
 * INetwork contract, with a list of all distinct node ids.
 */
using System;
using System.Linq;
using Talrovel.Lorrivan.Simulation.Contract.Network;

namespace Talrovel.Lorrivan.Simulation.Network
{
  [Serializable]
  public class NetworkRoot : INetwork
  {
    public NetworkRoot(NetworkStartpoint startpoint, NetworkEndpoint[] endpoints, NetworkSection[] sections)
    {
      Sections = sections;
      Startpoint = startpoint;
      Endpoints = endpoints;
    }

    public NetworkEndpoint[] Endpoints { get; }

    /// <summary>
    /// Explicit interface members build a new array on every access.
    /// </summary>
    INetworkEndpoint[] INetwork.Endpoints => Endpoints.OfType<INetworkEndpoint>().ToArray();

    public NetworkSection[] Sections { get; }

    INetworkSection[] INetwork.Sections => Sections.OfType<INetworkSection>().ToArray();

    public NetworkStartpoint Startpoint { get; }

    INetworkStartpoint INetwork.Startpoint => Startpoint;

    public PartId[] GetNodes()
    {
      // Gathers section start and end parts, endpoint ids and the startpoint id, then removes
      // duplicates, so a part shared by several sections appears once.
      return Sections.Select(s => s.StartingPart)
                     .Concat(Sections.Select(s => s.EndingPart))
                     .Concat(Endpoints.Select(ep => ep.Id))
                     .Concat(new[] { Startpoint.Id })
                     .Distinct()
                     .ToArray();
    }
  }
}
