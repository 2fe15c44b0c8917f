/*
 * Reports an error for every apartment transfer station among the given components that has no kv
 * value for drinking water. Each such station is reported once per call, and components of other
 * types are ignored.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.WohnungsÜbergabeStation;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung
{
    public class WohnungsÜbergabeStationValidierungsRegel
    {
        
        private readonly IMessageCollection _messageCollection;

        public WohnungsÜbergabeStationValidierungsRegel(IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }

        public void ValidiereKvWert(IEnumerable<IRohrnetzBauteil> bauteile)
        {
            // Despite the name, this holds all transfer stations; the missing kv value is checked
            // in the loop.
            var kvWertNichtAngegebenStations = bauteile.OfType<WohnungsÜbergabeStation>();

            foreach (var kvWertNichtAngegebenStation in kvWertNichtAngegebenStations)
                if (!kvWertNichtAngegebenStation.Merkmale.KvWertTrinkwasser.HasValue)
                {
                    var ditaText = DitaTextFactory.WohnungsUebergabeStationOhneKvWert(kvWertNichtAngegebenStation.DisplayName);
                    // The station is recorded as an error with its display name, using an
                    // exception type that does not offer deletion as a fix.
                    _messageCollection.Add(new InvalidBauteilExceptionWithoutDeleteQuickFix(kvWertNichtAngegebenStation, ditaText), MessageLevel.Error);
                }
        }
    }
}
