/*
 * Validates lifting stations in a wastewater design result. For each pressure-line chain, it
 * compares the station's usable volume with the water held in the pipe up to the highest point,
 * and it then checks that no flow path contains more than one lifting station. Volume findings are
 * collected in a list that is returned only after both checks have run. The series check throws
 * InvalidFließwegException instead of adding a message, so on such a path the exception propagates
 * out of Execute and the list is not returned.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.TeilstreckenTypKetten;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung;

/// <summary>
/// Stellt sicher, dass alle Hebeanlagen ein bestimmtes Nutzvolumen haben
/// </summary>
public class HebeanlagenValidierungsRegel : ServiceRule, IAbwasserResultValidationRule
{
    /// <summary>
    /// Initializes a new instance of the <see cref="HebeanlagenValidierungsRegel" /> class
    /// </summary>
    public HebeanlagenValidierungsRegel() : base("Hebeanlagenvalidierung", "Hebeanlagenvalidierung")
    {
    }

    /// <inheritdoc />
    public IEnumerable<IMessage> Execute(IAuslegungsErgebnis auslegungsErgebnis,
        AbwasserOptionen validationOptions)
    {
        var messages = new List<IMessage>();
        var result = (IAbwasserAuslegungsErgebnis)auslegungsErgebnis;

        foreach (var kette in AbwasserHebeAnlagenCalculator.ErmittleDruckleitungsKetten(result.Fließwege))
        {
            // Each chain's segments are copied into an array, because ValidiereBehältergröße reads
            // the first element and passes the segments on.
            var message = ValidiereBehältergröße(kette.Teilstrecken.ToArray());

            if (message != null)
            {
                messages.Add(message);
            }
        }

        // This runs after all volume checks and reports through an exception, not through the
        // returned list.
        ValidiereAufHintereinandergeschalteteHebeanlagen(result.Fließwege);

        return messages;
    }

    internal IMessage ValidiereBehältergröße(AbwasserTeilstrecke[] druckleitungsTeilstrecken)
    {
        // First throws on an empty chain, and Single throws unless the first segment holds exactly
        // one lifting station component.
        var hebeAnlage = druckleitungsTeilstrecken.First().Bauteile.OfType<AbwasserHebeAnlageBase>().Single();

        // A missing usable volume is reported as a warning only for a PumpStation; other station
        // types with no volume produce no message.
        if (hebeAnlage.NutzVolumen == null)
        {
            if (hebeAnlage is PumpStation)
            {
                return MessageFactory.CreateMessage(
                    new InvalidBauteilExceptionWithoutDeleteQuickFix(hebeAnlage,
                        DitaTextFactory.AW_PumpStationNutzvolumen()), MessageLevel.Warning);
            }

            return null;
        }

        // Only the segments up to the highest height coordinate count toward the required volume.
        var teilstrecken = AbwasserHebeAnlagenCalculator.GetDruckLeitungsTeilstreckenBisMaxHöhenKoordinate(
            druckleitungsTeilstrecken).ToArray();

        // The required volume is the sum of litres per metre times length in metres, for example 3
        // l/m × 4 m + 1.5 l/m × 2 m = 15 l.
        var minBehälterVolumen = Volumen.FromLtr(
            teilstrecken.Sum(teilstrecke => teilstrecke.Rohr.InhaltInLiterProMeter * teilstrecke.Länge.InMeter));

        // The required volume never falls below 20 l, so the 15 l example becomes 20 l.
        if (minBehälterVolumen < Volumen.FromLtr(20))
        {
            minBehälterVolumen = Volumen.FromLtr(20);
        }

        // A small lifting station (AbwasserKleinHebeAnlage) is exempt. An undersized volume is
        // only informational, and NutzVolumen is known to be non-null here because the null case
        // returned above.
        if (hebeAnlage.NutzVolumen < minBehälterVolumen && hebeAnlage is not AbwasserKleinHebeAnlage)
        {
            var exception = new InvalidTeilstreckenException(teilstrecken,
                DitaTextFactory.AW_HebeanlageNutzvolumen(
                    minBehälterVolumen.GetGlobalDisplayStringInLtr(),
                    hebeAnlage.NutzVolumen.Value.GetGlobalDisplayStringInLtr()));
            return MessageFactory.CreateMessage(exception, MessageLevel.Information);
        }

        return null;
    }

    internal void ValidiereAufHintereinandergeschalteteHebeanlagen(IEnumerable<IAbwasserFließweg> fließwege)
    {
        foreach (var fließweg in fließwege)
        {
            // A flow path fails when more than one of its elements has a lifting station as its
            // main component.
            if (fließweg.Bauteile.Count(b => b.HauptBauteil is AbwasserHebeAnlageBase) > 1)
            {
                throw new InvalidFließwegException(fließweg, DitaTextFactory.AW_eineHebeanlageimFließweg());
            }
        }
    }
}
