namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Extensions
{
  using Talrovel.Common.Utilities.Attributes;
  using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;

  /// <summary>
  /// ApparateTyp Extensions
  /// </summary>
  public static class ApparateTypExtensions
  {
    /// <summary>
    /// Holt sich den DisplayValue eines ApparateTyps
    /// </summary>
    /// <param name="typ">Der ApparateTyp</param>
    /// <returns>Der DisplayValue oder leer</returns>
    public static string GetDisplayValue(this ApparateTyp typ)
    {
      // Null is passed as the second argument to the translator; the result is the display text,
      // or empty when none is found.
      return EnumTranslator.GetDisplayValue( typ, null );
    }
  }
}
