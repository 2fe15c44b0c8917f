/*
 * Checks the flood height on open areas that are marked as floodable without damage. Execute takes
 * each such area from the injected area collection and looks up its result by its unique name in
 * the sizing result's open-area results. It compares the calculated flood height with a single
 * limit from the rainwater options and adds one Error message per area above that limit. Areas
 * without a result entry are skipped, and the sizing result must be a sewage result, because it is
 * cast directly.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Exceptions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Einbauteile = Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung
{
    internal class StauhöhenAufFreiflächenValidierung : ServiceRule, IAbwasserResultValidationRule, IResultValidationRule<AbwasserOptionen>
    {
        /// <summary>
        /// The collection is read afresh on every Execute, so each run checks the areas it holds at
        /// that moment.
        /// </summary>
        private readonly IReadOnlyEntwässserungsflächenCollection _readOnlyEntwässserungsflächenCollection;

        public StauhöhenAufFreiflächenValidierung(IReadOnlyEntwässserungsflächenCollection readOnlyEntwässserungsflächenCollection)
            : base("Stauhöhenvalidierung", "Validiert die Stauhöhen der Freiflächen")
        {
            _readOnlyEntwässserungsflächenCollection = readOnlyEntwässserungsflächenCollection;
            Priority = 10;
        }

        public IEnumerable<IMessage> Execute(Core.Hydraulic.Model.IAuslegungsErgebnis auslegungsErgebnis, AbwasserOptionen validationOptions)
        {
            var messages = new List<IMessage>();
            // The direct cast throws InvalidCastException when the result is not an
            // IAbwasserAuslegungsErgebnis.
            var ergebnis = (IAbwasserAuslegungsErgebnis)auslegungsErgebnis;

            // Areas not flagged as floodable without damage are never checked.
            foreach (var freifläche in _readOnlyEntwässserungsflächenCollection.Freiflächen.Where(f => f.IstSchadlosÜberflutbar))
            {
                // An area with no entry under its unique name produces no message.
                if (ergebnis.FreiflächenErgebnisse.TryGetValue(freifläche.EindeutigeBezeichnung, out var freiflächenErgebnis))
                {
                    // Every area is measured against the same limit from the options, not against
                    // a value of its own.
                    var maxZulStauhöhe = validationOptions.DimensioningOptions.RegenwasserOptionen.MaximalZulässigeStauhöheAufFreiflächen;
                    // The comparison is strict: with a 50 mm limit, a 52 mm flood height gives an
                    // error and exactly 50 mm gives none.
                    if (freiflächenErgebnis.Überflutungshöhe > maxZulStauhöhe)
                    {
                        // The message is bound to the area and shows the flood height, the area
                        // name and the limit, both heights in mm.
                        var message = MessageFactory.CreateMessage(new EntwässerungsflächenException(freifläche, null,
                            DitaTextFactory.AW_StauhoehenAufFreiflaechenValidierung(freiflächenErgebnis.Überflutungshöhe.Value.GetGlobalDisplayStringInMm(), freifläche.EindeutigeBezeichnung, maxZulStauhöhe.GetGlobalDisplayStringInMm())), MessageLevel.Error);
                        messages.Add(message);
                    }
                }
            }

            // The list is empty when no area exceeds the limit.
            return messages;
        }

        private IList<IMessage> ValidiereDruckentwässerung(Einbauteile.DachEntwässerungsObjekt ablauf, Länge maxZulStauhöhe, Länge? stauhöheAusDf, Länge? maximumStauhöheNot, string dachflächeName)
        {
            var messages = new List<IMessage>();

            var stauhöhe = (maximumStauhöheNot ?? Länge.Zero) + (stauhöheAusDf ?? Länge.Zero);

            if (stauhöhe > maxZulStauhöhe)
            {
                var message = MessageFactory.CreateMessage(new Core.PipeNetwork.Model.Bauteile.Exceptions.InvalidBauteilException(ablauf,
                    DitaTextFactory.AW_StauhoehenValidierung(stauhöhe.GetGlobalDisplayStringInMm(), dachflächeName, maxZulStauhöhe.GetGlobalDisplayStringInMm()))
                    { CanDeleteBauteil = false }, MessageLevel.Error);
                messages.Add(message);
            }

            return messages;
        }
    }
}
