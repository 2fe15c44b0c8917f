/*
 * Builds a Kv characteristic for an automatic throttle fitting at any requested setting from the A
 * records of its adapter. For each stored setting, a curve is built whose x values are the setting
 * minus the control difference. The two stored settings around the request are blended linearly.
 * For hot water, three extra points from the disinfection Kv values are added at fixed x
 * positions.
 */
using System;
using System.Linq;
using Talrovel.Common.Physics.Kennlinien;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17
{
    public class VdiCharacteristic : ICharacteristic
    {
        private readonly DrosselArmaturAutomatischAdapter _adapter;
        private readonly bool _isForPwh;
        public VdiCharacteristic(DrosselArmaturAutomatischAdapter adapter, bool isForPwh)
        {
            _adapter = adapter;
            _isForPwh = isForPwh;
        }

        /// <summary>
        /// Needs at least one A record: with none, First() throws InvalidOperationException. Low is
        /// the largest stored setting not above the request, high the smallest not below it.
        /// Example: stored 2 and 4, request 3 gives low 2 and high 4, while a request of 4 gives
        /// both 4. Requests outside the stored range are first clamped to it.
        /// </summary>
        public DatenReihe CreateDatenReihe(double adjustment)
        {
            var allPossibleAdjustments = GetAllAdjustments();
            var adjustments = allPossibleAdjustments.OrderBy(x => x).ToList();
            // Requests outside the stored range use the nearest stored setting.
            adjustment = Math.Max(adjustments.First(), Math.Min(adjustments.Last(), adjustment));

            var lowAdjustment = adjustments.LastOrDefault(a => a <= adjustment);
            var highAdjustment = adjustments.FirstOrDefault(a => a >= adjustment);

            var lowCurve = CreateCurve(lowAdjustment);
            var highCurve = CreateCurve(highAdjustment);

            // A curve's x span equals the range of its stored control differences. For example,
            // differences 0 to 2 give a span of 2.
            var lowCurveDiff = lowCurve.XMax - lowCurve.XMin;
            var highCurveDiff = highCurve.XMax - highCurve.XMin;

            //Hier muessen wir etwas mehr Spielraum lassen, da die Regeldifferenz eine Einstellung vergroessert bzw. verkleinert, je nachdem von welcher Seite man kommt.
            //Es darf aber nur die kleinere Regeldifferenz benutzt werden, sonst werden Werte verfaelscht, die am Rand einer Kurve liegen
            var maxRegeldifferenz = Math.Min(lowCurveDiff, highCurveDiff);

            var interpolatedDatenReihe = InterpolateCurves(lowCurve, highCurve, lowAdjustment, highAdjustment, adjustment, maxRegeldifferenz);

            // The disinfection curve reuses the main curve's span. It is evaluated at the request
            // itself, which is the zero control difference.
            if (_isForPwh)
            {
                var lowCurveKvDes = CreateCurveKvDesinfektion(lowAdjustment);
                var highCurveKvDes = CreateCurveKvDesinfektion(highAdjustment);
                var interpolatedDatenReiheDes = InterpolateCurves(lowCurveKvDes, highCurveKvDes, lowAdjustment, highAdjustment, adjustment, maxRegeldifferenz);
                var beginningOfCharacteristic = interpolatedDatenReiheDes.ErzeugendeFunktion(adjustment);

                // The x values 69, 70 and 80 are fixed. The first repeats the last main-curve
                // value, and the next two carry the disinfection value.
                interpolatedDatenReihe.Add(new WertePaar(69, interpolatedDatenReihe.WertePaare.Last().Y));
                interpolatedDatenReihe.Add(new WertePaar(70, beginningOfCharacteristic));
                interpolatedDatenReihe.Add(new WertePaar(80, beginningOfCharacteristic));
            }

            return interpolatedDatenReihe;
        }

        /// <summary>
        /// When low equals high, the request matches a stored setting and the low curve is returned
        /// as is. This also avoids dividing by zero.
        /// </summary>
        private DatenReihe InterpolateCurves(DatenReihe lowCurve, DatenReihe highCurve, double lowAdjustment, double highAdjustment, double adjustment, double maxRegeldifferenz)
        {
            if (adjustment == lowAdjustment)
            {
                return lowCurve;
            }

            var result = new DatenReihe();

            // Steps of 1 from the span down to 0. Each point lies at x equal to the request minus
            // i, and blends the low curve at low minus i with the high curve at high minus i.
            // Example: low 2, high 4, request 3 gives both factors 0.5. With span 2, points land
            // at x 1, 2 and 3.
            for (double i = maxRegeldifferenz; i >= 0; i--)
            {
                var lowCurveInput = lowAdjustment - i;

                var lowValue = lowCurve.ErzeugendeFunktion.Invoke(lowCurveInput);
                var highValue = highCurve.ErzeugendeFunktion.Invoke(highAdjustment - i);

                var lowFactor = 1 - ((adjustment - lowAdjustment) / (highAdjustment - lowAdjustment));
                var highFactor = (adjustment - lowAdjustment) / (highAdjustment - lowAdjustment);

                var value = lowValue * lowFactor + highValue * highFactor;

                result.Add(new WertePaar(adjustment - i, value));
            }

            return result;
        }

        private DatenReihe CreateCurve(double adjustment)
        {
            var curve = new DatenReihe();
            // Ordering by descending control difference gives ascending x values. Points of
            // settings that differ from the stored value only by floating-point error are left
            // out, because equality is exact.
            foreach (var data in _adapter.TypDatenA.Where(ta => ta.EinstellungANumerisch.Value == adjustment).OrderByDescending(ta => ta.Regeldifferenz.Value))
            {
                var point = new WertePaar(data.EinstellungANumerisch.Value - data.Regeldifferenz.Value, data.KvEinstellwertB.Value);
                curve.Add(point);
            }
            return curve;
        }

        /// <summary>
        /// Same point layout as CreateCurve, but the y value is the disinfection Kv.
        /// </summary>
        private DatenReihe CreateCurveKvDesinfektion(double adjustment)
        {
            var curve = new DatenReihe();
            foreach (var data in _adapter.TypDatenA.Where(ta => ta.EinstellungANumerisch.Value == adjustment).OrderByDescending(ta => ta.Regeldifferenz.Value))
            {
                var point = new WertePaar(data.EinstellungANumerisch.Value - data.Regeldifferenz.Value, data.KvDesinfektion.Value);
                curve.Add(point);
            }
            return curve;
        }

        /// <summary>
        /// Distinct setting values taken from all A records, in record order; the caller sorts
        /// them.
        /// </summary>
        private double[] GetAllAdjustments()
        {
            return _adapter.TypDatenA.Select(ta => ta.EinstellungANumerisch.Value).Distinct().ToArray();
        }


    }
}
