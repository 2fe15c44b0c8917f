/*
 * Checks the backwater height on roof areas against each area's own permitted maximum. Execute
 * groups the result's roof drainage objects by the roof area name stored on them and looks up the
 * matching roof area. Within each group it keeps the drain with the highest backwater height in
 * two slots: rain drainage, gravity and pressure together, and emergency drainage, gravity and
 * pressure together. The emergency drain, or else the rain drain, becomes the part the message is
 * attached to. The helper adds the area's normal backwater height to the emergency maximum and
 * reports an Error when the sum exceeds the permitted height.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Einbauteile = Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung
{
    internal class StauhöhenValidierung : ServiceRule, IAbwasserResultValidationRule, IResultValidationRule<AbwasserOptionen>
    {
        private readonly IReadOnlyEntwässserungsflächenCollection _readOnlyEntwässserungsflächenCollection;

        public StauhöhenValidierung(IReadOnlyEntwässserungsflächenCollection readOnlyEntwässserungsflächenCollection)
            : base("Stauhöhenvalidierung", "Validiert die Stauhöhen der Dachflächen")
        {
            _readOnlyEntwässserungsflächenCollection = readOnlyEntwässserungsflächenCollection;
            Priority = 10;
        }

        public IEnumerable<IMessage> Execute(Core.Hydraulic.Model.IAuslegungsErgebnis auslegungsErgebnis, AbwasserOptionen validationOptions)
        {
            var messages = new List<IMessage>();
            var ergebnis = (IAbwasserAuslegungsErgebnis)auslegungsErgebnis;

            // Drains without a roof area name are never checked.
            var dachentwässerungsObjekte = ergebnis.Bauteile.OfType<Einbauteile.DachEntwässerungsObjekt>().Where(dachentwässerungsobjekt => dachentwässerungsobjekt.DachablaufMerkmale.Entwässerungsflächenbezeichnung != null);
            // Grouping by name gives one check per roof area, however many drains it has.
            foreach (var dachflächengruppe in dachentwässerungsObjekte.GroupBy(dachentwässerungsobjekt => dachentwässerungsobjekt.DachablaufMerkmale.Entwässerungsflächenbezeichnung))
            {
                // SingleOrDefault yields null when no roof area has this name, so the group is
                // skipped, and throws InvalidOperationException when several share it.
                var dachfläche = _readOnlyEntwässserungsflächenCollection.Dachflächen.Where(d => d.EindeutigeBezeichnung == dachflächengruppe.Key).SingleOrDefault();

                if (!(dachfläche is null))
                {
                    // The two slots are filled independently, so a group may end up with only one
                    // of them set.
                    Länge? maximaleStauhöheRegen = null;
                    Länge? maximaleStauhöheNot = null;
                    Einbauteile.DachEntwässerungsObjekt? maximaleStauhöheRegenAblauf = null;
                    Einbauteile.DachEntwässerungsObjekt? maximaleStauhöheNotAblauf = null;

                    foreach (var entwässerungsobjekt in dachflächengruppe)
                    {
                        // The first drain of a kind always fills its slot; a later one replaces it
                        // only when strictly higher, so on equal heights the earlier drain stays.
                        // A stored null height leaves the null test true, so the next drain of
                        // that kind replaces it.
                        if (entwässerungsobjekt.Anschluss1.Medium == Medium.Dachentwässerung && (maximaleStauhöheRegen == null || entwässerungsobjekt?.TryGetStauhöhe() > maximaleStauhöheRegen))
                        {
                            maximaleStauhöheRegen = entwässerungsobjekt.TryGetStauhöhe();
                            // The cast assumes that a Dachentwässerung medium means a Dachablauf;
                            // any other drain type with that medium throws InvalidCastException.
                            maximaleStauhöheRegenAblauf = (Einbauteile.Dachablauf)entwässerungsobjekt;
                        }

                        if (entwässerungsobjekt.Anschluss1.Medium == Medium.Notentwässerung && (maximaleStauhöheNot == null || entwässerungsobjekt?.TryGetStauhöhe() > maximaleStauhöheNot))
                        {
                            maximaleStauhöheNot = entwässerungsobjekt.TryGetStauhöhe();
                            maximaleStauhöheNotAblauf = (Einbauteile.Notablauf)entwässerungsobjekt;
                        }

                        // Pressure rain drains compete in the same slot as gravity rain drains, so
                        // the slot keeps the highest of both kinds.
                        if (entwässerungsobjekt.Anschluss1.Medium == Medium.DachentwässerungDruck && (maximaleStauhöheRegen == null || entwässerungsobjekt?.TryGetStauhöhe() > maximaleStauhöheRegen))
                        {
                            maximaleStauhöheRegen = entwässerungsobjekt.TryGetStauhöhe();
                            maximaleStauhöheRegenAblauf = (Einbauteile.DachablaufDruckentwässerung)entwässerungsobjekt;
                        }

                        if (entwässerungsobjekt.Anschluss1.Medium == Medium.NotentwässerungDruck && (maximaleStauhöheNot == null || entwässerungsobjekt?.TryGetStauhöhe() > maximaleStauhöheNot))
                        {
                            maximaleStauhöheNot = entwässerungsobjekt.TryGetStauhöhe();
                            maximaleStauhöheNotAblauf = (Einbauteile.NotablaufDruckentwässerung)entwässerungsobjekt;
                        }
                    }

                    // An emergency drain is preferred as the message target; a rain drain is used
                    // only when the group has no emergency drain.
                    Einbauteile.DachEntwässerungsObjekt? ablauf = null;

                    if (maximaleStauhöheNotAblauf != null)
                    {
                        ablauf = maximaleStauhöheNotAblauf;
                    }
                    else if (maximaleStauhöheRegenAblauf != null)
                    {
                        ablauf = maximaleStauhöheRegenAblauf;
                    }
                    // The target is null only when no drain in the group has one of the four
                    // drainage media, and then nothing is reported.
                    if (ablauf != null)
                        messages.AddRange(ValidiereDruckentwässerung(ablauf, dachfläche.MaximalZulässigeStauhöhe, dachfläche.StauhöheNormal, maximaleStauhöheNot ?? Länge.Zero, dachfläche.EindeutigeBezeichnung));
                }
            }
            return messages;
        }

        private IList<IMessage> ValidiereDruckentwässerung(Einbauteile.DachEntwässerungsObjekt ablauf, Länge maxZulStauhöhe, Länge? stauhöheAusDf, Länge? maximumStauhöheNot, string dachflächeName)
        {
            var messages = new List<IMessage>();

            // Missing values count as zero; for example, a 30 mm normal height plus a 45 mm
            // emergency maximum gives 75 mm.
            var stauhöhe = (maximumStauhöheNot ?? Länge.Zero) + (stauhöheAusDf ?? Länge.Zero);

            // Strict comparison: 75 mm against a 70 mm limit gives an error, while exactly 70 mm
            // passes.
            if (stauhöhe > maxZulStauhöhe)
            {
                // The message is attached to the chosen drain and marks it as not deletable from
                // the message.
                var message = MessageFactory.CreateMessage(new Core.PipeNetwork.Model.Bauteile.Exceptions.InvalidBauteilException(ablauf, 
                    DitaTextFactory.AW_StauhoehenValidierung(stauhöhe.GetGlobalDisplayStringInMm(), dachflächeName, maxZulStauhöhe.GetGlobalDisplayStringInMm()))
                    { CanDeleteBauteil = false }, MessageLevel.Error);
                messages.Add(message);
            }

            // The list holds at most one message per roof area.
            return messages;
        }
    }
}
