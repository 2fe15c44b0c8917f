/*
 * Flags open surfaces whose runoff coefficient falls into main group 1 or 2 and that no yard drain
 * names. For each rainwater-compatible flow path, Execute collects the Hofablauf of the first
 * section in flow direction, or null. It hands these drains, the repository's open surfaces and
 * the custom runoff coefficients from the options to
 * ValidiereFreiflächenMitAbflusswirksamerLeistung. A surface is matched to a drain only by
 * comparing designation strings.
 */
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Exceptions;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Services.Validation;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung
{
    internal class FreiflächenMitAbflusswirksamerLeistungValidierungsRegel : ServiceRule, IAbwasserResultValidationRule
    {
        private readonly IReadOnlyEntwässserungsflächenCollection _entwässserungsflächenRepository;

        public FreiflächenMitAbflusswirksamerLeistungValidierungsRegel(IReadOnlyEntwässserungsflächenCollection entwässserungsflächenRepository) : base("FreiflächenMitAbflusswirksamerLeistungValidierungsRegel",
            "Validierung von Freiflächen mit Abflusswirksamer Leistung.")
        {
            _entwässserungsflächenRepository = entwässserungsflächenRepository;
        }

        public IEnumerable<IMessage> Execute(Talrovel.Core.Hydraulic.Model.IAuslegungsErgebnis auslegungsErgebnis, AbwasserOptionen abwasserOptionen)
        {
            var results = new List<IMessage>();

            var regenwasserFließwege = auslegungsErgebnis.Fließwege.Where(fw => fw.Medium.IstRegenwasserKompatiblesMedium()).ToArray();

            // SingleOrDefault yields null for a start section without a yard drain and throws if
            // that section holds more than one, so the array has one entry per flow path and may
            // contain nulls.
            var hofabläufe = regenwasserFließwege
                .Select(fw => fw.TeilstreckenInFließrichtung.First())
                .Select(teilstrecke => teilstrecke.Einbauteile.OfType<Hofablauf>().SingleOrDefault()).ToArray();

            results.AddRange(ValidiereFreiflächenMitAbflusswirksamerLeistung(_entwässserungsflächenRepository.Freiflächen, abwasserOptionen.DimensioningOptions.RegenwasserOptionen.CustomAbflussbeiwerte, hofabläufe));

            return results;
        }

        internal IEnumerable<IMessage> ValidiereFreiflächenMitAbflusswirksamerLeistung(IEnumerable<Freifläche> freiflächen, CustomAbflussbeiwert[] customAbflussBeiwerte, Hofablauf[] hofabläufe)
        {
            var messages = new List<IMessage>();

            foreach (var fläche in freiflächen)
            {
                // A surface whose coefficient id AbflussbeiwertUtils.TryGet cannot resolve against
                // the custom list is skipped without any message.
                if (!AbflussbeiwertUtils.TryGet(fläche.AbflussBeiwertId, customAbflussBeiwerte, out var ab)) continue;

                if (ab.HauptGruppenId == 1 || ab.HauptGruppenId == 2)
                {
                    var flächenbezeichnung = fläche.EindeutigeBezeichnung;

                    // A surface is accepted as soon as any drain names it: with a drain assigned
                    // to "F1", surface "F1" gets no message while "F2" does. Null entries are
                    // ignored, and a null array makes the comparison false, so every group 1 or 2
                    // surface is then reported.
                    if (hofabläufe?.Any(a => a?.Entwässerungsflächenbezeichnung == flächenbezeichnung) == true) continue;

                    // The exception receives the surface and null as its second argument, and the
                    // text carries the surface designation.
                    var message = MessageFactory.CreateMessage(new EntwässerungsflächenException(fläche, null, DitaTextFactory.AW_FreiflächenMitAbflusswirksamerLeistungValidierung(flächenbezeichnung)));
                    messages.Add(message);
                }
            }

            return messages;
        }
    }
}
