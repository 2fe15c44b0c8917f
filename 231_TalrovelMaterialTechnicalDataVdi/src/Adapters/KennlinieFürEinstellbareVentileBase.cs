using System.Collections.Generic;
using System.Linq;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters
{
    public abstract class KennlinieFürEinstellbareVentileBase<TValue> : IKennlinieFürEinstellbaresVentil<TValue>
    {
        /// <summary>
        /// Absolute tolerance for treating two numeric settings as equal, and for stopping the
        /// generation of intermediate steps just short of the next curve point.
        /// </summary>
        protected const double EinstellungsTolerance = 0.0001;

        protected readonly System.Func<double, TValue> ToDomain;
        protected readonly System.Func<TValue, double> FromDomain;

        protected Dictionary<VentilEinstellung, TValue> _kennlinie;

        public bool IstBlatt17Kennlinie { get; }

        public Dictionary<VentilEinstellung, TValue> Kennlinie => _kennlinie;

        public IEnumerable<VentilEinstellung> Einstellungen => Kennlinie.Keys;

        protected KennlinieFürEinstellbareVentileBase(
            KennlinienPunkt[] kennlinienPunkte,
            System.Func<double, TValue> toDomain,
            System.Func<TValue, double> fromDomain,
            bool istBlatt17Kennlinie)
        {
            // The conversions and the flag are assigned before CreateKennlinie runs, because the
            // subclass uses them while it builds the curve.
            ToDomain = toDomain;
            FromDomain = fromDomain;
            IstBlatt17Kennlinie = istBlatt17Kennlinie;
            CreateKennlinie(kennlinienPunkte);
        }

        protected abstract void CreateKennlinie(KennlinienPunkt[] kennlinienPunkte);

        /// <summary>
        /// Liefert zu der VentilEinstellung den numerischen Wert zurück, wenn die Kennlinie ausschließlich aus
        /// alphanumerischen Ventilstellungen besteht, sollte dies nicht aufgerufen werden.
        /// </summary>
        public double GetVentilEinstellungAsNumerisch(VentilEinstellung ventilEinstellung)
        {
            // A numeric setting returns its own number. For an alphanumeric setting the method
            // counts the non-intermediate keys between it and the closest pair of adjacent numeric
            // settings, searching first towards lower positions and then towards higher ones. It
            // then extrapolates with the spacing of that pair.
            if (ventilEinstellung.IsNumerisch)
            {
                return ventilEinstellung.EinstellungNumerisch.Value;
            }

            if (!Kennlinie.TryGetValue(ventilEinstellung, out var yWert))
            {
                throw new InvalidProductDataException("Ventileinstellung ist nicht in der Kennlinie enthalten.");
            }

            if (Kennlinie.Count == 1)
            {
                return FromDomain(yWert);
            }

            var ventilEinstellungsKeys = Kennlinie.Keys.ToList();
            var idx = ventilEinstellungsKeys.FindIndex(v => v == ventilEinstellung);
            VentilEinstellung nächsteNumerischeEinstellung = null;
            VentilEinstellung überNächsteNumerischeEinstellung = null;
            var schritte = 0;

            // Example: the keys are 1, 2, A and B. For B the backward scan counts A and 2 as two
            // steps, takes 2 as the nearest setting and 1 as the next one, so B becomes 2 + 2 * |1
            // - 2| = 4.
            for (var i = idx - 1; i >= 0; i--)
            {
                PrüfeEinstellung(ref nächsteNumerischeEinstellung, ref überNächsteNumerischeEinstellung, ref schritte,
                    ventilEinstellungsKeys[i]);

                if (überNächsteNumerischeEinstellung != null)
                {
                    break;
                }
            }

            if (überNächsteNumerischeEinstellung is null)
            {
                nächsteNumerischeEinstellung = null;
                schritte = 0;
                for (var i = idx + 1; i < ventilEinstellungsKeys.Count; i++)
                {
                    PrüfeEinstellung(ref nächsteNumerischeEinstellung, ref überNächsteNumerischeEinstellung, ref schritte,
                        ventilEinstellungsKeys[i]);

                    if (überNächsteNumerischeEinstellung != null)
                    {
                        break;
                    }
                }

                // The pair lies above the setting, so the count is negated to step downwards.
                // Example: keys A, 1, 2 give A = 1 - 1 * |2 - 1| = 0.
                schritte = -schritte;
            }

            // Without two adjacent numeric settings on either side there is no spacing to
            // extrapolate from.
            if (überNächsteNumerischeEinstellung is null)
            {
                throw new System.InvalidOperationException(
                    "Es konnte kein numerischer Wert für die Ventileinstellung ermittelt werden.");
            }

            return nächsteNumerischeEinstellung.EinstellungNumerisch.Value + (schritte *
                System.Math.Abs(
                    überNächsteNumerischeEinstellung.EinstellungNumerisch.Value -
                    nächsteNumerischeEinstellung.EinstellungNumerisch.Value));
        }

        /// <summary>
        /// Der Yn-Wert zum Xn-Wert
        /// </summary>
        public TValue GetYWert(VentilEinstellung ventilEinstellung)
        {
            // A single-entry curve answers every setting with its only value, even a setting that
            // is not in the curve.
            if (Kennlinie.Count == 1)
            {
                return Kennlinie.Single().Value;
            }

            if (!ventilEinstellung.IsNumerisch)
            {
                if (!Kennlinie.TryGetValue(ventilEinstellung, out var yWert))
                {
                    throw new InvalidProductDataException("Ventileinstellung ist nicht in der Kennlinie enthalten.");
                }

                return yWert;
            }

            // The numeric keys are sorted by setting, ascending. The loop stops at the first key
            // at or above the request and keeps the key before it in ventilEinstellungÜber.
            var ventilEinstellungen = Kennlinie.Keys.Where(e => e.IsNumerisch)
                .OrderBy(e => e.EinstellungNumerisch)
                .ToArray();

            VentilEinstellung ventilEinstellungÜber = null;
            for (int i = 0; i < ventilEinstellungen.Length; i++)
            {
                VentilEinstellung ventilEinstellung2 = ventilEinstellungen.ElementAt(i);
                if (ventilEinstellung2.EinstellungNumerisch >= ventilEinstellung.EinstellungNumerisch)
                {
                    if (System.Math.Abs(ventilEinstellung2.EinstellungNumerisch.Value -
                                        ventilEinstellung.EinstellungNumerisch.Value) <
                        EinstellungsTolerance)
                    {
                        return Kennlinie[ventilEinstellung2];
                    }

                    // A request below the smallest numeric setting has no lower neighbour and is
                    // rejected.
                    if (ventilEinstellungÜber == null)
                    {
                        throw new InvalidProductDataException(
                            "Ventileinstellung ist nicht in der Kennlinie enthalten.");
                    }

                    // Linear interpolation between the two neighbouring keys. Example: settings 1
                    // and 2 with values 10 and 20 and a request of 1.5 give t = 0.5 and 10 + 10 *
                    // 0.5 = 15.
                    var deltaXi = ventilEinstellung.EinstellungNumerisch.Value -
                                  ventilEinstellungÜber.EinstellungNumerisch.Value;
                    var deltaXn = ventilEinstellung2.EinstellungNumerisch.Value -
                                  ventilEinstellungÜber.EinstellungNumerisch.Value;
                    var t = deltaXi / deltaXn;
                    var yii = FromDomain(Kennlinie[ventilEinstellungÜber]);
                    var yni = FromDomain(Kennlinie[ventilEinstellung2]);
                    var yvi = yii + ((yni - yii) * t);

                    return ToDomain(yvi);
                }

                ventilEinstellungÜber = ventilEinstellung2;
            }

            // Reached when the request exceeds the largest numeric setting, or when the curve
            // contains no numeric settings at all.
            throw new InvalidProductDataException("Ventileinstellung ist nicht in der Kennlinie enthalten.");
        }

        /// <summary>
        /// Xi-Wert
        /// </summary>
        public VentilEinstellung GetVentilEinstellung(TValue value, bool nearest = false, bool prev = false,
            bool forceHitValue = false)
        {
            // Walks the keys in ascending value order and remembers the last key whose value is
            // below the requested one. At the first key at or above the value, stepless
            // neighbours, or numeric neighbours with forceHitValue set, get an interpolated
            // setting. Otherwise an existing key is returned: the lower one if prev is set, or the
            // closer one by value if nearest is set.
            VentilEinstellung ventilEinstellungDrunter = null;
            for (int i = 0; i < Kennlinie.Keys.Count; i++)
            {
                VentilEinstellung ventilEinstellung = Kennlinie.Keys.ElementAt(i);
                if (FromDomain(Kennlinie[ventilEinstellung]) < FromDomain(value))
                {
                    ventilEinstellungDrunter = ventilEinstellung;
                    continue;
                }

                var beide = ventilEinstellungDrunter != null && ventilEinstellungDrunter.IsStufenloseEinstellung &&
                            ventilEinstellung.IsStufenloseEinstellung;
                var numerisch = ventilEinstellungDrunter != null && ventilEinstellungDrunter.IsNumerisch &&
                                ventilEinstellung.IsNumerisch;
                var zwingeInterpolation = forceHitValue && numerisch;

                // If the very first key already meets the value, there is no lower key, so the
                // lowest setting is returned whatever prev and nearest say.
                if (!beide && !zwingeInterpolation)
                {
                    if (ventilEinstellungDrunter == null || !nearest)
                    {
                        if (prev && ventilEinstellungDrunter != null)
                        {
                            return ventilEinstellungDrunter;
                        }

                        return ventilEinstellung;
                    }

                    var spannDrüber = System.Math.Abs(FromDomain(Kennlinie[ventilEinstellung]) - FromDomain(value));
                    var spannDrunter = System.Math.Abs(FromDomain(Kennlinie[ventilEinstellungDrunter]) - FromDomain(value));

                    // When both distances are equal, the lower key wins.
                    if (spannDrüber < spannDrunter)
                    {
                        return ventilEinstellung;
                    }

                    return ventilEinstellungDrunter;
                }

                // interpolieren
                var deltaKennlinie = FromDomain(Kennlinie[ventilEinstellung]) -
                                     FromDomain(Kennlinie[ventilEinstellungDrunter]);
                // The lower key's value is below the request and this key's value is at or above
                // it, so deltaKennlinie is positive. Example: settings 1 and 2 with values 10 and
                // 20 and a request of 15 give 0.5 and a new stepless setting of 1.5.
                var deltaValue = (FromDomain(value) - FromDomain(Kennlinie[ventilEinstellungDrunter])) /
                                 deltaKennlinie;
                return new VentilEinstellung(
                    ventilEinstellungDrunter.EinstellungNumerisch.Value + deltaValue *
                    (ventilEinstellung.EinstellungNumerisch.Value -
                     ventilEinstellungDrunter.EinstellungNumerisch.Value),
                    true,
                    isStufenloseEinstellung: true);
            }

            // The request exceeds every value in the curve. Without nearest this is an error that
            // reports the maximum; with nearest the highest setting is returned, or null for an
            // empty curve.
            if (!nearest)
            {
                // Liegt außerhalb der Kennlinie, Wert zu groß
                var max = Kennlinie.Last().Value;

                throw new InvalidProductDataException(
                    $"Das Ventil kann nicht auf den geforderten Wert eingestellt werden. Der maximale Wert beträgt: {FromDomain(max):F3}.");
            }

            return Kennlinie.Keys.LastOrDefault();
        }

        /// <summary>
        /// Both rely on the ascending order built by CreateKennlinie, and both throw on an empty
        /// curve.
        /// </summary>
        public TValue MinimalerYWert => Kennlinie.First().Value;

        public TValue MaximalerYWert => Kennlinie.Last().Value;

        /// <summary>
        /// Feeds one key of a scan into the search for two adjacent numeric settings. An
        /// alphanumeric key discards any pair found so far, and intermediate steps are skipped
        /// entirely. schritte grows for each other key examined while no nearest setting is held,
        /// including the numeric key that then becomes it. The next numeric key completes the pair.
        /// </summary>
        internal static void PrüfeEinstellung(ref VentilEinstellung nächsteNumerischeEinstellung,
            ref VentilEinstellung überNächsteNumerischeEinstellung, ref int schritte,
            VentilEinstellung zuPrüfendeVentilEinstellung)
        {
            if (!zuPrüfendeVentilEinstellung.IsNumerisch)
            {
                nächsteNumerischeEinstellung = null;
                überNächsteNumerischeEinstellung = null;
            }

            if (zuPrüfendeVentilEinstellung.IsZwischenschritt)
            {
                return;
            }

            if (nächsteNumerischeEinstellung == null)
            {
                schritte++;
            }

            if (zuPrüfendeVentilEinstellung.IsNumerisch)
            {
                if (nächsteNumerischeEinstellung == null)
                {
                    nächsteNumerischeEinstellung = zuPrüfendeVentilEinstellung;
                    return;
                }

                überNächsteNumerischeEinstellung = zuPrüfendeVentilEinstellung;
            }
        }
    }
}
