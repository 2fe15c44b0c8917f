/*
 * Checks pressure and vacuum drainage sections of type AwFallleitung for the angle at which they
 * branch off their component. Execute runs ValidiereSammelleitungsDruckrohr on every section of
 * the result and concatenates the warnings. Each section is judged on its own, and the only state
 * shared between calls is the two fixed angle fields. A section is flagged only when three things
 * hold: its outgoing branch angle is known, that angle is not approximately equal to 45° within
 * the tolerance, and its design case continues into a Sammelleitung or Fallleitung.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung;

public class SammelleitungsDruckrohrValidierungsRegel : ServiceRule, IAbwasserResultValidationRule
{
    /// <summary>
    /// The target angle and the allowed deviation are both passed to IstUngefährGleich, so changing
    /// either one changes which branch angles are accepted.
    /// </summary>
    private readonly Winkel _winkel45 = Winkel.FromGrad(45);
    private readonly Winkel _winkelToleranz = Winkel.FromGrad(5);

    public SammelleitungsDruckrohrValidierungsRegel() : base("Druckrohr Sammelleitungsvalidierung", "Druckrohr Sammelleitungsvalidierung") { }

    public IEnumerable<IMessage> Execute(IAuslegungsErgebnis auslegungsErgebnis, AbwasserOptionen validationOptions)
    {
        List<IMessage> meldungen = [];

        foreach (var teilstrecke in auslegungsErgebnis.Teilstrecken)
        {
            IEnumerable<IMessage> regelMeldungen = ValidiereSammelleitungsDruckrohr(teilstrecke);
            meldungen.AddRange(regelMeldungen);
        }

        return meldungen;
    }

    internal IEnumerable<IMessage> ValidiereSammelleitungsDruckrohr(Teilstrecke teilstrecke)
    {
        List<IMessage> meldungen = [];

        // Sections with any other medium produce no message.
        if (teilstrecke.Medium != Medium.AW_AbwasserDruckleitung && teilstrecke.Medium != Medium.AW_AbwasserVakuumleitung)
        {
            return meldungen;
        }

        if (teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.AwFallleitung)
        {
            // The segment is looked up in the design flow direction. When no segment is found, the
            // section is skipped without a message.
            VerzweigungsSegment? vonInAktuelleTs = teilstrecke.TryGetAusgangsSegment(teilstrecke.AuslegungsFließrichtung);

            if (vonInAktuelleTs != null)
            {
                // A null angle from the parent component also yields no message, so only a known
                // angle can raise a warning.
                Winkel? winkel = vonInAktuelleTs.ParentBauteil.TryGetAbzweigWinkel(vonInAktuelleTs);

                if (winkel.HasValue && !winkel.Value.IstUngefährGleich(_winkel45, _winkelToleranz))
                {
                    // The section is reported only if its design case has at least one outgoing
                    // section of type Sammelleitung or Fallleitung. A deviating angle that leads
                    // into any other section type is accepted.
                    bool istAngeschlosseneTeilstreckeFallleitungOderSammelleitung = teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.Any(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.AwSammelleitung || ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.AwFallleitung);

                    if (istAngeschlosseneTeilstreckeFallleitungOderSammelleitung)
                    {
                        // The null-forgiving operator relies on the type check above, which
                        // already matched AwFallleitung. That type's Description is inserted into
                        // the message text.
                        var exception = new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.AW_SammelleitungsDruckrohrValidierung(teilstrecke.Merkmale.TeilstreckenTyp!.Value.Description));
                        var message = MessageFactory.CreateMessage(exception, MessageLevel.Warning);
                        meldungen.Add(message);
                    }
                }
            }
        }

        return meldungen;
    }
}
