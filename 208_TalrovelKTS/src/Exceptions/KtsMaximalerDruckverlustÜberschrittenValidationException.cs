/*
 * Calculation exception that also carries the pressure loss passed in at construction
 * (IstDruckverlust), so a handler can show that value next to the message.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.KTS.Exceptions
{
  public class KtsMaximalerDruckverlustÜberschrittenValidationException : KtsBerechnungsException
  {
    public DruckVerlust IstDruckverlust { get; }

    public KtsMaximalerDruckverlustÜberschrittenValidationException(string message, DruckVerlust istDruckverlust) : base(message)
    {
      IstDruckverlust= istDruckverlust;
    }
  }
}
