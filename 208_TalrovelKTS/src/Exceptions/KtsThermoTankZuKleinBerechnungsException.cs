/*
 * Calculation exception with only a message constructor: no inner exception and no serialization
 * constructor.
 */
namespace Talrovel.KTS.Exceptions
{
  public class KtsThermoTankZuKleinBerechnungsException : KtsBerechnungsException
  {
    public KtsThermoTankZuKleinBerechnungsException(string message) : base(message)
    {
    }
  }
}
