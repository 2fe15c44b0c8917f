/*
 * Checks that the heat consumers of a design result have a positive power. For each hydraulic
 * circuit it checks the circuit's heat consumer and its first drinking-water heater with heating
 * connection. It adds one fatal error per faulty part to the injected message collection and
 * returns false if any circuit had a fault.
 */
using System.Linq;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Tauscher;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.Domaintypes;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
    public class WärmeVerbraucherLeistungsÜberprüfungsRegel
    {
        private readonly IMessageCollection _messageCollection;

        public WärmeVerbraucherLeistungsÜberprüfungsRegel(IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }

        public bool PrüfeWärmeVerbraucherLeistungen(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
        {
            // The flag marks a failure; all circuits are checked so every fault
            // gets a message.
            var fehlerGefunden = false;

            foreach (IHydraulischerKreis hydraulischerKreis in heizungsAuslegungsErgebnis.HydraulischeKreise)
            {
                // The | does not short-circuit, so a circuit whose consumer already failed is still checked
                // for the drinking-water heater.
                if (HatWärmeVerbraucherOhneLeistung(hydraulischerKreis) | HatTweMitHeizungsAnbindungOhneLeistung(hydraulischerKreis))
                {
                    fehlerGefunden = true;
                }
            }

            return !fehlerGefunden;
        }

        private bool HatWärmeVerbraucherOhneLeistung(IHydraulischerKreis hydraulischerKreis)
        {
            // A circuit without a heat consumer has nothing to check here.
            IThermischerVerbraucher wärmeVerbraucher = hydraulischerKreis.TryGetWärmeVerbraucher();

            if (wärmeVerbraucher == null)
                return false;

            Leistung? heizLeistung = wärmeVerbraucher.Leistung;
            // Only a power above 0 W passes; a null, zero or negative power goes on to the
            // exchanger test.
            if (heizLeistung != null && heizLeistung?.InWatt > 0)
                return false;

            // Heat and cold exchangers are exempt, but only after the power test, so an exchanger
            // without power passes without a message.
            if (wärmeVerbraucher is WärmeTauscher || wärmeVerbraucher is KälteTauscher)
                return false;

            var dittaText = DitaTextFactory.HZ_VerbraucherOhneLeistung(wärmeVerbraucher.DisplayName);
            TalrovelException exception = new InvalidBauteilExceptionWithoutDeleteQuickFix(wärmeVerbraucher, dittaText);
            _messageCollection.Add(exception, MessageLevel.FatalError);
            return true;
        }

        private bool HatTweMitHeizungsAnbindungOhneLeistung(IHydraulischerKreis hydraulischerKreis)
        {
            // Only the first such part in the circuit's parts is checked; further ones are not
            // looked at.
            var tweMitHeizungsAnbindung = hydraulischerKreis.Bauteile.OfType<ITrinkwasserWärmeVerbraucherMitHeizungsAnbindung>().FirstOrDefault();
            if (tweMitHeizungsAnbindung == null)
                return false;

            Leistung? heizLeistung = tweMitHeizungsAnbindung.HeizLeistung;
            // Same rule as for the consumer: null or not above 0 W fails, with no exchanger
            // exemption.
            if (heizLeistung != null && heizLeistung?.InWatt > 0)
                return false;

            var dittaText = DitaTextFactory.TweMitHeizungsAnbindungOhneLeistung(tweMitHeizungsAnbindung.DisplayName);
            TalrovelException exception = new InvalidBauteilExceptionWithoutDeleteQuickFix(tweMitHeizungsAnbindung, dittaText);
            // One fatal error per faulty part; the caller only combines the booleans.
            _messageCollection.Add(exception, MessageLevel.FatalError);
            return true;
        }
    }
}
