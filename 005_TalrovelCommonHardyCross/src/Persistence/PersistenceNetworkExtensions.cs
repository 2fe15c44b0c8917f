/*
 * Maps a model network to its serializable records. Nodes, pipes and loops each become arrays of
 * plain records that refer to one another by id. A null collection becomes an empty array instead
 * of null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.HardyCross.Model;
using Talrovel.Common.HardyCross.Persistence.Dto;
using Talrovel.Common.HardyCross.Services;
using LoopDto = Talrovel.Common.HardyCross.Persistence.Dto.LoopDto;

namespace Talrovel.Common.HardyCross.Persistence
{
  public static class PersistenceNetworkExtensions
  {
    public static NetworkDto ToDto(this Network network)
    {
      // Nodes and loops go through private helpers, while pipes go through the public extension,
      // so a pipe list can also be converted on its own.
      return new NetworkDto(GetNodeDtos(network.Nodes), network.Pipes.ToDto(), GetLoopDtos(network.Loops));
    }

    public static PipeDto[] ToDto(this IEnumerable<Pipe> pipes)
    {
      return GetPipeDtos(pipes);
    }

    private static LoopDto[] GetLoopDtos(IEnumerable<Loop> loops)
    {
      if (loops == null)
        return Array.Empty<LoopDto>();

      // Loops keep their node order, but nodes and pipes are stored only as ids.
      return loops.Select(l => new LoopDto
      {
        OrderedNodes = l.OrderedNodes.Select(n => n.Id).ToArray(),
        PipeIds = l.Pipes.Select(p => p.Id).ToArray(),
        Description = l.Description
      }).ToArray();
    }

    private static PipeDto[] GetPipeDtos(IEnumerable<Pipe> pipes)
    {
      if (pipes == null)
        return Array.Empty<PipeDto>();

      // The direction is stored as its enum name, the flow in l/h and the loss in hPa.
      return pipes.Select(pipe => new PipeDto
      {
        Id = pipe.Id,
        StartNodeId = pipe.StartNode.Id,
        EndNodeId = pipe.EndNode.Id,
        FluidDirection = pipe.FluidDirection.ToString(),
        VolumeFlowInLtrPerHour = pipe.Volumenstrom.InLtrProH,
        PressureLossInHPa = pipe.Druckverlust.InHPa
      }).ToArray();
    }

    private static NodeDto[] GetNodeDtos(IEnumerable<Node> nodes)
    {
      if (nodes == null)
        return Array.Empty<NodeDto>();

      // The external flow is stored in l/h.
      return nodes.Select(node => new NodeDto
      {
        Id = node.Id,
        ExternalVolumeFlowInLtrPerHour = node.ExternalVolumeFlow.InLtrProH
      }).ToArray();
    }
  }
}
