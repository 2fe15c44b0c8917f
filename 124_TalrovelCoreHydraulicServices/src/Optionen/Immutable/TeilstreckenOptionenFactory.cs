/*
 * Builds default section-type options for each pairing of a medium with a value of the given enum
 * type that the validator accepts. The public CreateOptions sorts the media, expands each one
 * against all enum values, and wraps the results under the "ENEV" label. Each option carries
 * insulation defaults derived from the medium, switched to heat-transfer calculation in some
 * cases, plus a default ambient temperature chosen by the section type's family.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Core.Hydraulic.Services.Optionen.Immutable;

public static class TeilstreckenOptionenFactory
{
  public static TeilstreckenTypSpezifischeOptionen CreateOptions(Medium[] medien, Type enumType)
  {
    var collection = new List<TeilstreckenTypSpezifischeOption>();

    // Sorting by string name makes the output order independent of the input order. A medium
    // listed twice yields its options twice.
    foreach (var medium in medien.OrderBy(m => m.ToString()))
    {
      collection.AddRange(CreateOptions(medium, Enum.GetValues(enumType)));
    }

    return new TeilstreckenTypSpezifischeOptionen(collection.ToArray(), "ENEV");
  }

  private static TeilstreckenTypSpezifischeOption CreateOption(TeilstreckenTyp teilstreckenTyp, Medium medium)
  {
    var dämmung = new Dämmung(medium);

    if (teilstreckenTyp == TeilstreckenTyp.Trinkwasser.NachVornWassererwärmerWarmwasserzirkulationssystem)
    {
      if (medium == Medium.TWWarm || medium == Medium.TWKalt)
      {
        dämmung.DämmstoffBerechnungsArt = DämmstoffBerechnungsArt.Wärmedurchgang;
      }
    }

    // This applies independently of the drinking-water rule above, so waste-water collection and
    // condensate media always use heat-transfer calculation, whatever the section type.
    if (medium.IstAbwasserSammelMedium() || medium == Medium.Kondensatleitung)
    {
      dämmung.DämmstoffBerechnungsArt = DämmstoffBerechnungsArt.Wärmedurchgang;
    }

    var dämmungsOptionen = new DämmungsOptionen(
      dämmung.DämmschichtDicke,
      dämmung.DämmschichtDickeInProzent,
      dämmung.DämmungsGradNachNorm,
      dämmung.DämmstoffBerechnungsArt,
        (dämmung.AusgelegterArtikel is null) ? null : new ArticleLink(
          dämmung.AusgelegterArtikel.HerstellerId ?? string.Empty,
          dämmung.AusgelegterArtikel.ArtikelId ?? string.Empty),
      dämmung.FestgelegteProduktfolgeId,
      dämmung.Wärmeleitfähigkeit);

    var temperatur = GetDefaultUmgebungsTemperatur(teilstreckenTyp);

    return new(
      dämmungsOptionen,
      temperatur,
      medium,
      teilstreckenTyp.WertAlsString);
  }

  private static TeilstreckenTypSpezifischeOption[] CreateOptions(Medium medium, Array teilstreckenTypen)
  {
    var liste = new List<TeilstreckenTypSpezifischeOption>();

    foreach (var wert in teilstreckenTypen)
    {
      var teilstreckenTyp = TeilstreckenTyp.FromEnumValue((Enum)wert);

      // Rejected pairs never reach CreateOption, so GetDefaultUmgebungsTemperatur sees only
      // validated types.
      if (!TeilstreckenTypMediumValidator.IsValidTeilstreckenTyp(teilstreckenTyp, medium))
      {
        continue;
      }

      liste.Add(CreateOption(teilstreckenTyp, medium));
    }

    return liste.ToArray();
  }

  /// <summary>
  /// A drinking-water section from the house connection gives 15 °C, and other drinking-water
  /// sections give none. Heating and waste-water sections give 20 °C. Any other family throws,
  /// which aborts the whole public CreateOptions call.
  /// </summary>
  private static Temperatur? GetDefaultUmgebungsTemperatur(TeilstreckenTyp teilstreckenTyp)
  {
    int? temperatur = null;

    if (teilstreckenTyp.IsTrinkwasser())
    {
      if (teilstreckenTyp.AsTrinkwasser() == TeilstreckenTyp.Trinkwasser.VonHausWasseranschlussbis1mNachHWRLeitung)
      {
        temperatur = 15;
      }
    }
    else if (teilstreckenTyp.IsHeizung())
    {
      temperatur = 20;
    }
    else if (teilstreckenTyp.IsAbwasser())
    {
      temperatur = 20;
    }
    else
    {
      throw new NotImplementedException();
    }

    return temperatur.HasValue ? Temperatur.FromGradC(temperatur.Value) : null;
  }
}
