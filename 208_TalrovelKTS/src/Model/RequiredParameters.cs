/*
 * Mutable set of values carried by KtsMöglicheVarianteBerechnungsException. The nullable
 * properties stay null unless set, and the flag defaults to false.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.KTS.Model
{
  public class RequiredParameters
  {
    public Temperatur? VorlaufTemperatur { get; set; }
    public DruckVerlust? ErlaubterDruckverlust { get; set; }
    public bool ThermotankvolumenErhöhenOderNachladeLeistungErhöhen { get; set; }
    public Leistung? ErhöhteNachladeLeistung { get; set; }
  }
}
