using System.ComponentModel;
using Talrovel.KTS.Material.Contracts;
using Talrovel.Material.Articles;

namespace Talrovel.KTS.ObjectModel
{
  public interface IThermoBox : IBauteilMerkmale
  {
    int AnzahlInKaskade { get; set; }
    string ArtikelNr { get; set; }
    ThermoBoxAusführung Ausführung { get; set; }
    string Hersteller { get; set; }
  }

  public enum ThermoBoxAusführung
  {
    [Description("< 500 Cu")]
    Cu,
    [Description("> 500 Volledelstahl")]
    VollEdelstahl,
    // Plate and tube exchangers: same values as the station's WärmetauscherAusführung, which the variant search casts.
    Platte = 2,
    Rohr = 3
  };
}
