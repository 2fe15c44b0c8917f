/*
 * Declares the calculation service: one call turns BerechnungsOptionen into a BerechnungsErgebnis,
 * and the others return the matching KtsProfil and profile-specific defaults for the same options.
 */
using Talrovel.KTS.Contracts.Options;
using Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Web;
using Talrovel.KTS.Contracts.Result;
using Talrovel.KTS.Contracts.Result.WebResult;

namespace Talrovel.KTS.Contracts
{
    public interface IKtsCalculation
    {
        BerechnungsErgebnis Calculate(BerechnungsOptionen berechnungsoptionen);
        KtsProfil GetKtsProfile(BerechnungsOptionen berechnungsOptionen);
        KtsProfileSpecificDefaultsResult GetProfileSpecificDefaults(BerechnungsOptionen berechnungsoptionen);
    }
}
