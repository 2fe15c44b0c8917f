/*
 * Provides the factory for default hydrant options, which TrinkwasserOptionen constructors use
 * when no hydrant options are passed in.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Extensions
{
  /// <summary>
  /// Extensions für HydrantenOptionen
  /// </summary>
  public static class HydrantenOptionenExtensions
  {
    /// <summary>
    /// Erstellt die Standard-HydrantenOptionen
    /// </summary>
    /// <returns>Die Standard-HydrantenOptionen</returns>
    public static HydrantenOptionen CreateDefaultHydrantenOptionen()
    {
      // Each call returns a new instance; the two entries differ only in their first argument (2
      // versus 3) and both pass 12000 hPa, then 8000 hPa.
      return new HydrantenOptionen( new HydrantOptionen( 2, Druck.FromHPa( 12000d ), Druck.FromHPa(8000d)), new HydrantOptionen( 3, Druck.FromHPa(12000d), Druck.FromHPa(8000d)), 120);
    }
  }
}
