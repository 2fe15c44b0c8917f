/*
 * Describes a backflow closure by its nominal size, faecal-water suitability, number of flaps, and
 * inlet and outlet connections.
 */
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.KlappenBlendenVolumenstromregler
{
  public interface IRückstauVerschluss : IProduktMitAnschlüssen
  {
    int Nennweite { get; }
    bool Fäkalienhaltig { get; }
    int AnzahlKlappen { get; }

    IGeometrieAnschlussDaten Eingang { get; }
    IGeometrieAnschlussDaten Ausgang { get; }
  }
}
