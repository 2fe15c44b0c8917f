/*
 * A fitting with one connection and a nominal-width range whose bounds may be null.
 */
namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    public interface IBelüftungsVentil:IFormstück
    {
        IGeometrieAnschlussDaten Anschluss { get; }

        int? VonNennweite { get; }

        int? BisNennweite { get; }
    }
}
