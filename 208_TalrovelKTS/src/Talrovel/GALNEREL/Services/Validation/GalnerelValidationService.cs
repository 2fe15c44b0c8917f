/*
 * Runs the registered validation rules over one calculation result in ascending Priority order and
 * skips rules whose IsEnabled is false. The shown rules report failure by throwing, so the first
 * failing rule ends the run.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.GALNEREL.Services.Berechnung;
using Talrovel.GALNEREL.Services.Validation.Rules;

namespace Talrovel.GALNEREL.Services.Validation
{
    public class GalnerelValidationService
    {
        public GalnerelValidationService(params ValidationRule[] rules)
        {
            // OrderBy is deferred, so the sort is redone on every enumeration of Rules.
            this.Rules = rules.OrderBy(r => r.Priority);
        }

        internal IEnumerable<ValidationRule> Rules { get; set; }

        public void Validate(
            BerechnungsErgebnis berechnungsErgebnis,
            DruckVerlust? maximalerDruckverlust = null,
            Temperatur? maximaleWärmequellenVorlaufTemperatur = null)
        {
            var rules = this.Rules.Where(r => r.IsEnabled);

            foreach (var rule in rules)
            {
                rule.Validate(berechnungsErgebnis, maximalerDruckverlust, maximaleWärmequellenVorlaufTemperatur);
            }
        }
    }
}
