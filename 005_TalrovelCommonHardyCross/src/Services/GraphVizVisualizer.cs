/*
 * Turns a pipe network, or just a set of pipes, into GraphViz DOT text. Domain objects are first
 * converted to DTOs, so all output comes from the DTO overloads. The network view puts a filled
 * EXT node, node declarations and pipe edges first, then green tapered edges from EXT for external
 * flows, then coloured loop cycles. The pipe-only view writes pipe edges alone.
 */
using System.Linq;
using System.Text;
using Talrovel.Common.HardyCross.Model;
using Talrovel.Common.HardyCross.Persistence;
using Talrovel.Common.HardyCross.Persistence.Dto;
using JetBrains.Annotations;

namespace Talrovel.Common.HardyCross.Services;

public static class GraphVizVisualizer
{
    /// <summary>
    /// Loop colours repeat through this palette; with five entries the sixth loop (index 5, 5 % 5 =
    /// 0) is red again.
    /// </summary>
    private static readonly string[] LoopColorsNames = { "red", "darkorchid", "chartreuse3", "darkorange", "cornflowerblue" };

    public static string CreateGraph([NotNull] Network network)
    {
        var networkDto = network.ToDto();
        return CreateGraphDto(networkDto);
    }

    public static string CreateGraphDto([NotNull] NetworkDto network)
    {
        var stringBuilder = new StringBuilder();

        stringBuilder.AppendLine("digraph {");

        // Define shape of extern node.
        stringBuilder.AppendLine("  \"EXT\" [style=filled]");

        // Node definitions
        foreach (var nodeDto in network.NodeDtos)
        {
            stringBuilder.AppendLine($"  \"{nodeDto.Id}\"");
        }

        // Pipe definitions
        foreach (var pipeDto in network.PipeDtos)
        {
            stringBuilder.AppendLine(CreateLine(pipeDto));
        }

        // Connection to outside
        foreach (var nodeDto in network.NodeDtos)
        {
            // A node with zero external flow gets no EXT edge; any nonzero value, including a
            // negative one, gets one.
            if (nodeDto.ExternalVolumeFlowInLtrPerHour == 0)
                continue;

            stringBuilder.AppendLine($"  \"EXT\" -> \"{nodeDto.Id}\" [penwidth=8,color=green,style=tapered,label=\"vs={nodeDto.ExternalVolumeFlowInLtrPerHour} l/h\"]");
        }

        // Add loop definitions
        var loopColor = 0;
        // A null loop list is allowed and simply yields no loop edges.
        if (network.LoopDtos != null)
        {
            foreach (var loopsDto in network.LoopDtos)
            {
                var nodeIds = loopsDto.OrderedNodes.ToArray();
                for (var i = 0; i < nodeIds.Length; i++)
                {
                    var id = nodeIds[i];
                    // The last node wraps to the first so each loop is drawn closed: nodes A, B, C
                    // give A→B, B→C and C→A.
                    var nextId = i == nodeIds.Length - 1 ? nodeIds[0] : nodeIds[i + 1];
                    // When a loop has no description, the label shows its zero-based loop index
                    // instead.
                    stringBuilder.AppendLine($"  \"{id}\" -> \"{nextId}\" [penwidth=5,style=tapered,color={GetLoopColorName(loopColor)},label=\"loop\n{loopsDto.Description ?? loopColor.ToString()}\"]");
                }

                // The index grows once per loop, not per edge, so every edge of one loop shares a
                // colour.
                loopColor++;
            }
        }

        stringBuilder.AppendLine("}");
        return stringBuilder.ToString();
    }

    private static string GetLoopColorName(int k)
    {
        return LoopColorsNames[k % LoopColorsNames.Length];
    }

    public static string CreateGraph([NotNull] Pipe[] pipes)
    {
        var pipeDtos = pipes.ToDto();
        return CreateGraph(pipeDtos);
    }

    /// <summary>
    /// This view has no EXT node, no external-flow edges and no loops.
    /// </summary>
    public static string CreateGraph([NotNull] PipeDto[] pipeDtos)
    {
        var stringBuilder = new StringBuilder();

        stringBuilder.AppendLine("digraph {");

        foreach (var pipe in pipeDtos)
        {
            stringBuilder.AppendLine(CreateLine(pipe));
        }

        stringBuilder.AppendLine("}");
        return stringBuilder.ToString();
    }

    private static string CreateLine(PipeDto pipe)
    {
        return $"  \"{pipe.StartNodeId}\" -> \"{pipe.EndNodeId}\" [label=\"{pipe.Describe()}\"]";
    }

    /// <summary>
    /// Each label shows the pipe id, volume flow, pressure loss and flow direction, one to a line.
    /// </summary>
    internal static string Describe(this PipeDto p) => $" Id={p.Id}\nvs={p.VolumeFlowInLtrPerHour} l/h\n Δp={p.PressureLossInHPa}\n{p.FluidDirection}";
}
