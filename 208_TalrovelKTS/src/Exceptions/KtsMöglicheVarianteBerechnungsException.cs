/*
 * Calculation exception that hands a RequiredParameters instance, set once in its constructor, to
 * whoever catches it, so the handler can read the parameter values it refers to.
 */
using Talrovel.KTS.Model;

namespace Talrovel.KTS.Exceptions
{
  public class KtsMöglicheVarianteBerechnungsException : KtsBerechnungsException
  {
    public RequiredParameters RequiredParameters { get; }

    public KtsMöglicheVarianteBerechnungsException(string message, RequiredParameters requiredParameters) : base(message)
    {
      RequiredParameters= requiredParameters;
    }
  }
}
