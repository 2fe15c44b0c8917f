/*
 * Central lookup for formatting. It maps each domain type to its default format code. On first use
 * of a type, it reflects over the type's public properties and caches which property answers which
 * format code. The cache is static and guarded by a lock, while the tables of defaults belong to
 * the instance reached through Instance. DomainTypesFormatProvider and TryGetDefaultFormat both
 * call GetAttribute, and that call is what fills the cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Talrovel.Common.Domaintypes.Attributes;
using Talrovel.Common.Domaintypes.Contracts;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.Domaintypes
{
    public class FormatableTypesRepository : IFormatableTypesRepository
    {
        /// <summary>
        /// A static cache per type, filled lazily by GetAttribute; entries are never removed.
        /// </summary>
        private static readonly Dictionary<Type, FormatProviderAttributePropertyInfos> DomainTypeFormatProviderAttributesRegistry =
            new Dictionary<Type, FormatProviderAttributePropertyInfos>();

        private static FormatableTypesRepository _instance;

        /// <summary>
        /// Each code here must equal the FormatBezeichner of exactly one property on that type (for
        /// example Energie's "KWH" matches InKWh); otherwise GetAttribute throws.
        /// </summary>
        public readonly Dictionary<Type, string> DomainTypeDefaults = new Dictionary<Type, string>
        {
            {typeof(Durchmesser), "M"},
            {typeof(Fläche), "M"},
            {typeof(Länge), "M"},
            {typeof(Volumen), "L"},
            {typeof(KvWert), "MH"},
            {typeof(Druck), "HP"},
            {typeof(DruckVerlust), "HP"},
            {typeof(Winkel), "G"},
            {typeof(DynamischeViskosität), "NSM"},
            {typeof(KinematischeViskosität), "MS"},
            {typeof(Massenstrom), "KGH"},
            {typeof(StrömungsGeschwindigkeit), "MS"},
            {typeof(Volumenstrom), "LS"},
            {typeof(Temperatur), "G"},
            {typeof(TemperaturDifferenz), "K"},
            {typeof(Wärmeausdehnungskoeffizient), "MMMK"},
            {typeof(WärmeDurchgungskoeffizientRohr), "WMK"},
            {typeof(Wärmeleitfähigkeit), "WMK"},
            {typeof(Wärmeübertragungskoeffizient), "WMK"},
            {typeof(Wärmeübertragungswiderstand), "MKW"},
            {typeof(Energie), "KWH"},
            {typeof(Leistung), "W"},
            {typeof(Masse), "KG"},
            {typeof(Verhältnis), "C"},
            {typeof(ZetaWert), "Z"},
            {typeof(RWert), "PPM"},
            {typeof(Wasserhärte), "DH"},
            {typeof(Regenspende), "LSH"},
            {typeof(WärmestromRohr), "WM"}
        };

        /// <summary>
        /// Defaults for framework types that carry no FormatProvider attributes;
        /// TryGetDefaultFormat checks these before DomainTypeDefaults.
        /// </summary>
        public readonly Dictionary<Type, FormatAngaben> FormatableDefaults = new Dictionary<Type, FormatAngaben>
        {
            {typeof(TimeSpan), new FormatAngaben {DefaultFormatString = "{0:ss}", Einheit = "s"}}
        };

        public FormatableTypesRepository()
        {
        }

        public FormatProviderAttributePropertyInfos GetFormatProviderAttributePropertyInfos(Type type)
        {
            lock (DomainTypeFormatProviderAttributesRegistry)
            {
                // The indexer throws KeyNotFoundException unless GetAttribute has already
                // registered the type.
                return DomainTypeFormatProviderAttributesRegistry[type];
            }
        }

        public static FormatableTypesRepository Instance
        {
            // Created on first access.
            get { return _instance ?? (_instance = new FormatableTypesRepository()); }
        }

        public FormatAngaben TryGetDefaultFormat(Type formatable)
        {
            if (FormatableDefaults.ContainsKey(formatable))
                return FormatableDefaults[formatable];

            // A type in neither table gives null instead of an exception.
            if (!DomainTypeDefaults.ContainsKey(formatable))
                return null;

            var attribut = GetAttribute(formatable, DomainTypeDefaults[formatable]);

            // Example: Energie gives DefaultFormatString "{0:KWH2}" and Einheit "kWh".
            return new FormatAngaben {DefaultFormatString = attribut.Key.DefaultFormatString, Einheit = attribut.Key.EinheitenZeichen};
        }

        public KeyValuePair<FormatProviderAttribute, PropertyInfo> GetAttribute(Type formatable, string formatBezeichner)
        {
            lock (DomainTypeFormatProviderAttributesRegistry)
            {
                // Reflection runs once per type; later calls reuse the cached dictionary.
                if (!DomainTypeFormatProviderAttributesRegistry.ContainsKey(formatable))
                {
                    DomainTypeFormatProviderAttributesRegistry.Add(formatable, CreateFormatProviderAttributes(formatable));
                }

                // Single throws InvalidOperationException when no property, or more than one,
                // carries the code. The comparison is exact and case-sensitive.
                return DomainTypeFormatProviderAttributesRegistry[formatable]
                    .Single(w => w.Key.FormatBezeichner == formatBezeichner);
            }
        }

        private FormatProviderAttributePropertyInfos CreateFormatProviderAttributes(Type formatable)
        {
            var dictionary = new FormatProviderAttributePropertyInfos();
            // GetProperties returns only public properties, so a tagged private property is never
            // registered.
            var properties = formatable.GetProperties();

            foreach (var propertyInfo in properties)
            {
                var attributes = propertyInfo.GetCustomAttributes(true);

                foreach (var attribute in attributes)
                {
                    if (attribute is FormatProviderAttribute formatProviderAttribute)
                    {
                        // A property may carry several attributes and so answer to several codes.
                        dictionary.Add(formatProviderAttribute, propertyInfo);
                    }
                }
            }

            return dictionary;
        }
    }
}
