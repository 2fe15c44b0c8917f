/*
 * Chooses the maximum flow velocity for a pipe section type, taking either a fixed velocity
 * defined on NennweitenBerechnungsOptionen or the section type's own configured maximum, and
 * reports the chosen source through an out parameter.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Extensions
{
  using Talrovel.Common.Domaintypes.Hydraulik;
  using Talrovel.Core.Hydraulic.Model.Extensions;
  using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
  using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
  using System;

  /// <summary>
  /// Extensions für TeilstreckenTypDimensionierungOptionen
  /// </summary>
  [Serializable]
  public static class TeilstreckenTypDimensionierungOptionenExtensions
  {
    /// <summary>
    /// Ermittlung der anzuwendenden maximalen Fließgeschwindigkeit.
    /// </summary>
    /// <param name="imTeilstreckenTypDimensionierungOptionen">Die Teilstreckenoptionen für den jeweiligen Teilstreckentyp.</param>
    /// <param name="optionen">Die NennweitenBerechnungsOptionen</param>
    /// <param name="medium">Das aktuelle Medium</param>
    /// <param name="fließgeschwindigkeitenDimensionierungsGrund">Der FließgeschwindigkeitenDimensionierungsGrund</param>
    /// <returns>Die der Optionen-Klasse entnommene maximale Fließgeschwindigkeit</returns>
    public static StrömungsGeschwindigkeit GetMaxFließgeschwindigkeit( this TeilstreckenTypDimensionierungOptionen imTeilstreckenTypDimensionierungOptionen, NennweitenBerechnungsOptionen optionen, Medium medium, out FließgeschwindigkeitenDimensionierungsGrund fließgeschwindigkeitenDimensionierungsGrund )
    {
      // The section type is kept as a string, so it is converted back with
      // TeilstreckenTypConverter.FromFullString before the sizing options decide, together with
      // the medium, whether this section is sized by the fixed velocity.
      if (optionen.IstNachFließgeschwindigkeitZuDimensionierendeStockwerkOderEinzelZuleitung(TeilstreckenTypConverter.FromFullString(imTeilstreckenTypDimensionierungOptionen.TeilstreckenTypAsString), medium))
      {
        fließgeschwindigkeitenDimensionierungsGrund = FließgeschwindigkeitenDimensionierungsGrund.Nennweitendiagramm;

        // The value is a static member, so this path ignores the section options' own
        // MaxFließgeschwindigkeit entirely.
        return NennweitenBerechnungsOptionen.VorgegebeneFließgeschwindigkeitFürStockwerkUndEinzelZuleitungen;
      }

      // Otherwise the per-type configured maximum applies; the out reason is assigned on both
      // paths, as C# requires before returning.
      fließgeschwindigkeitenDimensionierungsGrund = FließgeschwindigkeitenDimensionierungsGrund.Optionen;
      return imTeilstreckenTypDimensionierungOptionen.MaxFließgeschwindigkeit;
    }
  }
}
