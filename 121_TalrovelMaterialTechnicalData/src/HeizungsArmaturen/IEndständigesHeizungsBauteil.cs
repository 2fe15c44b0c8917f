/*
 * Marks a heating component at the end of a line, with exactly one geometric connection.
 */
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.HeizungsArmaturen
{
  public interface IEndständigesHeizungsBauteil : IProduktMitAnschlüssen
  {  
    IGeometrieAnschlussDaten AnschlussDaten { get; }
  }
}
