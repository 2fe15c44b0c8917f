/*
 * Checks every segment of a wastewater design result for a forbidden zero slope and yields one
 * error message for each segment that fails. Execute casts the result to the wastewater result
 * type and builds a slope lookup from the segment options in the dimensioning options. It skips
 * segments that cannot have a slope and passes each found slope to ValidateGefälle. Because
 * messages are yielded, no segment is checked until the caller enumerates the sequence.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung;

/// <summary>
/// Stellt sicher, dass alle Bauteile gültige Gefälle haben
/// </summary>
internal class GefälleValidierungsRegel : ServiceRule, IAbwasserResultValidationRule
{
    /// <summary>
    /// Initializes a new instance of the <see cref="GefälleValidierungsRegel" /> class
    /// </summary>
    public GefälleValidierungsRegel() : base("Gefällevalidierung", "Gefällevalidierung")
    {
    }

    /// <inheritdoc />
    public IEnumerable<IMessage> Execute(IAuslegungsErgebnis auslegungsErgebnis,
        AbwasserOptionen validationOptions)
    {
        // The direct cast throws InvalidCastException if the result is not a wastewater result.
        var result = (IAbwasserAuslegungsErgebnis)auslegungsErgebnis;

        var gefälleOptionen = new TeilstreckenGefälleOptionErmittlungsRegel(validationOptions.DimensioningOptions
            .AbwasserTeilstreckenOptionen);

        foreach (var teilstrecke in result.Teilstrecken)
        {
            if (!TeilstreckenGefälleOptionErmittlungsRegel.CanHaveGefälle(teilstrecke))
            {
                continue;
            }

            // When no slope can be determined, the value is null and ValidateGefälle returns no
            // message.
            var gefälle = gefälleOptionen.TryGetGefälle(teilstrecke);

            var message = ValidateGefälle(gefälle, teilstrecke);
            if (message != null)
            {
                yield return message;
            }
        }
    }

    internal IMessage ValidateGefälle(Verhältnis? gefälle, AbwasserTeilstrecke teilstrecke)
    {
        if (gefälle != null)
        {
            // A zero slope on a segment of zero length passes, as does any slope other than zero.
            if (gefälle == Verhältnis.Zero && teilstrecke.Länge > Länge.Zero)
            {
                // When the design case is dimensioned by Prandtl-Colebrook, zero slope is an error
                // for every segment type; otherwise only Super_Tube and Grundstücksentwässerung
                // segments may have zero slope, so for example a zero-slope
                // Grundstücksentwässerung segment outside Prandtl-Colebrook passes.
                if (teilstrecke.AuslegungsFall.GetAbwasserDaten().IstDimensioniertNachPrandtlColebrook ||
                    (teilstrecke.Merkmale.TeilstreckenTyp is not TeilstreckenTyp.Super_Tube
                    && teilstrecke.Merkmale.TeilstreckenTyp is not TeilstreckenTyp.Grundstücksentwässerung))
                {
                    var exception = new InvalidTeilstreckenException(teilstrecke,
                        DitaTextFactory.AW_Gefaelle0UndNichtSuperTube());
                    return MessageFactory.CreateMessage(exception, MessageLevel.Error);
                }
            }
        }

        // Null means the segment passed this rule.
        return null;
    }
}
