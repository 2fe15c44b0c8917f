/*
 * Maps a data type and an optional tag to a CommonValueTypeInfo, which pairs a WPF value converter
 * with a globalizer for one measurement system. Each public lookup turns the type into its
 * nullable form and fetches the table for the requested or currently configured system. It then
 * returns the first entry whose type matches and whose tag is empty or contained in the caller's
 * tag. The metric and US customary tables are built from fixed lists on first use. The imperial
 * table is derived from the US one by swapping US gallon units for imperial ones and cloning each
 * globalizer. All three tables are cached in static fields guarded by one shared lock, so each is
 * built once and then reused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.DomainTypes.WpfConverter.Model;
using Talrovel.Common.DomainTypes.WpfConverter.WpfConverters;

namespace Talrovel.Common.DomainTypes.WpfConverter.Services
{
    /// <summary>
    /// Hilfsklasse für das Management von Datensätzen für die Konvertierung von Werten.
    /// </summary>
    public static class CommonValueTypeInfoRepository
    {
        #region Private Felder

        /// <summary>
        /// Single lock object shared by all three lazy table getters, so concurrent first calls
        /// cannot build a table twice or publish two different arrays.
        /// </summary>
        private static readonly object SyncObject = new object();

        /// <summary>
        /// Cache for the metric table; stays null until MetricTypeInfos is first read, then holds
        /// the same array for every later lookup.
        /// </summary>
        private static CommonValueTypeInfo[] _metricTypeInfos;

        /// <summary>
        /// Cache for the US customary table; filled on first read of UsCustomaryTypeInfos, and also
        /// when the imperial table is first requested, because that table is derived from it.
        /// </summary>
        private static CommonValueTypeInfo[] _usCustomaryTypeInfos;

        /// <summary>
        /// Cache for the imperial table, which is built from the US customary entries rather than
        /// from a list of its own.
        /// </summary>
        private static CommonValueTypeInfo[] _imperialTypeInfos;

        #endregion

        #region öffentliche Funktionen

        /// <summary>
        ///     Liefert zu einem gegebenen Datentyp ein Konvertierungsobjekt. Als
        ///     Tip für die Ermittelung des richtigen Konvertierungsobjektes zu
        ///     einem gegebenen Typ können noch Zusatlinformationen (Tag-String)
        ///     angegeben werden.
        /// </summary>
        /// <param name="datenTyp">Datentyp, zu dem ein Konverter geliefert werden soll.</param>
        /// <param name="tag">Tag, das bei Mehrdeutigen Typen als Unterscheider dienen soll.</param>
        /// <returns>Konverter zum gegebenen Datentyp bzw. NULL, wenn kein passender Konverter gefunden wurde.</returns>
        public static CommonValueTypeInfo TryGetCommonValueTypeInfo(Type datenTyp, CommonValueConverterTag tag)
        {
            // Uses the string form of the tag and the measurement system currently set in
            // GlobalizerSetting, so the result can change when that setting changes between calls.
            return TryGetCommonValueTypeInfo(datenTyp, tag.ToString(), GlobalizerSetting.MeasurementSystem);
        }

        /// <summary>
        ///     Liefert zu einem gegebenen Datentyp ein Konvertierungsobjekt. Als
        ///     Tip für die Ermittelung des richtigen Konvertierungsobjektes zu
        ///     einem gegebenen Typ können noch Zusatlinformationen (Tag-String)
        ///     angegeben werden.
        /// </summary>
        /// <param name="datenTyp">Datentyp, zu dem ein Konverter geliefert werden soll.</param>
        /// <param name="tag">Tag, das bei Mehrdeutigen Typen als Unterscheider dienen soll.</param>
        /// <returns>Konverter zum gegebenen Datentyp bzw. NULL, wenn kein passender Konverter gefunden wurde.</returns>
        public static CommonValueTypeInfo TryGetCommonValueTypeInfo(Type datenTyp, string tag)
        {
            // Same as the overload with an explicit system, but always reads the measurement
            // system from GlobalizerSetting at call time.
            return TryGetCommonValueTypeInfo(datenTyp, tag, GlobalizerSetting.MeasurementSystem);
        }

        /// <summary>
        ///     Liefert zu einem gegebenen Datentyp ein Konvertierungsobjekt. Als
        ///     Tip für die Ermittelung des richtigen Konvertierungsobjektes zu
        ///     einem gegebenen Typ können noch Zusatlinformationen (Tag-String)
        ///     angegeben werden.
        /// </summary>
        /// <param name="datenTyp">Datentyp, zu dem ein Konverter geliefert werden soll.</param>
        /// <param name="tag">Tag, das bei Mehrdeutigen Typen als Unterscheider dienen soll.</param>
        /// <param name="system">Mengensystem, für das der Konverter bestimmt ist.</param>
        /// <returns>Konverter zum gegebenen Datentyp bzw. NULL, wenn kein passender Konverter gefunden wurde.</returns>
        public static CommonValueTypeInfo TryGetCommonValueTypeInfo(Type datenTyp, string tag, MeasurementSystem system)
        {
            // Every table entry is keyed by a nullable type such as Druck? or int?, so a plain
            // value type like Druck is turned into Druck? first; otherwise a lookup for Druck
            // would never match.
            var nullableType = ToNullableType(datenTyp);
            // Throws ArgumentException for a measurement system other than the three handled ones;
            // the first call for a system also builds its table.
            var valueTypeInfos = GetCommonValueTypeInfos(system);
            // Filters in table order. The type must match exactly, then an entry with an empty tag
            // matches any caller tag, and a tagged entry matches only if its tag occurs anywhere
            // in the caller's tag, ignoring case. The type test runs first, so tags of other types
            // are never checked. A null caller tag throws once a tagged entry of the matching type
            // is tested.
            var candidates = valueTypeInfos
                .Where(datenTypConverter => datenTypConverter.DatenTyp == nullableType
                                            && (string.IsNullOrEmpty(datenTypConverter.Tag) ||
                                                tag.IndexOf(datenTypConverter.Tag, StringComparison.InvariantCultureIgnoreCase) >= 0))
                .ToArray();

            // The first match wins, so table order decides ties. For Druck? with tag "InBar" the
            // bar entry is returned, while tag "" skips it and falls to the untagged hPa entry.
            // For Durchmesser? every entry is tagged, so a tag containing neither "MilliMeter" nor
            // "Zentimeter" yields null.
            return candidates.FirstOrDefault();
        }

        #endregion

        #region private Funktionen

        /// <summary>
        /// Wraps non-nullable value types in Nullable&lt;T&gt; and leaves nullable and reference
        /// types unchanged: int becomes int?, int? stays int?, and string stays string. A null type
        /// throws on the IsValueType access.
        /// </summary>
        private static Type ToNullableType(Type type)
        {
            // GetUnderlyingType is non-null only for an existing Nullable<T>, which prevents
            // wrapping int? again into an invalid Nullable<Nullable<int>>.
            if (type.IsValueType && Nullable.GetUnderlyingType(type) == null)
                return typeof(Nullable<>).MakeGenericType(type);
            return type;
        }

        #endregion

        #region interne Funktionen

        /// <summary>
        /// Returns the cached array itself, not a copy, so every caller for the same system shares
        /// one instance and the same converter and globalizer objects.
        /// </summary>
        internal static CommonValueTypeInfo[] GetCommonValueTypeInfos(MeasurementSystem measurementSystem)
        {
            // Each case goes through the lazy getter, so only the table actually requested gets
            // built; asking for Imperial also builds the US customary table.
            switch (measurementSystem)
            {
                case MeasurementSystem.Metric:
                    return MetricTypeInfos;
                case MeasurementSystem.Imperial:
                    return ImperialTypeInfos;
                case MeasurementSystem.UsCustomary:
                    return UsCustomaryTypeInfos;
                default:
                    // Any other enum value, including one cast from an undefined number, ends here
                    // with the parameter name as the message.
                    throw new ArgumentException("measurementSystem");
            }
        }

        #endregion

        #region Metrisches System

        /// <summary>
        /// Lazy, thread-safe accessor: the first read under the lock builds the table, and later
        /// reads return the stored array.
        /// </summary>
        private static CommonValueTypeInfo[] MetricTypeInfos
        {
            get
            {
                lock (SyncObject)
                {
                    // The null-coalescing assignment both stores and returns the new array, so the
                    // builder runs only when the field is still null.
                    return _metricTypeInfos ?? (_metricTypeInfos = CreateMetricTypeInfos());
                }
            }
        }

        /// <summary>
        /// Builds the metric lookup table. Within each data type, tagged entries are listed before
        /// the untagged fallback, because the lookup returns the first match.
        /// </summary>
        private static CommonValueTypeInfo[] CreateMetricTypeInfos()
        {
            // Order example for Länge?: tag "MilliMeter" gives millimetres and tag "Zentimeter"
            // gives centimetres; any other tag, or an empty one, skips both tagged entries and
            // reaches the untagged metre entry. A tag containing both names, such as
            // "MilliMeterZentimeter", gets millimetres because that entry comes first. For
            // Volumenstrom? the tag "M3ProH" fails the "LtrProH" entry and matches the second one;
            // without a tag, litres per second is used.
            var lookupValues =  new []
                         {
                             new CommonValueTypeInfo(typeof(Druck?),
                                 new DruckConverter { Einheit = DruckEinheit.Bar },
                                 new DruckBarGlobalizer { MeasurementSystem = MeasurementSystem.Metric },
                                 "InBar"),
                             new CommonValueTypeInfo(typeof(Druck?),
                                 new DruckConverter { Einheit = DruckEinheit.HPa },
                                 new DruckHPaGlobalizer { MeasurementSystem = MeasurementSystem.Metric }),
                             new CommonValueTypeInfo(typeof(DruckVerlust?),
                                 new DruckVerlustConverter { Einheit = DruckEinheit.HPa },
                                 new DruckverlustHPaGlobalizer { MeasurementSystem = MeasurementSystem.Metric }),
                             new CommonValueTypeInfo(typeof(Volumen?),
                                 new VolumenConverter { Einheit = VolumenEinheit.M3 },
                                 new VolumenM3Globalizer { MeasurementSystem = MeasurementSystem.Metric },
                                 "InKubikmeter"),
                             new CommonValueTypeInfo(typeof(Volumen?),
                                 new VolumenConverter { Einheit = VolumenEinheit.Ltr },
                                 new VolumenLtrGlobalizer { MeasurementSystem = MeasurementSystem.Metric }),
                             new CommonValueTypeInfo(typeof(Volumenstrom?),
                                 new VolumenstromConverter { Einheit = VolumenstromEinheit.LtrProH },
                                 new VolumenstromLhGlobalizer { MeasurementSystem = MeasurementSystem.Metric },
                                 "LtrProH"),
                             new CommonValueTypeInfo(typeof(Volumenstrom?),
                                 new VolumenstromConverter { Einheit = VolumenstromEinheit.M3ProH },
                                 new VolumenstromM3HGlobalizer { MeasurementSystem = MeasurementSystem.Metric },
                                 "M3ProH"),
                             new CommonValueTypeInfo(typeof(Volumenstrom?),
                                 new VolumenstromConverter { Einheit = VolumenstromEinheit.LtrProMin },
                                 new VolumenstromLminGlobalizer { MeasurementSystem = MeasurementSystem.Metric },
                                 "LtrProMin"),
                             new CommonValueTypeInfo(typeof(Volumenstrom?),
                                 new VolumenstromConverter { Einheit = VolumenstromEinheit.LtrProS },
                                 new VolumenstromLsGlobalizer { MeasurementSystem = MeasurementSystem.Metric }),
                             new CommonValueTypeInfo(typeof(Massenstrom?),
                                 new MassenstromConverter { Einheit = MassenstromEinheit.KgProH },
                                 new MassenstromKghGlobalizer { MeasurementSystem = MeasurementSystem.Metric }),
                             new CommonValueTypeInfo(typeof(Temperatur?),
                                 new TemperaturConverter{Einheit = TemperaturEinheit.GradCelsius},
                                 new TemperaturGlobalizer { MeasurementSystem = MeasurementSystem.Metric }),
                             new CommonValueTypeInfo(typeof(TemperaturDifferenz?),
                                 new TemperaturDifferenzConverter{Einheit = TemperaturDifferenzEinheit.Kelvin},
                                 new TemperaturDifferenzGlobalizer() { MeasurementSystem = MeasurementSystem.Metric }),
                             new CommonValueTypeInfo(typeof(ZetaWert?),
                                 new ZetaValueConverter(),
                                 new ZetaWertGlobalizer{ MeasurementSystem = MeasurementSystem.Metric}),
                             new CommonValueTypeInfo(typeof(Länge?),
                                 new LängeValueConverter { Einheit = LängenEinheit.Millimeter },
                                 new LängeMmGlobalizer { MeasurementSystem = MeasurementSystem.Metric},
                                 "MilliMeter"),
                             new CommonValueTypeInfo(typeof(Länge?),
                                 new LängeValueConverter { Einheit = LängenEinheit.Zentimeter },
                                 new LängeCmGlobalizer { MeasurementSystem = MeasurementSystem.Metric},
                                 "Zentimeter"),
                             new CommonValueTypeInfo(typeof(Länge?),
                                 new LängeValueConverter { Einheit = LängenEinheit.Meter },
                                 new LängeMGlobalizer { MeasurementSystem = MeasurementSystem.Metric}),
                             new CommonValueTypeInfo(typeof(Leistung?),
                                 new LeistungConverter { Einheit = LeistungEinheit.W },
                                 new LeistungWGlobalizer { MeasurementSystem = MeasurementSystem.Metric},
                                 "InWatt"),
                             new CommonValueTypeInfo(typeof(Leistung?),
                                 new LeistungConverter { Einheit = LeistungEinheit.kW },
                                 new LeistungKwGlobalizer { MeasurementSystem = MeasurementSystem.Metric}),
                             new CommonValueTypeInfo(typeof(Wärmeleitfähigkeit?),
                                 new WärmeleitfähigkeitConverter{Einheit=WärmeleitfähigkeitEinheit.WattProMeterKelvin},
                                 new WärmeleitfähigkeitWmkGlobalizer{MeasurementSystem = MeasurementSystem.Metric}),
                             new CommonValueTypeInfo(typeof(WärmeDurchgungskoeffizientRohr?),
                                 new WärmeDurchgungskoeffizientRohrConverter{Einheit=WärmeDurchgungskoeffizientRohrEinheit.WattProMeterKelvin},
                                 new WärmeDurchgungskoeffizientRohrWmkGlobalizer{MeasurementSystem = MeasurementSystem.Metric}),
                             new CommonValueTypeInfo(typeof(WärmestromRohr?),
                                 new WärmestromRohrConverter{Einheit=WärmestromRohrEinheit.WattProMeter},
                                 new WärmestromRohrWmGlobalizer{MeasurementSystem = MeasurementSystem.Metric}),
                             new CommonValueTypeInfo(typeof(KvWert?),
                                 new KvWertConverter { Einheit = KvWertEinheit.M3ProH },
                                 new KvWertM3HGlobalizer { MeasurementSystem = MeasurementSystem.Metric}),
                             new CommonValueTypeInfo(typeof(Durchmesser?),
                                 new DurchmesserValueConverter { Einheit = LängenEinheit.Millimeter },
                                 new DurchmesserGlobalizer { MeasurementSystem = MeasurementSystem.Metric},
                                 "MilliMeter"),
                             new CommonValueTypeInfo(typeof(Durchmesser?),
                                 new DurchmesserValueConverter { Einheit = LängenEinheit.Zentimeter },
                                 new LängeCmGlobalizer { MeasurementSystem = MeasurementSystem.Metric},
                                 "Zentimeter"),
                             new CommonValueTypeInfo(typeof(int?),
                                 new StringToIntegerValueConverter{DefaultValue =0}),                                 
                             new CommonValueTypeInfo(typeof(RWert?),
                                 new RWertConverter { Einheit = RWertEinheit.PaProM },
                                 new RWertPaProMGlobalizer { MeasurementSystem = MeasurementSystem.Metric},
                                 "InPaProM"),
                             new CommonValueTypeInfo(typeof(RWert?),
                                 new RWertConverter { Einheit = RWertEinheit.HPaProM },
                                  new RWertHpaProMGlobalizer { MeasurementSystem = MeasurementSystem.Metric},
                                 "InHPaProM"),
                             new CommonValueTypeInfo(typeof(Verhältnis?),
                                 new VerhältnisConverter { Einheit = VerhältnisEinheit.Wert },
                                 new VerhältnisWertGlobalizer{ MeasurementSystem = MeasurementSystem.Metric},
                                 "InWert"),
                             new CommonValueTypeInfo(typeof(Verhältnis?),
                                 new VerhältnisConverter { Einheit = VerhältnisEinheit.CmProM },
                                 new VerhältnisCmProMeterGlobalizer{ MeasurementSystem = MeasurementSystem.Metric},
                                 "InCmProM"),
                             new CommonValueTypeInfo(typeof(Verhältnis?),
                                 new VerhältnisConverter { Einheit = VerhältnisEinheit.Prozent },
                                 new VerhältnisProzentGlobalizer{ MeasurementSystem = MeasurementSystem.Metric}),
                             new CommonValueTypeInfo(typeof(Fläche?),
                                 new FlächeConverter { Einheit = FlächeEinheit.MM2 },
                                 new FlächeMm2Globalizer { MeasurementSystem = MeasurementSystem.Metric},
                                 "InQuadratMillimeter"),
                             new CommonValueTypeInfo(typeof(Fläche?),
                                 new FlächeConverter { Einheit = FlächeEinheit.M2 },
                                 new FlächeM2Globalizer { MeasurementSystem = MeasurementSystem.Metric}),
                             new CommonValueTypeInfo(typeof(Wasserhärte?),
                                 new WasserhärteConverter { Einheit = WasserhärteEinheit.InDH },
                                 new WasserhärteGlobalizer { MeasurementSystem = MeasurementSystem.Metric}),
                             new CommonValueTypeInfo(typeof(Regenspende?),
                                 new RegenspendeConverter { Einheit = RegenspendenEinheit.LtrPerSecHa },
                                 new RegenspendenLtrProSekHaGlobalizer { MeasurementSystem = MeasurementSystem.Metric}),
                             new CommonValueTypeInfo(typeof(StrömungsGeschwindigkeit?),
                                 new StrömungsgeschwindigkeitConverter { Einheit = StrömungsgeschwindigkeitEinheit.MeterProSec },
                                 new StrömungsgeschwindigkeitMsGlobalizer { MeasurementSystem = MeasurementSystem.Metric})
            };
            // The array is returned as built; the caller caches it, so it is created once per
            // table.
            return lookupValues;
        }

        #endregion

        #region US Physical System (US standard, Motorcar)

        /// <summary>
        /// Same lazy, locked pattern as the metric accessor, using the shared lock object.
        /// </summary>
        private static CommonValueTypeInfo[] UsCustomaryTypeInfos
        {
            get
            {
                lock (SyncObject)
                {
                    // Once set, this field is also what ImperialTypeInfos reads through this
                    // getter, so the imperial table is always derived from this very array.
                    return _usCustomaryTypeInfos ?? (_usCustomaryTypeInfos = CreateUsCustomaryTypeInfos());
                }
            }
        }

        /// <summary>
        /// Builds the US customary table with the same data types, tags and entry order as the
        /// metric table, so a given type and tag select the matching position in either system.
        /// </summary>
        private static CommonValueTypeInfo[] CreateUsCustomaryTypeInfos()
        {
            // Some tagged and untagged pairs use the same converter unit, for example both Druck?
            // entries use psi and both Länge? tagged entries use inch. In those pairs the tag only
            // selects which globalizer is used, not the conversion unit. The int? entry has no
            // globalizer and no tag, so it matches any tag for int?.
            var lookupValues = new[]
                         {
                             new CommonValueTypeInfo(typeof(Druck?),
                                 new DruckConverter { Einheit = DruckEinheit.Psi },
                                 new DruckBarGlobalizer { MeasurementSystem = MeasurementSystem.UsCustomary },
                                 "InBar"),
                             new CommonValueTypeInfo(typeof(Druck?),
                                 new DruckConverter { Einheit = DruckEinheit.Psi },
                                 new DruckHPaGlobalizer { MeasurementSystem = MeasurementSystem.UsCustomary }),
                             new CommonValueTypeInfo(typeof(DruckVerlust?),
                                 new DruckVerlustConverter { Einheit = DruckEinheit.Psi },
                                 new DruckHPaGlobalizer { MeasurementSystem = MeasurementSystem.UsCustomary }),
                             new CommonValueTypeInfo(typeof(Volumen?),
                                 new VolumenConverter { Einheit = VolumenEinheit.UsGalllons },
                                 new VolumenM3Globalizer { MeasurementSystem = MeasurementSystem.UsCustomary },"InKubikmeter"),
                             new CommonValueTypeInfo(typeof(Volumen?),
                                 new VolumenConverter { Einheit = VolumenEinheit.UsGalllons },
                                 new VolumenLtrGlobalizer() { MeasurementSystem = MeasurementSystem.UsCustomary }),
                             new CommonValueTypeInfo(typeof(Volumenstrom?),
                                 new VolumenstromConverter { Einheit = VolumenstromEinheit.UsGallonsProH },
                                 new VolumenstromLhGlobalizer() { MeasurementSystem = MeasurementSystem.UsCustomary },
                                 "LtrProH"),
                             new CommonValueTypeInfo(typeof(Volumenstrom?),
                                 new VolumenstromConverter { Einheit = VolumenstromEinheit.UsGallonsProH },
                                 new VolumenstromM3HGlobalizer() { MeasurementSystem = MeasurementSystem.UsCustomary },
                                 "M3ProH"),
                             new CommonValueTypeInfo(typeof(Volumenstrom?),
                                 new VolumenstromConverter { Einheit = VolumenstromEinheit.UsGallonsProMin },
                                 new VolumenstromLminGlobalizer() { MeasurementSystem = MeasurementSystem.UsCustomary },
                                 "LtrProMin"),
                             new CommonValueTypeInfo(typeof(Volumenstrom?),
                                 new VolumenstromConverter { Einheit = VolumenstromEinheit.UsGallonsProSec },
                                 new VolumenstromLsGlobalizer() { MeasurementSystem = MeasurementSystem.UsCustomary }),
                             new CommonValueTypeInfo(typeof(Massenstrom?),
                                 new MassenstromConverter { Einheit = MassenstromEinheit.LbProH },
                                 new MassenstromKghGlobalizer() { MeasurementSystem = MeasurementSystem.UsCustomary }),
                             new CommonValueTypeInfo(typeof(Temperatur?),
                                 new TemperaturConverter{Einheit = TemperaturEinheit.GradFahrenheit},
                                 new TemperaturGlobalizer{MeasurementSystem = MeasurementSystem.UsCustomary}),
                             new CommonValueTypeInfo(typeof(TemperaturDifferenz?),
                                 new TemperaturDifferenzConverter{Einheit = TemperaturDifferenzEinheit.Fahrenheit},
                                 new TemperaturDifferenzGlobalizer(){MeasurementSystem = MeasurementSystem.UsCustomary}),
                             new CommonValueTypeInfo(typeof(ZetaWert?),
                                 new ZetaValueConverter(),
                                 new ZetaWertGlobalizer {MeasurementSystem = MeasurementSystem.UsCustomary}),
                             new CommonValueTypeInfo(typeof(Länge?),
                                 new LängeValueConverter { Einheit = LängenEinheit.Inch },
                                 new LängeMmGlobalizer() {MeasurementSystem = MeasurementSystem.UsCustomary},
                                 "MilliMeter"),
                             new CommonValueTypeInfo(typeof(Länge?),
                                 new LängeValueConverter { Einheit = LängenEinheit.Inch },
                                 new LängeCmGlobalizer() { MeasurementSystem = MeasurementSystem.UsCustomary},
                                 "Zentimeter"),
                             new CommonValueTypeInfo(typeof(Länge?),
                                 new LängeValueConverter { Einheit = LängenEinheit.Feet },
                                 new LängeMGlobalizer() { MeasurementSystem = MeasurementSystem.UsCustomary}),
                             new CommonValueTypeInfo(typeof(Leistung?),
                                 new LeistungConverter { Einheit = LeistungEinheit.BtuProH },
                                 new LeistungWGlobalizer() { MeasurementSystem = MeasurementSystem.UsCustomary},
                                 "InWatt"),
                             new CommonValueTypeInfo(typeof(Leistung?),
                                 new LeistungConverter { Einheit = LeistungEinheit.KbtuProH },
                                 new LeistungKwGlobalizer() { MeasurementSystem = MeasurementSystem.UsCustomary}),
                             new CommonValueTypeInfo(typeof(Wärmeleitfähigkeit?),
                                 new WärmeleitfähigkeitConverter{Einheit=WärmeleitfähigkeitEinheit.BtuInProHFt2F},
                                 new WärmeleitfähigkeitWmkGlobalizer{MeasurementSystem = MeasurementSystem.UsCustomary}),
                             new CommonValueTypeInfo(typeof(WärmeDurchgungskoeffizientRohr?),
                                 new WärmeDurchgungskoeffizientRohrConverter{Einheit=WärmeDurchgungskoeffizientRohrEinheit.BtuProHFtF},
                                 new WärmeDurchgungskoeffizientRohrWmkGlobalizer{MeasurementSystem = MeasurementSystem.UsCustomary}),
                             new CommonValueTypeInfo(typeof(WärmestromRohr?),
                                 new WärmestromRohrConverter{Einheit=WärmestromRohrEinheit.BtuProHFt},
                                 new WärmestromRohrWmGlobalizer{MeasurementSystem = MeasurementSystem.UsCustomary}),
                             new CommonValueTypeInfo(typeof(KvWert?),
                                 new KvWertConverter {Einheit=KvWertEinheit.UsGalProM},
                                 new KvWertM3HGlobalizer() { MeasurementSystem = MeasurementSystem.UsCustomary}),
                             new CommonValueTypeInfo(typeof(Durchmesser?),
                                 new DurchmesserValueConverter { Einheit = LängenEinheit.Inch },
                                 new DurchmesserGlobalizer(){MeasurementSystem = MeasurementSystem.UsCustomary},
                                 "MilliMeter"),
                             new CommonValueTypeInfo(typeof(Durchmesser?),
                                 new DurchmesserValueConverter { Einheit = LängenEinheit.Inch },
                                 new DurchmesserCmGlobalizer() { MeasurementSystem = MeasurementSystem.UsCustomary},
                                 "Zentimeter"),
                             new CommonValueTypeInfo(typeof(int?),
                                 new StringToIntegerValueConverter{DefaultValue =0}),
                             new CommonValueTypeInfo(typeof(RWert?),
                                 new RWertConverter { Einheit = RWertEinheit.PsiProFt },
                                 new RWertPaProMGlobalizer { MeasurementSystem = MeasurementSystem.UsCustomary},
                                 "InPaProM"),
                             new CommonValueTypeInfo(typeof(RWert?),
                                 new RWertConverter { Einheit = RWertEinheit.PsiProFt },
                                 new RWertHpaProMGlobalizer { MeasurementSystem = MeasurementSystem.UsCustomary},
                                 "InHPaProM"),
                             new CommonValueTypeInfo(typeof(Verhältnis?),
                                 new VerhältnisConverter { Einheit = VerhältnisEinheit.Wert },
                                 new VerhältnisWertGlobalizer{MeasurementSystem = MeasurementSystem.UsCustomary},
                                 "InWert"),
                             new CommonValueTypeInfo(typeof(Verhältnis?),
                                 new VerhältnisConverter { Einheit = VerhältnisEinheit.InProFt },
                                 new VerhältnisCmProMeterGlobalizer{MeasurementSystem = MeasurementSystem.UsCustomary},
                                 "InCmProM"),
                             new CommonValueTypeInfo(typeof(Verhältnis?),
                                 new VerhältnisConverter { Einheit = VerhältnisEinheit.Prozent },
                                 new VerhältnisProzentGlobalizer {MeasurementSystem = MeasurementSystem.UsCustomary}),
                             new CommonValueTypeInfo(typeof(Fläche?),
                                 new FlächeConverter  { Einheit = FlächeEinheit.In2 },
                                 new FlächeMm2Globalizer() { MeasurementSystem = MeasurementSystem.UsCustomary},
                                 "InQuadratMillimeter"),
                             new CommonValueTypeInfo(typeof(Fläche?),
                                 new FlächeConverter  { Einheit = FlächeEinheit.Ft2 },
                                 new FlächeM2Globalizer() { MeasurementSystem = MeasurementSystem.UsCustomary}),
                             new CommonValueTypeInfo(typeof(Wasserhärte?),
                                 new WasserhärteConverter { Einheit = WasserhärteEinheit.InEH },
                                 new WasserhärteGlobalizer{MeasurementSystem = MeasurementSystem.UsCustomary}),
                             new CommonValueTypeInfo(typeof(Regenspende?),
                                 new RegenspendeConverter { Einheit = RegenspendenEinheit.UsGalPerHourSqrFeet },
                                 new RegenspendenLtrProSekHaGlobalizer{ MeasurementSystem = MeasurementSystem.UsCustomary}),
                             new CommonValueTypeInfo(typeof(StrömungsGeschwindigkeit?),
                                 new StrömungsgeschwindigkeitConverter { Einheit = StrömungsgeschwindigkeitEinheit.FeetProSec },
                                 new StrömungsgeschwindigkeitMsGlobalizer() { MeasurementSystem = MeasurementSystem.UsCustomary})
                         };
                // This array is also the source for CreateImperialTypeInfos, so any US gallon unit
                // added here is only switched to an imperial unit if that method's switch lists
                // it.
                return lookupValues;
        }

        #endregion

        #region Imperial System (UK, Canada)

        /// <summary>
        /// Lazy accessor for the imperial table, which depends on the US customary table.
        /// </summary>
        private static CommonValueTypeInfo[] ImperialTypeInfos
        {
            get
            {
                // The US table is fetched through its own getter before this lock is taken, so the
                // source array is complete and cached before the imperial table is derived from
                // it.
                var usConverters = UsCustomaryTypeInfos;
                lock (SyncObject)
                {
                    return _imperialTypeInfos ?? (_imperialTypeInfos = CreateImperialTypeInfos(usConverters));
                }
            }
        }

        /// <summary>
        /// Derives one imperial entry per US entry, in the same order, keeping each entry's data
        /// type and tag. Only converters whose unit is one of the US gallon units below are
        /// replaced. All other converters are the same instances as in the US table, so the two
        /// tables share those objects.
        /// </summary>
        private static CommonValueTypeInfo[] CreateImperialTypeInfos(CommonValueTypeInfo[] usCustomaryTypeInfos)
        {
            // A list is used because entries are appended one by one in source order; it becomes
            // an array at the end.
            var valueTypeInfos = new List<CommonValueTypeInfo>();

            foreach (var usConverter in usCustomaryTypeInfos)
            {
                // Stays null for every unit the switch does not list; null then means the US
                // converter is reused unchanged.
                object einheit = null;
                var valueConverter = usConverter.ValueConverter;
                // ConverterEinheit is typed as object, so each case is a constant pattern against
                // an enum member of a different enum type. Example: VolumenEinheit.UsGalllons
                // becomes IGallons, and KvWertEinheit.UsGalProM becomes GalProM. Inch, psi or
                // Fahrenheit match no case and are kept.
                switch (usConverter.ConverterEinheit)
                {
                    case VolumenEinheit.UsGalllons:
                        einheit = VolumenEinheit.IGallons;
                        break;
                    case VolumenstromEinheit.UsGallonsProH:
                        einheit = VolumenstromEinheit.IGallonsProH;
                        break;
                    case VolumenstromEinheit.UsGallonsProMin:
                        einheit = VolumenstromEinheit.IGallonsProMin;
                        break;
                    case VolumenstromEinheit.UsGallonsProSec:
                        einheit = VolumenstromEinheit.IGallonsProSec;
                        break;
                    case KvWertEinheit.UsGalProM:
                        einheit = KvWertEinheit.GalProM;
                        break;
                    case RegenspendenEinheit.UsGalPerHourSqrFeet:
                        einheit = RegenspendenEinheit.GalPerHourSqrFeet;
                        break;
                }
                // A remapped unit leads to a fresh converter instead of changing the existing one.
                // Setting Einheit on the shared instance would change the US table's converter as
                // well.
                if (einheit != null)
                {
                    var converterType = valueConverter.GetType();
                    // Looks up a public property named exactly Einheit on the converter's runtime
                    // type; if there is none, the US converter is kept even though its unit was
                    // remapped.
                    var einheitProperty = converterType.GetProperty("Einheit");
                    if (einheitProperty != null)
                    {
                        // Needs a public parameterless constructor on the converter type,
                        // otherwise Activator throws. The new instance has only Einheit set; any
                        // other property the US converter had gets the constructor's default.
                        valueConverter = (IValueConverter)Activator.CreateInstance(converterType);
                        // Reflection sets the property because the converter types differ and
                        // share no unit property known here; the boxed enum value must match the
                        // property's type or SetValue throws.
                        einheitProperty.SetValue(valueConverter, einheit);
                    }
                }

                // The conditional access keeps entries without a globalizer, such as int?, at
                // null. Otherwise the US globalizer is cloned with the imperial system rather than
                // shared.
                var globalizer = usConverter.Globalizer?.Clone(MeasurementSystem.Imperial);
                // The data type and tag are copied unchanged, so a lookup with a given type and
                // tag picks the same position as in the US table.
                var valueTypeInfo = new CommonValueTypeInfo(usConverter.DatenTyp, valueConverter, globalizer, usConverter.Tag);
                valueTypeInfos.Add(valueTypeInfo);
            }
            // Converts the list to an array, which ImperialTypeInfos stores and returns on every
            // later call.
            return valueTypeInfos.ToArray();
        }

        #endregion
    }
}
