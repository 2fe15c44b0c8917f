/*
 * Serializable network snapshot that bundles node, pipe and loop records. The pipe and loop arrays
 * can only be set through the constructor.
 */
namespace Talrovel.Common.HardyCross.Persistence.Dto
{
  public class NetworkDto
  {
    public NetworkDto(NodeDto[] nodeDtos, PipeDto[] pipeDtos, LoopDto[] loopDtos)
    {
      NodeDtos = nodeDtos;
      PipeDtos = pipeDtos;
      LoopDtos = loopDtos;
    }

    public NodeDto[] NodeDtos { get; set; }
    public PipeDto[] PipeDtos { get; }
    public LoopDto[] LoopDtos { get; }
  }
}
