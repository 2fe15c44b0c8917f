/*
 * Gives an adapter a direction. When IstGedreht is true, Anschluss1 and Anschluss2 return the
 * wrapped adapter's connections swapped, so Drehe reverses the adapter without changing it. A null
 * Adapter makes both connections null.
 */
namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
  public class GerichteterAdapter
  {
    public GerichteterAdapter(IAdapter adapter, bool istGedreht)
    {
      Adapter = adapter;
      IstGedreht = istGedreht;
    }

    public IAdapter Adapter { get; }
    public bool IstGedreht { get; private set; }

    public IGeometrieAnschlussDaten Anschluss1
    {
      get
      {
        if (IstGedreht)
        {
          return Adapter?.Anschluss2;
        }
        return Adapter?.Anschluss1;
      }
    }

    public IGeometrieAnschlussDaten Anschluss2
    {
      get
      {
        if (IstGedreht)
        {
          return Adapter?.Anschluss1;
        }
        return Adapter?.Anschluss2;
      }
    }

    public void Drehe()
    {
      IstGedreht = !IstGedreht;
    }
  }
}
