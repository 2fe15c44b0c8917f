/*
 * Prepares transfer stations for drinking-water heating before design. Execute collects the
 * consumer of each heating flow path in the result and drops duplicates. For each consumer that is
 * an IÜbergabeStation it sets the power to a fixed 35 kW and adds a warning to the injected
 * message collection if the station has no peak flow.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Common.Domaintypes;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
    public class TrinkwasserErwärmerVorbereitungsRegel
    {
        private readonly IMessageCollection _messageCollection;

        public TrinkwasserErwärmerVorbereitungsRegel(IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }

        public void Execute(IHeizungsAuslegungsErgebnis heizungsErgebnis, TrinkwasserErwärmungsOptionen trinkwasserErwärmungsOptions)
        {
            // Distinct makes a station reached by several flow paths handled once; a null consumer
            // fails the cast below and is skipped.
            IEnumerable<IThermischerVerbraucher> ubergabeStationen = heizungsErgebnis.Fließwege.OfType<IHeizungsFließweg>().Select(f => f.TryGetVerbraucher()).Distinct();

            foreach (IThermischerVerbraucher bauteil in ubergabeStationen)
            {
                var übergabeStation = bauteil as IÜbergabeStation;
                if (übergabeStation != null)
                {
                    SetzeDefaultPwhLeistungFürThermostation(übergabeStation);
                }
            }
        }

        private void SetzeDefaultPwhLeistungFürThermostation(IÜbergabeStation übergabeStation)
        {
            // Overwrites any power the station already had, whatever its other data.
            übergabeStation.Leistung = Leistung.FromKW(35);

            // The warning does not undo the power just set; the station stays in the result with
            // 35 kW.
            if (!übergabeStation.Spitzendurchfluss.HasValue)
            {
                _messageCollection.Add(new InvalidBauteilExceptionWithoutDeleteQuickFix(übergabeStation, DitaTextFactory.ThermostationOhneSpitzendurchfluss(übergabeStation.DisplayName)), MessageLevel.Warning);
            }
        }
    }
}
