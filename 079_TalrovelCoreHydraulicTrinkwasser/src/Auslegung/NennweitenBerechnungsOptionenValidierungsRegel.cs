/*
 * Checks whether the pipe friction pressure available per metre on the least favourable flow path
 * is enough for the enabled sizing options, and records an informational message if it is not.
 * Having both options on needs 8 hPa/m, and having one on needs 5 hPa/m. Nothing is thrown: the
 * problem goes only into the injected message collection.
 */
using System.Linq;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Common.UiServices.Messages;
using static Talrovel.Common.Domaintypes.Hydraulik.RWert;
using static Talrovel.Common.Domaintypes.Hydraulik.StrömungsGeschwindigkeit;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung
{
    internal class NennweitenBerechnungsOptionenValidierungsRegel
    {
        /// <summary>
        /// Both thresholds are in hPa per metre, the unit of verfügbarProMeter.
        /// </summary>
        public const double EineOptionMinimumDruckProMeter = 5.0;
        public const double ZweiOptionenMinimumDruckProMeter = 8.0;
        private readonly IMessageCollection _messageCollection;

        public NennweitenBerechnungsOptionenValidierungsRegel(IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }

        public void PrüfeNennweitenBerechnungsOptionen(NennweitenBerechnungsOptionen nennweitenBerechnungsOptionen, ITrinkwasserAuslegungsErgebnis auslegungsErgebnis)
        {
            // The first flow path of the result is taken as the least favourable; an empty result
            // skips the check.
            var ungünstigsterFließweg = auslegungsErgebnis.Fließwege.FirstOrDefault();
            if (ungünstigsterFließweg == null)
            {
                return;
            }

            PrüfeNennweitenBerechnungsOptionen(nennweitenBerechnungsOptionen, ungünstigsterFließweg);
        }

        internal void PrüfeNennweitenBerechnungsOptionen(NennweitenBerechnungsOptionen nennweitenBerechnungsOptionen, IFluidFließweg ungünstigsterFließweg)
        {
            // A zero length gives Infinity or NaN here, and neither is below a threshold, so no
            // message follows.
            var verfügbarProMeter = ungünstigsterFließweg.VerfügbareRohrreibungsDruckdifferenz.InHPa / ungünstigsterFließweg.Länge.InMeter;
            // At 6 hPa/m with both options on, the message cites 8; with one option on, 6 passes;
            // at 4 hPa/m with one option on, the message cites 5.
            if (verfügbarProMeter < ZweiOptionenMinimumDruckProMeter)
            {
                if (nennweitenBerechnungsOptionen.HauptVerteilungsleitungenTendenziellKleiner && nennweitenBerechnungsOptionen.StockwerkUndEinzelzuleitungenNachFließgDimensionieren)
                {
                    AddMessage(ungünstigsterFließweg, nennweitenBerechnungsOptionen, verfügbarProMeter, ZweiOptionenMinimumDruckProMeter);
                    // Returning here keeps a path that fails both thresholds from getting a second
                    // message.
                    return;
                }

                if (verfügbarProMeter < EineOptionMinimumDruckProMeter)
                {
                    if (nennweitenBerechnungsOptionen.HauptVerteilungsleitungenTendenziellKleiner || nennweitenBerechnungsOptionen.StockwerkUndEinzelzuleitungenNachFließgDimensionieren)
                    {
                        AddMessage(ungünstigsterFließweg, nennweitenBerechnungsOptionen, verfügbarProMeter, EineOptionMinimumDruckProMeter);
                    }
                }
            }
        }

        private void AddMessage(IFluidFließweg ungünstigsterFließweg, NennweitenBerechnungsOptionen nennweitenBerechnungsOptionen, double verfügbarProMeter, double minimumDruck)
        {
            // The text holds a fixed 2 m/s velocity, the available value and the threshold that
            // was missed, each formatted for display.
            var text = DitaTextFactory.OptionenDeaktiviertWeilVerfuegbarerDruckZuKlein(FromMeterProSec(2).GetGlobalDisplayStringInMs(), FromHPaProM(verfügbarProMeter).GetGlobalDisplayStringInHpaProM(),
                FromHPaProM(minimumDruck).GetGlobalDisplayStringInHpaProM());
            // The exception object is only stored at Info level, so the calculation continues.
            _messageCollection.Add(new InvalidNennweitenBerechnungsOptionenException(ungünstigsterFließweg, text, null), MessageLevel.Information);
        }
    }
}
