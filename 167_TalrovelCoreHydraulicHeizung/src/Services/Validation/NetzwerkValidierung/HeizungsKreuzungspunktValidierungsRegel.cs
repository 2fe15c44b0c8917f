/*
 * Heating variant of the crossing-point rule, adding nothing to KreuzungspunktValidierungsRegel.
 */
using Talrovel.Core.Hydraulic.Services.Validation.NetzwerkValidierung;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.NetzwerkValidierung
{
    internal class HeizungsKreuzungspunktValidierungsRegel : KreuzungspunktValidierungsRegel
    {
    }
}
