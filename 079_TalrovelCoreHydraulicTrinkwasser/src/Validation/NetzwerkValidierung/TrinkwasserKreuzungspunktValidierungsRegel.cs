/*
 * Reuses the crossing-point network rule for drinking water unchanged, adding nothing of its own.
 */
using Talrovel.Core.Hydraulic.Services.Validation.NetzwerkValidierung;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.NetzwerkValidierung
{
    internal class TrinkwasserKreuzungspunktValidierungsRegel : KreuzungspunktValidierungsRegel
    {
    }
}
