/*
 * Warns about each Sammelhauptlüftung section that contains ninety-degree bends. Execute casts the
 * result to IAbwasserAuslegungsErgebnis, keeps only the sections of type Sammelhauptlüftung and
 * passes them to ValidiereUmlenkungen, whose warnings make up the whole result.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung;

public class SammelHauptlüftungsValidierungsRegel : ServiceRule, IAbwasserResultValidationRule
{
    public SammelHauptlüftungsValidierungsRegel() : base("SammelHauptlüftungsValidierung", "SammelHauptlüftungsValidierung") { }

    public IEnumerable<IMessage> Execute(IAuslegungsErgebnis auslegungsErgebnis, AbwasserOptionen validationOptions)
    {
        List<IMessage> meldungen = new ();

        // The cast throws InvalidCastException for any result that does not implement
        // IAbwasserAuslegungsErgebnis. The matching sections are copied into an array before they
        // are checked.
        var sammelHauptlüftungen = ((IAbwasserAuslegungsErgebnis)auslegungsErgebnis).Teilstrecken
            .Where(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Sammelhauptlüftung)
            .Select(ts => ts).ToArray();

        meldungen.AddRange(ValidiereUmlenkungen(sammelHauptlüftungen));

        return meldungen;
    }

    internal List<IMessage> ValidiereUmlenkungen(AbwasserTeilstrecke[] sammelHauptlüftungen)
    {
        // Each section whose AnzahlWinkel90Grad is above zero yields exactly one Warning, however
        // many bends it has: a section with 3 bends gives one message, and an empty array gives an
        // empty list.
        return sammelHauptlüftungen
            .Where(teilstrecke => teilstrecke.Merkmale.AnzahlWinkel90Grad > 0)
            .Select(teilstrecke => (IMessage)MessageFactory.CreateMessage(new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.AW_SammelhauptlüftungUmlenkung()), MessageLevel.Warning))
         .ToList();
    }
}
