/*
 * Builds symbol, label and parts-list identifiers from a TeilstreckenTyp's GetOldDescription
 * value; only the symbol ID appends the medium, so one section type yields a different symbol per
 * medium.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Teilstrecken;


namespace Talrovel.Core.Hydraulic.Extensions
{
  public static class TeilstreckenTypExtensions
  {
    public static string GetSymbolId(this TeilstreckenTyp teilstreckenTyp, Medium medium)
    {
      return $"{teilstreckenTyp.GetOldDescription()}{medium}";
    }

    public static string GetBeschriftungsId(this TeilstreckenTyp teilstreckenTyp)
    {
      return teilstreckenTyp.GetOldDescription();
    }

    public static string GetStücklistenId(this TeilstreckenTyp teilstreckenTyp)
    {
      return teilstreckenTyp.GetOldDescription();
    }
  }
}
