/*
 * Reports each Sammelleitung section on a flow path with a ventable wastewater medium whose design
 * case is not ventilated, as an Information message. Execute casts the result to
 * IAbwasserAuslegungsErgebnis and returns whatever ValidiereSammelleitungOhneFallleitungsanschluss
 * collects. That method first gathers the distinct flow paths that contain at least one
 * Sammelleitung section, then checks each such section on every gathered path.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung;

public class SammelleitungsValidierungsRegel : ServiceRule, IAbwasserResultValidationRule
{
    public SammelleitungsValidierungsRegel() : base("Sammelleitungsvalidierung", "Sammelleitungsvalidierung") { }

    public IEnumerable<IMessage> Execute(IAuslegungsErgebnis auslegungsErgebnis, AbwasserOptionen validationOptions)
    {
        List<IMessage> meldungen = [];

        // The cast throws InvalidCastException for any result that does not implement
        // IAbwasserAuslegungsErgebnis.
        var abwasserAuslegungsErgebnis = (IAbwasserAuslegungsErgebnis)auslegungsErgebnis;
        meldungen.AddRange(ValidiereSammelleitungOhneFallleitungsanschluss(abwasserAuslegungsErgebnis));

        return meldungen;
    }

    private List<IMessage> ValidiereSammelleitungOhneFallleitungsanschluss(IAbwasserAuslegungsErgebnis abwasserAuslegungsErgebnis)
    {
        List<IMessage> meldungen = [];

        // Flow paths are filtered by IstBelüftbaresAbwasserMedium, expanded into one pair per
        // Sammelleitung section and then reduced back to distinct paths. A path with three such
        // sections is therefore visited only once.
        foreach (var fließweg in abwasserAuslegungsErgebnis.Fließwege
            .Where(fließweg => fließweg.Medium.IstBelüftbaresAbwasserMedium())
            .Select(fließweg => new { fließweg, teilstrecken = fließweg.Teilstrecken })
            .SelectMany(a => a.teilstrecken.Where(teilstrecke => teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.AwSammelleitung)
            .Select(teilstrecke => new { a.fließweg, teilstrecke }))
            .Where(a => a.teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.AwSammelleitung)
            .Select(a => a.fließweg).Distinct().ToArray())
        {
        foreach (var teilstrecke in fließweg.Teilstrecken.Where(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.AwSammelleitung))
            {
                // Ventilation is read from the Abwasser data of the section's design case, not
                // from the section itself.
                if (!teilstrecke.AuslegungsFall.GetAbwasserDaten().IstBelüftet)
                {
                    var message = MessageFactory.CreateMessage(new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.AW_UnbeluefteteSammelleitungBrauchtDn70UeberDach()), MessageLevel.Information);
                    // A section that lies on several flow paths is met once per path. Its message
                    // is kept only if no earlier message's InvalidTeilstreckenException already
                    // lists that section, so each section is reported at most once. The message is
                    // built before this check and is discarded when a duplicate is found.
                    if (!meldungen.Select(m => new { m, ex = m.TryGetExceptionOfType<InvalidTeilstreckenException>() }).Where(a => a.ex?.Teilstrecken.Contains(teilstrecke) == true).Select(a => a.m).Any())
                    {
                        meldungen.Add(message);
                    }
                }
            }
        }

        return meldungen;
    }
}
