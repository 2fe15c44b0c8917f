/*
 * Builds an adjustable valve's characteristic curve from raw curve points and stores it in the
 * base class's _kennlinie dictionary, ordered from the lowest to the highest value. First it
 * checks that every point has a value and that the points run in one direction. It then puts them
 * in a working order and adds linearly interpolated intermediate settings between stepped numeric
 * points. Finally it copies them in ascending value order. The base constructor calls
 * CreateKennlinie, so the curve is complete once the object has been constructed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters
{
    public class
        KennlinieFürEinstellbareVentile<TValue> : KennlinieFürEinstellbareVentileBase<TValue>
    {
        public KennlinieFürEinstellbareVentile(
            KennlinienPunkt[] kennlinienPunkte,
            Func<double, TValue> toDomain,
            Func<TValue, double> fromDomain,
            bool istBlatt17Kennlinie = false)
            : base(kennlinienPunkte, toDomain, fromDomain, istBlatt17Kennlinie)
        {
        }

        protected override void CreateKennlinie(KennlinienPunkt[] kennlinienPunkte)
        {
            var kennlinie = new Dictionary<VentilEinstellung, TValue>();
            KennlinienPunkt vorhergehenderPunkt = null;

            // Every point must carry a value, and this check runs before the direction check, so
            // the later Value.Value accesses cannot fail.
            if (kennlinienPunkte.Any(kp => !kp.Value.HasValue))
            {
                throw new InvalidProductDataException("Fehler in der Kennlinie. Wert erwartet.");
            }

            // The first pair of points fixes the direction, and every following pair must agree
            // with it. Equal neighbours count as falling, so values 5, 5, 6 are rejected. With a
            // single point the direction stays null.
            bool? istEineFallendeKennlinie = null;
            foreach (var kennlinienPunkt in kennlinienPunkte)
            {
                if (vorhergehenderPunkt == null)
                {
                    vorhergehenderPunkt = kennlinienPunkt;
                    continue;
                }

                var wertFällt = kennlinienPunkt.Value.Value <= vorhergehenderPunkt.Value.Value;

                if (istEineFallendeKennlinie.HasValue)
                {
                    if (wertFällt != istEineFallendeKennlinie.Value)
                    {
                        throw new InvalidProductDataException(
                            "Fehler in der Kennlinie. Es wird eine streng monoton fallende oder steigende Kennlinie erwartet.");
                    }
                }
                else
                {
                    istEineFallendeKennlinie = wertFällt;
                }
            }

            // Ordinary curves end up in descending value order and Blatt 17 curves in ascending
            // value order. A null direction (a single point) is treated like falling. The final
            // copy below reverses the ordinary case, so both come out ascending.
            var sortierteKennlinie = IstBlatt17Kennlinie ?
                istEineFallendeKennlinie == null || istEineFallendeKennlinie == true
                    ? Enumerable.Reverse(kennlinienPunkte).ToArray()
                    : kennlinienPunkte :
                istEineFallendeKennlinie == null || istEineFallendeKennlinie == true
                    ? kennlinienPunkte
                    : Enumerable.Reverse(kennlinienPunkte).ToArray();
            

            for (var index = 0; index < sortierteKennlinie.Length; index++)
            {
                var kennlinienPunkt = sortierteKennlinie[index];

                VentilEinstellung einstellung;

                if (kennlinienPunkt.EinstellungNumerisch != null)
                {
                    var einstellungWertIst = kennlinienPunkt.EinstellungNumerisch.Value;
                    einstellung = new VentilEinstellung(einstellungWertIst, false, isStufenloseEinstellung: kennlinienPunkt.IsStufenloseEinstellung);
                    kennlinie.Add(einstellung, ToDomain(kennlinienPunkt.Value.Value));

                    if (!kennlinienPunkt.IsStufenloseEinstellung)
                    {
                        // A stepped numeric point gets intermediate settings up to the next point,
                        // and that next point must then also be numeric. The last point has no
                        // successor and gets none.
                        var nächsterKennlinienPunkt = sortierteKennlinie.Length > index + 1
                            ? sortierteKennlinie[index + 1]
                            : null;
                        if (nächsterKennlinienPunkt != null)
                        {
                            if (!nächsterKennlinienPunkt.EinstellungNumerisch.HasValue)
                            {
                                throw new InvalidProductDataException(
                                    "Fehler in der Kennlinie. Es wird ein numerischer Kennliniepunkt erwartet.");
                            }

                            var deltaN = nächsterKennlinienPunkt.EinstellungNumerisch.Value - einstellungWertIst;
                            var absDelta = Math.Abs(deltaN);
                            var vorzeichen = deltaN > 0;
                            var deltaValue = nächsterKennlinienPunkt.Value.Value - kennlinienPunkt.Value.Value;

                            double zwischenSchritt, runningX;
                            // On Blatt 17 curves SchritteEinstellung is the number of steps to the
                            // next point; on other curves it is the step width itself. It must
                            // have a value in either case. Example: settings 1 and 2 with
                            // SchritteEinstellung 4 give a width of 0.25 on Blatt 17, but a width
                            // of 4 elsewhere, which adds no intermediates.
                            if (IstBlatt17Kennlinie)
                            {
                                var z = Math.Abs(kennlinienPunkt.SchritteEinstellung.Value);
                                var zwischenSchritte = absDelta / z;
                                zwischenSchritt = zwischenSchritte;
                            }
                            else
                            {
                                zwischenSchritt = Math.Abs(kennlinienPunkt.SchritteEinstellung.Value);
                            }

                            runningX = zwischenSchritt;
                            // Adds one width at a time towards the next point, and each value is
                            // interpolated linearly. Example: settings 1 and 2 with values 10 and
                            // 20 and width 0.25 yield 1.25, 1.5 and 1.75 with 12.5, 15 and 17.5.
                            // The tolerance ends the loop at 1.0, so rounding drift cannot add a
                            // setting that coincides with the next point.
                            while (runningX < absDelta - EinstellungsTolerance)
                            {
                                einstellungWertIst += vorzeichen ? zwischenSchritt : -zwischenSchritt;
                                einstellung = new VentilEinstellung(einstellungWertIst, true, false);
                                var v = ToDomain(kennlinienPunkt.Value.Value +
                                                 deltaValue * ((einstellungWertIst -
                                                                kennlinienPunkt
                                                                    .EinstellungNumerisch.Value) /
                                                               deltaN));
                                kennlinie.Add(einstellung, v);
                                runningX += zwischenSchritt;
                            }
                        }
                    }
                }
                else
                {
                    // Alphanumeric settings are taken as they are and never interpolated.
                    einstellung = new VentilEinstellung(kennlinienPunkt.EinstellungAlphanumerisch);
                    kennlinie.Add(einstellung, ToDomain(kennlinienPunkt.Value.Value));
                }
            }

            // kennlinie ist von 0 % bis 100 aufwärts zu sortieren
            _kennlinie = new Dictionary<VentilEinstellung, TValue>();
            // Ordinary curves were filled in descending value order and are reversed here, while
            // Blatt 17 curves already ascend. This relies on the dictionary's keys enumerating in
            // insertion order, and MinimalerYWert and MaximalerYWert depend on the result.
            var keys = IstBlatt17Kennlinie ? (IEnumerable<VentilEinstellung>)kennlinie.Keys : kennlinie.Keys.Reverse();
            foreach (var schlüssel in keys)
            {
                _kennlinie.Add(schlüssel, kennlinie[schlüssel]);
            }
        }
    }
}
