namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Extensions
{
  using Talrovel.Common.Utilities.Attributes;
  using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;

  /// <summary>
  /// AusstoßzeitBerechnungsArt Extensions
  /// </summary>
  public static class AusstoßzeitBerechnungsArtExtensions
  {
    /// <summary>
    /// Holt sich den DisplayValue eines AusstoßzeitBerechnungsArtes
    /// </summary>
    /// <param name="art">Der AusstoßzeitBerechnungsArt</param>
    /// <returns>Der DisplayValue oder leer</returns>
    public static string GetDisplayValue(this AusstoßzeitBerechnungsArt art)
    {
      // Same lookup as for the appliance types: the enum value goes to the translator with null as
      // the second argument.
      return EnumTranslator.GetDisplayValue( art, null );
    }
  }
}
