/*
 * Contract of the KTS calculation service. It builds a Summenlinie from BerechnungsOptionen and
 * computes a KtsBaugruppe against it into a BerechnungsErgebnis. It also derives Leistung values
 * and sets demand-dependent defaults on the passed options in place.
 */
using Talrovel.KTS.Contracts.Result;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.KTS.Model;
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.Services.Berechnung;

namespace Talrovel.KTS.Exports
{
  public interface IKtsBerechnungsService
  {
    BerechnungsErgebnis BerechneKtsBaugruppe(KtsBaugruppe ktsBaugruppe, Summenlinie summenlinie, BerechnungsOptionen berechnungsOptionen);
    Summenlinie CreateSummenLinie(BerechnungsOptionen berechnungsOptionen);
    /// <summary>
    /// Both results come back through out parameters, and the void return gives no success flag, so
    /// failure can only surface as an exception.
    /// </summary>
    void CalcMinMaxLeistungenWärmeerzeuger(BerechnungsOptionen berechnungsOptionen, out Leistung minimaleLeistungWärmeerzeuger, out Leistung spitzenBedarf);
    void SetBedarfsAbhängigeDefaultOptions(BerechnungsOptionen berechnungsOptionen);
    /// <summary>
    /// The result is nullable, so callers must handle the case where no Leistung is returned.
    /// </summary>
    Leistung? GetRequiredNachladeLeistung(KtsBaugruppe ktsBaugruppe, Summenlinie summenlinie, Temperatur maximaleWärmequellenVorlaufTemperatur, BerechnungsErgebnis result);
  }
}
