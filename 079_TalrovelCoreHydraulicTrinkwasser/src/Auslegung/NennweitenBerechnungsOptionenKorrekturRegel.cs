/*
 * Checks whether a flow path's available friction pressure gradient, in hPa per meter, is high
 * enough for the optional nominal-size settings, and switches them off with an error message when
 * it is not. The public method picks the first flow path of a design result and hands it to the
 * internal overload. The overload computes the gradient, stores it in the options and compares it
 * with the two-option or one-option minimum. Deactivation clears both flags and adds an error to
 * the injected message collection.
 */
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung
{
    internal class NennweitenBerechnungsOptionenKorrekturRegel
    {
        private readonly IMessageCollection _messageCollection;

        public NennweitenBerechnungsOptionenKorrekturRegel(IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }

        public void PrüfeNennweitenBerechnungsOptionen(NotImmutableVariableNennweitenOptionen variableNennweitenBerechnungsOptionen, ITrinkwasserAuslegungsErgebnis auslegungsErgebnis)
        {
            // Only the first flow path is checked; a result without flow paths leaves the options
            // unchanged and adds no message.
            ITrinkwasserFließweg trinkwasserFließweg = auslegungsErgebnis.Fließwege.FirstOrDefault();
            if (trinkwasserFließweg == null)
            {
                return;
            }
            PrüfeNennweitenBerechnungsOptionen(variableNennweitenBerechnungsOptionen, trinkwasserFließweg);
        }

        internal void PrüfeNennweitenBerechnungsOptionen(NotImmutableVariableNennweitenOptionen variableNennweitenBerechnungsOptionen, IFluidFließweg ungünstigsterFließweg)
        {
            // E.g. 60 hPa over 30 m gives 2.0; a zero length gives infinity or NaN, and neither is
            // below any minimum.
            double verfügbaresDruckgefälle = ungünstigsterFließweg.VerfügbareRohrreibungsDruckdifferenz.InHPa / ungünstigsterFließweg.Länge.InMeter;
            // Stored before the checks, so the value is set even when nothing is deactivated.
            variableNennweitenBerechnungsOptionen.VerfügbaresDruckgefälle = verfügbaresDruckgefälle;
            if (verfügbaresDruckgefälle < variableNennweitenBerechnungsOptionen.ZweiOptionenMinimumDruckProMeter)
            {
                // Both flags set means the two-option minimum applies; exactly one set means the
                // one-option minimum, reached only while the gradient is also below the two-option
                // minimum.
                if (variableNennweitenBerechnungsOptionen.HauptVerteilungsleitungenTendenziellKleiner && variableNennweitenBerechnungsOptionen.StockwerkUndEinzelzuleitungenNachFließgDimensionieren)
                {
                    DeaktiviereNennweitenBerechnungsOptionen(ungünstigsterFließweg, variableNennweitenBerechnungsOptionen, verfügbaresDruckgefälle, variableNennweitenBerechnungsOptionen.ZweiOptionenMinimumDruckProMeter);
                }
                else if (verfügbaresDruckgefälle < variableNennweitenBerechnungsOptionen.EineOptionMinimumDruckProMeter && (variableNennweitenBerechnungsOptionen.HauptVerteilungsleitungenTendenziellKleiner || variableNennweitenBerechnungsOptionen.StockwerkUndEinzelzuleitungenNachFließgDimensionieren))
                {
                    DeaktiviereNennweitenBerechnungsOptionen(ungünstigsterFließweg, variableNennweitenBerechnungsOptionen, verfügbaresDruckgefälle, variableNennweitenBerechnungsOptionen.EineOptionMinimumDruckProMeter);
                }
            }
        }

        private void DeaktiviereNennweitenBerechnungsOptionen(IFluidFließweg ungünstigsterFließweg, NotImmutableVariableNennweitenOptionen variableNennweitenBerechnungsOptionen, double verfügbarProMeter, double minimumDruck)
        {
            // Both flags are cleared even when only one was set.
            variableNennweitenBerechnungsOptionen.HauptVerteilungsleitungenTendenziellKleiner = false;
            variableNennweitenBerechnungsOptionen.StockwerkUndEinzelzuleitungenNachFließgDimensionieren = false;
            // E.g. 2.0 and 3: the gradient is shown with one decimal, the minimum with none.
            DitaText message = DitaText.OptionenDeaktiviertWeilVerfuegbarerDruckZuKlein(verfügbarProMeter.ToString("F1"), minimumDruck.ToString("F0"));
            _messageCollection.Add(new InvalidFließwegException(ungünstigsterFließweg, message), MessageLevel.Error);
        }
    }
}
