/*
 * Requires every apartment transfer station in a heating design result to have a heating Kv value.
 * Each station without one gets a fatal error in the injected message collection. The check
 * returns false if any station lacked the value, and true when there are no stations at all.
 */
using System.Linq;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.WohnungsÜbergabeStation;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
    public class WohnungsÜbergabeStationValidierungsRegel
    {
        private readonly IMessageCollection _messageCollection;

        public WohnungsÜbergabeStationValidierungsRegel(IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }

        public bool PrüfeKvWertAllerWohnungsÜbergabeStationen(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
        {
            // Set when a station lacks a Kv value; the loop keeps going so every such station is
            // reported.
            var erfolg = false;
            foreach (IWohnungsÜbergabeStationHeizung wohnungsÜbergabeStation in heizungsAuslegungsErgebnis.Bauteile.OfType<IWohnungsÜbergabeStationHeizung>())
            {
                if (HatWohnungsÜbergabeStationOhneKvWert(wohnungsÜbergabeStation))
                    erfolg = true;
            }

            return !erfolg;
        }

        private bool HatWohnungsÜbergabeStationOhneKvWert(IWohnungsÜbergabeStationHeizung wohnungsÜbergabeStation)
        {
            // A station that has a Kv value passes without any message.
            if (wohnungsÜbergabeStation.Merkmale.KvWertHeizung.HasValue)
                return false;
            TalrovelException exception = new InvalidBauteilExceptionWithoutDeleteQuickFix(
                wohnungsÜbergabeStation,
                DitaTextFactory.WohnungsUebergabeStationOhneKvWert(wohnungsÜbergabeStation.DisplayName));
            // The message is added before returning, so the caller only sees the combined flag.
            _messageCollection.Add(exception, MessageLevel.FatalError);
            return true;
        }
    }
}
