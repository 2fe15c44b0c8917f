/*
 * Keeps a fixed, ordered table of converter entries for nullable domain value types and for
 * integers, and hands out the first entry that fits a requested type and property name. Several
 * types have more than one entry, each fixing a unit and a number format. Where a type has both
 * kinds, entries with a property-name marker sit before the one without, so the marker-free entry
 * acts as the fallback for that type. Callers then use the returned entry's ready-made XAML
 * resource and binding fragments.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Common
{
    /// <summary>
    /// Service, der einem DatenTyp den passenden Konverter zuordnet
    /// </summary>
    public class DatenTypConverterErmittlungsService
    {
        /// <summary>
        /// Datenklasse, die alle verfügbaren DatenTypConverter vereint
        /// </summary>
        private DatenTypConverter[] VerfügbareDatenTypConverter { get; } =
            {
                new DatenTypConverter(typeof (Druck?),
                                                           "wpfConverters:DruckConverter",
                                                           "DruckValueConverterKey", "InBar",
                                                           converterParameter: "{}{0:f1}", converterResourceParameter: "Einheit='Bar'"),
                new DatenTypConverter(typeof (Druck?),
                                                           "wpfConverters:DruckConverter",
                                                           "DruckValueConverterKey",
                                                           converterParameter: "{}{0:f0}", converterResourceParameter: "Einheit='HPa'"),

                new DatenTypConverter(typeof (DruckVerlust?),
                                                           "wpfConverters:DruckVerlustConverter",
                                                           "DruckVerlustValueConverterKey",
                                                           converterParameter: "{}{0:f0}", converterResourceParameter: "Einheit='HPa'"),
                new DatenTypConverter(typeof (Volumen?),
                                                            "wpfConverters:VolumenConverter",
                                                            "VolumenValueConverterKeyInKubikmeter", "InKubikmeter",
                                                            converterParameter: "{}{0:f1}", converterResourceParameter: "Einheit='M3'"),
                new DatenTypConverter(typeof (Volumen?),
                                                        "wpfConverters:VolumenConverter",
                                                        "VolumenValueConverterKey",
                                                        converterParameter: "{}{0:f1}", converterResourceParameter: "Einheit='Ltr'"),
                new DatenTypConverter(typeof (Volumenstrom?),
                                                          "wpfConverters:VolumenstromConverter",
                                                          "VolumenstromValueConverterKeyInLtrProH", "LtrProH",
                                                          converterParameter: "{}{0:f0}", converterResourceParameter: "Einheit='LtrProH'"),
                new DatenTypConverter(typeof (Volumenstrom?),
                                                        "wpfConverters:VolumenstromConverter",
                                                        "VolumenstromValueConverterKeyInM3ProH", "M3ProH",
                                                        converterParameter: "{}{0:f2}", converterResourceParameter: "Einheit='M3ProH'"),
                new DatenTypConverter(typeof (Volumenstrom?),
                                                          "wpfConverters:VolumenstromConverter",
                                                          "VolumenstromValueConverterKeyInLtrProMin","LtrProMin",
                                                          converterParameter: "{}{0:f1}", converterResourceParameter: "Einheit='LtrProMin'"),
                new DatenTypConverter(typeof (Volumenstrom?),
                                                          "wpfConverters:VolumenstromConverter",
                                                          "VolumenstromValueConverterKeyInLtrProS",
                                                          converterParameter: "{}{0:f2}", converterResourceParameter: "Einheit='LtrProS'"),
                new DatenTypConverter(typeof (Massenstrom?),
                                                        "wpfConverters:MassenstromConverter",
                                                        "MassenstromValueConverterKeyInKgProH", "KgProH",
                                                        converterParameter: "{}{0:f1}", converterResourceParameter: "Einheit='KgProH'"),
                new DatenTypConverter(typeof (Temperatur?),
                                                          "wpfConverters:TemperaturConverter",
                                                          "TemperaturConverterKey",
                                                          converterParameter: "{}{0:f1}"),
                new DatenTypConverter(typeof (TemperaturDifferenz?),
                                                          "wpfConverters:TemperaturDifferenzConverter",
                                                          "TemperaturDifferenzConverterKey",
                                                          converterParameter: "{}{0:f1}"),
                new DatenTypConverter(typeof (ZetaWert?),
                                                        "wpfConverters:ZetaValueConverter",
                                                        "ZetaValueConverterKey",
                                                        converterParameter: "{}{0:f1}"),

                new DatenTypConverter(typeof (Länge?),
                                                         "wpfConverters:LängeValueConverter",
                                                         "LängeValueConverterInMilliMeter", "MilliMeter",
                                                         converterParameter: "{}{0:f0}", converterResourceParameter: "Einheit='MilliMeter'"),
                new DatenTypConverter(typeof (Länge?),
                                                         "wpfConverters:LängeValueConverter",
                                                         "LängeValueConverterInZentimeter", "Zentimeter",
                                                         converterParameter: "{}{0:f0}", converterResourceParameter: "Einheit='Zentimeter'"),
                new DatenTypConverter(typeof (Länge?),
                                                        "wpfConverters:LängeValueConverter",
                                                        "LängeValueConverterInMeter",
                                                        converterParameter: "{}{0:f2}", converterResourceParameter: "Einheit='Meter'"),
                new DatenTypConverter(typeof (Leistung?),
                                                      "wpfConverters:LeistungConverter",
                                                      "LeistungConverterInWatt", "InWatt",
                                                      converterParameter: "{}{0:f0}", converterResourceParameter: "Einheit='W'"),
                new DatenTypConverter(typeof (Leistung?),
                                                      "wpfConverters:LeistungConverter",
                                                      "LeistungConverterInKiloWatt",
                                                      converterParameter: "{}{0:f0}", converterResourceParameter: "Einheit='kW'"),
                new DatenTypConverter(typeof (Wärmeleitfähigkeit?),
                                                                 "wpfConverters:WärmeleitfähigkeitConverter",
                                                                 "WärmeleitfähigkeitConverterInWattProMeterKelvin",
                                                                 converterParameter: "{}{0:f3}", converterResourceParameter: "Einheit='WattProMeterKelvin'"),
                new DatenTypConverter(typeof (KvWert?),
                                                      "wpfConverters:KvWertConverter",
                                                      "KvWertConverterInKubikmeterProStunde",
                                                      converterParameter: "{}{0:f2}", converterResourceParameter: "Einheit='M3ProH'"),
                new DatenTypConverter(typeof (Durchmesser?),
                                                            "wpfConverters:DurchmesserValueConverter",
                                                            "DurchmesserValueConverterInMilliMeter", "MilliMeter",
                                                            converterParameter: "{}{0:f0}", converterResourceParameter: "Einheit='MilliMeter'"),
                new DatenTypConverter(typeof (Durchmesser?),
                                                            "wpfConverters:DurchmesserValueConverter",
                                                            "DurchmesserValueConverterInZentimeter", "Zentimeter",
                                                            converterParameter: "{}{0:f0}", converterResourceParameter: "Einheit='Zentimeter'"),
                new DatenTypConverter(typeof (Int32?), "converter:StringToIntegerValueConverter",
                                                            "StringToIntegerValueConverterKey",
                                                            converterResourceParameter:"DefaultValue='0'"),
                new DatenTypConverter(typeof (RWert?),
                                                     "wpfConverters:RWertConverter",
                                                     "RWertConverterInPaProM", "InPaProM",
                                                     converterParameter: "{}{0:f2}", converterResourceParameter: "Einheit='PaProM'"),
                 new DatenTypConverter(typeof (RWert?),
                                                 "wpfConverters:RWertConverter",
                                                 "RWertConverterInHPaProM", "InHPaProM",
                                                 converterParameter: "{}{0:f2}", converterResourceParameter:"Einheit='HPaProM'"),
                 new DatenTypConverter(typeof (Verhältnis?),
                                                 "wpfConverters:VerhältnisConverter",
                                                 "VerhältnisInWert", "InWert",
                                                 converterParameter: "{}{0:f2}", converterResourceParameter:"Einheit='Wert'"),
                 new DatenTypConverter(typeof (Verhältnis?),
                                                 "wpfConverters:VerhältnisConverter",
                                                 "VerhältnisInProzent",
                                                 converterParameter: "{}{0:f1}", converterResourceParameter:"Einheit='Prozent'"),
                 new DatenTypConverter(typeof (Fläche?),
                                                 "wpfConverters:FlächeConverter",
                                                 "FlächeInQuadratMillimeter", "InQuadratMillimeter",
                                                 converterParameter: "{}{0:f0}", converterResourceParameter: "Einheit='MM2'"),
                 new DatenTypConverter(typeof (Fläche?),
                                                 "wpfConverters:FlächeConverter",
                                                 "FlächeInQuadratMeter",
                                                 converterParameter: "{}{0:f2}", converterResourceParameter: "Einheit='M2'"),
                 new DatenTypConverter(typeof (Wasserhärte?),
                                 "wpfConverters:WasserhärteConverter",
                                 "WasserhärteConverterKey",
                                 converterParameter: "{}{0:f1}"),
            };

        /// <summary>
        /// Returns null when no entry matches. One case is a non-nullable Druck, since
        /// typeof(Druck) differs from typeof(Druck?). Another is an RWert or Durchmesser property
        /// whose name contains neither marker, because every entry for those types carries one. The
        /// name check is an ordinal, case-sensitive substring test, so "Millimeter" does not match
        /// the marker "MilliMeter". propertyName must not be null whenever a matching-type entry
        /// with a marker is reached, because Contains would then be called on null.
        /// </summary>
        public DatenTypConverter GetPropertyDatenTypConverter(Type datenTyp, string propertyName)
        {
            // Scans the table in declaration order, so order decides the result. For Volumenstrom?
            // and the property "DurchflussInM3ProH", the first entry's marker "LtrProH" is not
            // contained, the second's "M3ProH" is, and the f2 cubic-metres-per-hour entry is
            // returned. A property named "Durchfluss" fails all three markers and falls through to
            // the last, marker-free LtrProS entry. Moving a marker-free entry above its siblings
            // would make it win for every property of that type.
            return VerfügbareDatenTypConverter.Where(datenTypConverter =>
                                            datenTypConverter.DatenTyp == datenTyp
                                            && (string.IsNullOrEmpty(datenTypConverter.PropertyNamensKennung) ||
                                                propertyName.Contains(datenTypConverter.PropertyNamensKennung)))
                                            .FirstOrDefault();
        }
    }
}
