/*
 * Serializable node record: an id and an external flow, which defaults to zero.
 */
namespace Talrovel.Common.HardyCross.Persistence.Dto
{
  public class NodeDto
  {
    public string Id { get; set; }
    public double ExternalVolumeFlowInLtrPerHour { get; set; } = 0;
  }
}
