/*
 * Runs every enabled validation rule against one calculation result, lowest Priority first. Rules
 * report a violation by throwing, and nothing here catches, so the first failing rule ends the run
 * and later rules are not reached.
 */
using Talrovel.KTS.Contracts.Result;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.KTS.Services.Validation.Rules;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.KTS.Services.Validation
{
    public class KtsValidationService
    {
        public KtsValidationService(params ValidationRule[] rules)
        {
            // OrderBy is deferred, so the sort runs again each time Rules is enumerated.
            Rules = rules.OrderBy(r => r.Priority);
        }

        internal IEnumerable<ValidationRule> Rules { get; set; }

        public void Validate(
            BerechnungsErgebnis berechnungsErgebnis,
            DruckVerlust? maximalerDruckverlust = null,
            Temperatur? maximaleWärmequellenVorlaufTemperatur = null)
        {
            foreach (var rule in Rules.Where(r => r.IsEnabled))
            {
                rule.Validate(berechnungsErgebnis, maximalerDruckverlust, maximaleWärmequellenVorlaufTemperatur);
            }
        }
    }
}
