/*
 * Base class for drinking-water result rules. The general Execute drops results that are not
 * drinking-water results and forwards the rest to the typed Execute that each rule implements.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Messages.Contracts;
using Microsoft.Practices.Unity;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser;

public abstract class TrinkwasserErgebnisValidierungsRegel
    : ServiceRule, ITrinkwasserResultValidationRule
{
    /// <summary>
    /// Unity sets this by property injection after construction, so it is null until the container
    /// has built the rule.
    /// </summary>
    [Dependency]
    public ISuccessMessageFactory SuccessMessageFactory { get; set; } = null!;

    public IEnumerable<IMessage> Execute(
        IAuslegungsErgebnis auslegungsErgebnis,
        TrinkwasserOptionen berechnungsOptions)
    {
        if (auslegungsErgebnis is not ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis)
        {
            // A result from another trade gives an empty sequence rather than an exception, so
            // every rule can run on any result.
            return Enumerable.Empty<IMessage>();
        }

        return Execute(trinkwasserAuslegungsErgebnis, berechnungsOptions);
    }

    public abstract IEnumerable<IMessage> Execute(
        ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis,
        TrinkwasserOptionen options);

    protected TrinkwasserErgebnisValidierungsRegel(string localizedName, string description) : base(localizedName,
        description)
    {
    }
}
