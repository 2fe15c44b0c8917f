/*
 * Checks emergency outlets on rainwater flow paths against the open areas marked as safely
 * floodable. Execute collects the distinct outlets, reads the open areas from the injected
 * collection and passes both to ValidiereNotauslaufÜberFreifläche. That method returns one error
 * message for each outlet that fails.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Services;
using Talrovel.Common.Services.Contracts;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Services.Validation;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung
{
    internal class NotentwässerungAufSchadlosÜberflutbareFlächeValidierungsRegel : ServiceRule,
        IAbwasserResultValidationRule
    {
        private readonly IReadOnlyEntwässserungsflächenCollection _entwässserungsflächenRepository;

        public NotentwässerungAufSchadlosÜberflutbareFlächeValidierungsRegel(
            IReadOnlyEntwässserungsflächenCollection entwässserungsflächenRepository)
            : base("NotentwässerungAufSchadlosÜberflutbareFlächeValidierungsRegel",
                "Prüft, ob ein Notauslauf über einer schadlos überflutbaren Fläche liegt.")
        {
            _entwässserungsflächenRepository = entwässserungsflächenRepository;
        }

        public IEnumerable<IMessage> Execute(IAuslegungsErgebnis auslegungsErgebnis, AbwasserOptionen abwasserOptionen)
        {
            // Only flow paths with a rainwater-compatible medium are searched, so outlets on other
            // paths never produce a message.
            var ausgelegteFließwege = auslegungsErgebnis.Fließwege.Where(fw => fw.Medium.IstRegenwasserKompatiblesMedium());

            // One outlet can sit on several flow paths, and Distinct stops it being reported once
            // per path.
            var notausläufe = ausgelegteFließwege.SelectMany(fl => fl.Bauteile.OfType<Notauslauf>()).Distinct().ToList();

            var ergebnisMeldungen = new List<IMessage>();

            var flächen = _entwässserungsflächenRepository.Freiflächen;

            ergebnisMeldungen.AddRange(ValidiereNotauslaufÜberFreifläche(flächen, notausläufe));

            return ergebnisMeldungen;
        }

        internal IEnumerable<IMessage> ValidiereNotauslaufÜberFreifläche(IEnumerable<Freifläche> flächen,
            IReadOnlyCollection<IHatEntwässerungsflächenbezeichnung> notausläufe)
        {
            List<IMessage> meldungen = new List<IMessage>();

            // Stored as an array so the filter runs once and not again for each outlet.
            Freifläche[] flächenDieSchdlosÜberflutetWerdenDürfen =
                flächen.Where(ff => ff.IstSchadlosÜberflutbar).ToArray();

            foreach (IHatEntwässerungsflächenbezeichnung notauslauf in notausläufe)
            {
                // An outlet with a null or empty designation is skipped. Otherwise it fails when
                // no floodable area has an equal designation, using case-sensitive ordinal
                // comparison. If there are no floodable areas, All is true and every designated
                // outlet fails. Example: an outlet designated F2 with floodable areas F1 and F3
                // gets an error.
                if (!string.IsNullOrEmpty(notauslauf.Entwässerungsflächenbezeichnung) &&
                    flächenDieSchdlosÜberflutetWerdenDürfen.All(a =>
                        a.EindeutigeBezeichnung != notauslauf.Entwässerungsflächenbezeichnung))
                {
                    // Wraps the outlet in an exception without a delete quick fix and reports it
                    // at error level.
                    var message = MessageFactory.CreateMessage(
                        new InvalidBauteilExceptionWithoutDeleteQuickFix(notauslauf,
                            DitaTextFactory.AW_NotentwässerungAufSchadlosÜberflutbareFlächeValidierung(notauslauf
                                .DisplayName), null), MessageLevel.Error);
                    meldungen.Add(message);
                }
            }

            return meldungen;
        }
    }
}
