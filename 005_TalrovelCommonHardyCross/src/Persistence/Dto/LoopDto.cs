/*
 * Serializable loop record: ordered node ids, pipe ids and a description.
 */
namespace Talrovel.Common.HardyCross.Persistence.Dto
{
  public class LoopDto
  {
    public string[] OrderedNodes { get; set; }
    public string[] PipeIds { get; set; }
    public string Description { get; set; }
  }
}
