/*
 * A two-connection fitting with FormstückZusatz data that also names its smallest and largest
 * connections.
 */
namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    public interface IAdapter:IFormstückMit2Anschlüssen, IFormstückZusatz
    {
        IGeometrieAnschlussDaten KleinsterAnschluss { get; }

        IGeometrieAnschlussDaten GrößsterAnschluss { get;  }
    }
}
