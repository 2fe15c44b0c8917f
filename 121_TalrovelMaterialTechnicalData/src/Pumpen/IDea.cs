/*
 * Extends the pump contract with a control mode and one connection.
 */
using Talrovel.Material.TechnicalData.RohreFormstücke;


namespace Talrovel.Material.TechnicalData.Pumpen
{
  public interface IDea : IPumpBase
  {
    DeaRegelung Regelung { get; }
    IGeometrieAnschlussDaten Anschluss { get; }
  }
}
