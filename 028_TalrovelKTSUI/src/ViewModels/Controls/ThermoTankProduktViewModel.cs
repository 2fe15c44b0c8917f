/*
 * One tank choice: its article number, its pressure stage, and the display text that ToString
 * returns for lists.
 */
using Talrovel.KTS.Contracts.Options.Model;

namespace Talrovel.KTS.UI.ViewModels.Controls
{
  public class ThermoTankProduktViewModel
  {
    public string DisplayText { get; set; }
    public string ArtikelNummer { get; set; }
    public Druckstufe Druckstufe { get; set; }

    public override string ToString()
    {
      return DisplayText;
    }
  }
}
