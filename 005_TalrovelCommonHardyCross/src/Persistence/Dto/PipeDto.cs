/*
 * Serializable pipe record with start and end node ids, which default to a placeholder text, plus
 * flow, pressure loss and direction as text.
 */
namespace Talrovel.Common.HardyCross.Persistence.Dto
{
  public class PipeDto
  {
    private const string Undefined = "<undefined>";

    public string Id { get; set; }
    public string StartNodeId { get; set; } = Undefined;
    public string EndNodeId { get; set; } = Undefined;
    public double VolumeFlowInLtrPerHour { get; set; }
    public double PressureLossInHPa { get; set; }
    public string FluidDirection { get; set; }
  }
}
