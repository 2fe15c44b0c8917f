/*
 * Converts between settings and Kv values for a manually adjustable throttle valve, using a
 * characteristic curve built from the type-specific records. Inputs outside the curve give null
 * instead of an error. The range check in TryBerechneKvwert and the caught exception in
 * TryBerechneEinstellwert both do this. Kennlinie and KvWertKennlinie are built on first read and
 * reused afterwards. The static helper lists the whole-number settings between two given settings.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Services.Berechnungen;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17
{
    public class DrosselArmaturManuellAdapter : DrosselArmaturAdapter, IDrosselArmaturManuell
    {
        public DrosselArmaturManuellAdapter(DatanormLink datanormLink,
            VDI3805.Blatt17.Records.VentilGrunddaten bauteildaten,
            VDIErweiterungen.Model.Blatt17.Blatt17ErweiterungsDaten blatt17ErweiterungsDaten)
            : base(datanormLink, bauteildaten, blatt17ErweiterungsDaten)
        {
        }

        /// <summary>
        /// Returns the setting for a Kv value as text with one decimal, or null when the service
        /// rejects the Kv value as outside the curve. string.Format uses the current culture here,
        /// so 2.34 becomes "2.3" under invariant culture and "2,3" under German culture.
        /// </summary>
        public string TryBerechneEinstellwert(KvWert kvWert)
        {
            double einstellwertWert;
            try
            {
                einstellwertWert = DrosselArmaturBerechnungsService.BerechneEinstellwert(Kennlinie, kvWert);
            }
            catch (KvWertOutOfRangeException)
            {
                return null;
            }

            return string.Format("{0:F1}", einstellwertWert);
        }

        public KvWert? TryBerechneKvwert(double einstellung)
        {
            // Both ends of the curve are inclusive: with XMin 0 and XMax 6, settings 0 and 6 are
            // evaluated, while 6.1 gives null.
            if (einstellung < Kennlinie.XMin || einstellung > Kennlinie.XMax)
            {
                return null;
            }
            var result = new KvWert(Kennlinie.ErzeugendeFunktion(einstellung));

            return result;
        }

        public KvWert GetMaxKvWert()
        {
            return DrosselArmaturBerechnungsService.BerechneMaximalenKvWert(TypDatenA);
        }

        public KvWert GetMinKvWert()
        {
            return DrosselArmaturBerechnungsService.BerechneMinimalenKvWert(TypDatenA);
        }

        /// <summary>
        /// Curve from the type A data, built on the first read of Kennlinie and shared by both
        /// conversion methods above.
        /// </summary>
        private DatenReihe _kennlinie;

        public DatenReihe Kennlinie => _kennlinie ?? (_kennlinie = DrosselArmaturBerechnungsService.CreateKennlinie(TypDatenA));

        private IKennlinieFürEinstellbaresVentil<KvWert> _kvWertKennlinie;
        public IKennlinieFürEinstellbaresVentil<KvWert> KvWertKennlinie => _kvWertKennlinie ?? (_kvWertKennlinie = CreateKvWertKennlinie());

        private IKennlinieFürEinstellbaresVentil<KvWert> CreateKvWertKennlinie()
        {
            // Only TypspezifischeDatenA subrecords supply points, and values enter and leave the
            // curve in m³/h.
            var typspezifischeDaten = Bauteildaten.SubRecords.OfType<VDI3805.Blatt17.Records.TypspezifischeDatenA>();
            var kennlinienPunkte = DrosselArmaturBerechnungsService.CreateKennlinienPunkte(typspezifischeDaten);

            return new KennlinieFürEinstellbareVentile<KvWert>(kennlinienPunkte, KvWert.FromM3ProH, value => value.InM3ProH, true);
        }

        /// <summary>
        /// Returns every integer from the rounded-up lower setting to the rounded-down upper
        /// setting, as invariant-culture text. For example, 1.4 and 4.7 give "2", "3" and "4",
        /// while 2.2 and 2.8 give nothing because start 3 exceeds end 2. If either setting is not
        /// numeric, the result is empty.
        /// </summary>
        public static IEnumerable<VentilEinstellung> GetGanzzahligeEinstellWerte(VentilEinstellung einstellWertkvMin, VentilEinstellung einstellWertkvMax)
        {
            double? kvMin = einstellWertkvMin.TryGetEinstellungNumerisch();
            if (!kvMin.HasValue)
            {
                return Array.Empty<VentilEinstellung>();
            }

            double? kvMax = einstellWertkvMax.TryGetEinstellungNumerisch();
            if (!kvMax.HasValue)
            {
                return Array.Empty<VentilEinstellung>();
            }

            var result = new List<double>();

            var start = Math.Ceiling(kvMin.Value);
            var end = Math.Floor(kvMax.Value);
            for (var i = start; i <= end; i++)
            {
                result.Add(i);
            }

            return result
                .Select(w => new VentilEinstellung(w.ToString(CultureInfo.InvariantCulture)))
                .ToArray();
        }
    }
}
