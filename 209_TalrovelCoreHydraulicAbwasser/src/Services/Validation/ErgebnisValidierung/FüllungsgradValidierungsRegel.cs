/*
 * Reports sewage sections whose effective filling ratio lies below the configured minimum, at
 * information level rather than as an error. Execute drops sections carrying
 * Medium.AbwasserLuftung and passes the rest, with MinimalerFüllungsgrad from the dimensioning
 * options, to ValidiereFüllungsgrad. That method filters by section type and medium and skips
 * sections with no load or no computable ratio. It collects one message per shortfall and returns
 * them all at once.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung
{
    public class FüllungsgradValidierungsRegel : ServiceRule, IAbwasserResultValidationRule
    {
        public FüllungsgradValidierungsRegel() : base("FüllungsgradValidierung", "FüllungsgradValidierung")
        {
        }

        public IEnumerable<IMessage> Execute(Talrovel.Core.Hydraulic.Model.IAuslegungsErgebnis auslegungsErgebnis, AbwasserOptionen validationOptions)
        {
            // The cast throws InvalidCastException if the result is not an
            // IAbwasserAuslegungsErgebnis, so this rule works only on sewage design results.
            var abwasserAuslegungsErgebnis = (IAbwasserAuslegungsErgebnis)auslegungsErgebnis;
            var nichtAbwasserTeilstrecken = abwasserAuslegungsErgebnis.Teilstrecken.Where(ts => ts.Medium != Medium.AbwasserLuftung);
            return ValidiereFüllungsgrad(nichtAbwasserTeilstrecken, validationOptions.DimensioningOptions.MinimalerFüllungsgrad);
        }

        internal IEnumerable<IMessage> ValidiereFüllungsgrad(IEnumerable<AbwasserTeilstrecke> abwasserTeilstrecken, Verhältnis minimalerFüllungsgrad)
        {
            var messages = new List<IMessage>();

            foreach (var t in abwasserTeilstrecken)
            {
                var ts = t.Merkmale.TeilstreckenTyp;
                // Sections typed exactly TeilstreckenTyp.Abwasser or
                // TeilstreckenTyp.Freispiegelleitung are left out, as are sections with a
                // rainwater-compatible medium; every other section type is checked.
                if (ts != TeilstreckenTyp.Abwasser && ts != TeilstreckenTyp.Freispiegelleitung && !((Teilstrecke)t).Medium.IstRegenwasserKompatiblesMedium())
                {
                    var datenDesBetriebsfalls = t.AuslegungsFall.GetAbwasserDaten();
                    if (datenDesBetriebsfalls.IstTeilstreckeMitDuWert0) continue;

                    var füllungsgrad = datenDesBetriebsfalls.TryGetEffektiverFüllungsGrad(t.Rohr);
                    // When no effective ratio can be derived for the pipe, the section is skipped
                    // rather than reported.
                    if (!füllungsgrad.HasValue) continue;

                    if (füllungsgrad.Value < minimalerFüllungsgrad)
                    {
                        // The minimum is shown as a whole percent and the actual ratio with one
                        // decimal, both in the current culture: 50 % and 43.74 % read as 50 and
                        // 43.7.
                        var message = MessageFactory.CreateMessage(new InvalidTeilstreckenException(t, DitaTextFactory.MinimalerFüllungsgradUnterschritten(minimalerFüllungsgrad.InProzent.ToString("F0"), füllungsgrad.Value.InProzent.ToString("F1"))), MessageLevel.Information);
                        messages.Add(message);
                    }
                }
            }

            return messages;
        }
    }
}
