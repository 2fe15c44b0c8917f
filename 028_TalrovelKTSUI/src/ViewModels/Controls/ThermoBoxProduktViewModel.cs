/*
 * Pairs a fresh-water station with its article number and the list text that ToString returns.
 */
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;

namespace Talrovel.KTS.UI.ViewModels.Controls
{
  public class ThermoBoxProduktViewModel
  {
    public string DisplayText { get; set; }
    public string ArtikelNummer { get; set; }
    public IFrischwasserStation ThermoBox { get; set; }

    public override string ToString()
    {
      return DisplayText;
    }
  }
}
