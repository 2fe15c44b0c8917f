/*
 * Drinking-water variant of the result validation service. It passes the rules common to all
 * trades, the drinking-water rules and the message collection unchanged to the generic base, typed
 * with TrinkwasserOptionen.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Validation;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser;

public class TrinkwasserAuslegungsErgebnisValidierungsService
    : AuslegungsErgebnisValidierungsService<TrinkwasserOptionen>
{
    public TrinkwasserAuslegungsErgebnisValidierungsService(
        IAlleGewerkeErgebnisValidierungsRegel[] allgemeineRegeln,
        ITrinkwasserResultValidationRule[] gewerksRegeln,
        IMessageCollection messageCollection)
        : base(allgemeineRegeln, gewerksRegeln, messageCollection)
    {
    }
}
