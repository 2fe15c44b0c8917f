/*
 * Checks a dimensioning result with two groups of rules and gathers all their messages into one
 * ValidationResult. The general rules for every trade run first and take only the result. The
 * enabled trade rules follow in priority order and also receive the validation options. The result
 * is returned to the caller, not added to the message collection here.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Services.Validation
{
    public abstract class AuslegungsErgebnisValidierungsService<TValidationOptions> :
        HydraulicService<IResultValidationRule<TValidationOptions>>,
        IAuslegungsErgebnisValidierungsService<TValidationOptions>
    {
        private readonly IAlleGewerkeErgebnisValidierungsRegel[] _allgemeineRegeln;

        protected AuslegungsErgebnisValidierungsService(IAlleGewerkeErgebnisValidierungsRegel[] allgemeineRegeln, IEnumerable<IResultValidationRule<TValidationOptions>> gewerksRegeln, IMessageCollection messageCollection) : base(gewerksRegeln, messageCollection)
        {
            _allgemeineRegeln = allgemeineRegeln;
        }

        public ValidationResult Execute(IAuslegungsErgebnis auslegungsErgebnis, TValidationOptions validationOptions)
        {
            using (MessageCollection.CreateLoggingBlock(GetType().Name, false))
            {
                var result = new ValidationResult();

                // General rules have no IsEnabled filter, so every one passed to the constructor
                // runs.
                foreach (var validationRule in _allgemeineRegeln)
                {
                    var messages = validationRule.Execute(auslegungsErgebnis);
                    result.Messages.AddRange(messages);
                }

                foreach (var validationRule in EnabledRules)
                {
                    // ToList forces a lazily produced rule result to be evaluated inside the
                    // logging block.
                    var validationResult = validationRule.Execute(auslegungsErgebnis, validationOptions).ToList();
                    result.Messages.AddRange(validationResult);
                }

                return result;
            }
        }
    }
}
