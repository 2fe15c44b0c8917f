/*
 * Adds up all drainage areas of a design and returns one FatalError message when the total exceeds
 * the normative maximum, otherwise null.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung;

internal class MaximaleEntwässerungsflächeValidierungsRegel
{
    /// <summary>
    /// The limit is 600000 m². It is compared strictly, so a total of exactly this size passes.
    /// </summary>
    public static readonly Fläche MaximaleEntwässerungsflächeNachNorm = Fläche.FromM2(600000);

    internal IMessage? PrüfeGesamtEntwässerungsfläche(IEnumerable<Entwässerungsfläche> entwässerungsflächen)
    {
        // Areas without a value count as zero, and an empty input sums to zero and returns null.
        // For example, 400000 m² + 250000 m² + one unset area = 650000 m², which fails.
        var fläche = entwässerungsflächen.Sum(f => f.Fläche ?? Fläche.Zero);

        if (fläche > MaximaleEntwässerungsflächeNachNorm)
        {
            var maximaleFläche = MaximaleEntwässerungsflächeNachNorm.GetGlobalDisplayStringInM2();
            var text = fläche.GetGlobalDisplayStringInM2();
            // The message text receives both the limit and the actual total as display strings in
            // m².
            return MessageFactory.CreateMessage(
                new TalrovelException(
                    DitaTextFactory.AW_GesamtFlaecheZuGross(maximaleFläche, text)),
                MessageLevel.FatalError);
        }

        return null;
    }
}
