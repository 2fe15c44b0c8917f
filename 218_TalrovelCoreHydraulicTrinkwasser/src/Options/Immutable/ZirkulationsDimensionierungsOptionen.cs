using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable
{
  using Talrovel.Common.Domaintypes;

  /// <summary>
  /// Zirkulationsdimensionierungsoptionen
  /// </summary>
  [Serializable]
  public class ZirkulationsDimensionierungsOptionen
  {
    /// <summary>
    /// Ctor
    /// </summary>
    /// <param name="defaultVorlaufTemperatur">Default Vorlauftemperatur</param>
    /// <param name="beimischfaktor">Beimischfaktor</param>
    /// <param name="beimischfaktorBerücksichtigen">Flag, ob Beimischfaktor berücksichtigt wird</param>
    /// <param name="zirkuTemperaturDifferenzVorlaufAusVerhältnisLängeVorlaufZuGesamtlänge">Wird Temperaturdifferenz aufgrund der Rohrlängen verteilt?</param>
    /// <param name="maximalZulässigeSpreizung">Maxmimal zulässige Spreizung (früher TDifferenz)</param>
    /// <param name="maxFließgeschwindigkeitFürKleinerDn20">Maximale Fliessgeschwindigkeit für Zirkulationsleitungen, deren DN kleiner DN20 ist.</param>
    /// <param name="rWertFürZirkulationsleitungen">Standardisierter R-Wert für Zirkulationsleitungen</param>
    /// <param name="minimalerDruckverlustThermischesRegulierventil">Minimaler Druckverlust des thermischen Regulierventils für Zirkulationsleitungen</param>
    public ZirkulationsDimensionierungsOptionen(
      Temperatur defaultVorlaufTemperatur,
      Verhältnis beimischfaktor,
      bool beimischfaktorBerücksichtigen,
      bool zirkuTemperaturDifferenzVorlaufAusVerhältnisLängeVorlaufZuGesamtlänge,
      TemperaturDifferenz maximalZulässigeSpreizung,
      StrömungsGeschwindigkeit maxFließgeschwindigkeitFürKleinerDn20,
      RWert rWertFürZirkulationsleitungen,
      DruckVerlust minimalerDruckverlustThermischesRegulierventil)
    {
      // All values are stored unchanged; nothing checks that the temperature, ratio, speed or
      // pressure loss lies in a sensible range.
      this.DefaultVorlaufTemperatur = defaultVorlaufTemperatur;
      this.Beimischfaktor = beimischfaktor;
      // The admixture factor is only stored here and is used only where
      // BeimischfaktorBerücksichtigen is true, so both values must be set consistently by the
      // caller.
      this.BeimischfaktorBerücksichtigen = beimischfaktorBerücksichtigen;
      this.ZirkuTemperaturDifferenzVorlaufAusVerhältnisLängeVorlaufZuGesamtlänge = zirkuTemperaturDifferenzVorlaufAusVerhältnisLängeVorlaufZuGesamtlänge;
      this.MaximalZulässigeSpreizung = maximalZulässigeSpreizung;
      this.MaxFließgeschwindigkeitFürKleinerDn20 = maxFließgeschwindigkeitFürKleinerDn20;
      this.RWertFürZirkulationsleitungen = rWertFürZirkulationsleitungen;
      this.MinimalerDruckverlustThermischesRegulierventil = minimalerDruckverlustThermischesRegulierventil;
    }

    #region Public Properties

    /// <summary>
    /// Default Vorlauftemperatur
    /// </summary>
    public Temperatur DefaultVorlaufTemperatur { get; }

    /// <summary>
    /// Beimischfaktor
    /// </summary>
    public Verhältnis Beimischfaktor { get; }

    /// <summary>
    /// Flag, ob Beimischfaktor berücksichtigt wird.
    /// </summary>
    public bool BeimischfaktorBerücksichtigen { get; }

    /// <summary>
    /// Wird Temperaturdifferenz aufgrund der Rohrlängen verteilt (Zirkudifferenzvorlauf)?
    /// </summary>
    public bool ZirkuTemperaturDifferenzVorlaufAusVerhältnisLängeVorlaufZuGesamtlänge { get; }

    /// <summary>
    /// Maximale zulässige Temperaturdifferenz (Spreizung) zwischen Vor- und Rücklauftemperatur (früher TDifferenz)
    /// </summary>
    public TemperaturDifferenz MaximalZulässigeSpreizung { get; }

    /// <summary>
    /// Maximale Fließgeschwindigkeit für Zirkulationsleitungen, deren DN kleiner als DN20 ist.
    /// </summary>
    public StrömungsGeschwindigkeit MaxFließgeschwindigkeitFürKleinerDn20 { get; }

    /// <summary>
    /// Standardisierter R-Wert für Zirkulationsleitungen.
    /// </summary>
    public RWert RWertFürZirkulationsleitungen { get; }

    /// <summary>
    /// Minimaler Druckverlust[hPa] des thermischen Regulierventils für Zirkulationsleitungen.
    /// </summary>
    public DruckVerlust MinimalerDruckverlustThermischesRegulierventil { get; }
    #endregion Public Properties

    #region Methods

    /// <summary>
    /// The get druck verlust pro meter.
    /// </summary>
    /// <returns>The <see cref="DruckVerlust"/>.</returns>
    public DruckVerlust GetDruckVerlustProMeter()
    {
      // The R-value's hPa per metre figure is turned into a pressure loss with the same hPa
      // number, so an R-value of 1.5 hPa/m gives a DruckVerlust of 1.5 hPa, to be read as the loss
      // for one metre of pipe.
      return DruckVerlust.FromHPa( this.RWertFürZirkulationsleitungen.InHPaProM );
    }

    #endregion
  }
}
