/*
 * Holds a chain of directed adapters together with its cost and flags. ErgänzeReduzierungen needs
 * Adapters to be set: it puts reduzierungen1 in front and reduzierungen2 behind. For example, [A,
 * B] with [R1] and [R2] becomes [R1, A, B, R2].
 */
using System.Linq;
using Talrovel.Material.TechnicalData.Exceptions;

namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
  public class AdapterKombination
  {
    public GerichteterAdapter[] Adapters { get; set; }
    public InvalidProductDataException Exception { get; set; }
    public double Kosten { get; set; }
    public bool HatNennweitenVerjüngung { get; set; }
    public void ErgänzeReduzierungen(GerichteterAdapter[] reduzierungen1, GerichteterAdapter[] reduzierungen2)
    {
      if (reduzierungen1 != null)
      {
        Adapters = reduzierungen1.Concat(Adapters).ToArray();
      }

      if (reduzierungen2 != null)
      {
        Adapters = Adapters.Concat(reduzierungen2).ToArray();
      }
    }
    public bool OptimaleKombinationGefunden { get; set; }

    /// <summary>
    /// Dreht die Kombination
    /// Ident mit:
    /// Errechneten Adaptern
    /// ErgänzeReduzierungen
    /// ergänzten Adaptern
    /// </summary>
    public void Drehe()
    {
      // Reverses the order and flips each adapter in place, so [R1, A, B, R2] becomes [R2, B, A,
      // R1] with swapped connections. Adapter objects shared with other arrays are flipped as
      // well.
      Adapters = Adapters.Reverse().ToArray();

      foreach (var adapter in Adapters)
      {
        adapter.Drehe();
      }
    }
  }
}
