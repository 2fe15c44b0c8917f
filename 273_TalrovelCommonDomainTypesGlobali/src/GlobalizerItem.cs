/*
 * Pairs each property of struct T marked with FormatProviderAttribute with the method of T marked
 * with DomainTypeMethodInfo that has the same format identifier, and stores these pairs in
 * Globalizers. The static constructor fills that table once, on the first use of
 * GlobalizerItem<T>. If a marked property has no matching method, the type fails to initialize.
 * Each entry reads a double from an object through its property and builds a T from a double
 * through its method. It formats values with the decimal places found in the attribute's default
 * format string, shifted by an optional Precision.
 */
namespace Talrovel.Common.DomainTypes.Globalization
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using Talrovel.Common.Domaintypes.Attributes;

    public class GlobalizerItem<T> where T : struct
    {
        /// <summary>
        /// Keyed by format identifier; only the static constructor assigns it.
        /// </summary>
        public static IReadOnlyDictionary<string, GlobalizerItem<T>> Globalizers;

        private readonly FormatProviderAttribute _formatProviderAttribute;

        private readonly MethodInfo _methodInfo;

        private readonly PropertyInfo _propertyInfo;

        static GlobalizerItem()
        {
            var methodInfos = new Dictionary<string, MethodInfo>();

            foreach (var methodInfo in typeof(T).GetMethods())
            {
                // SingleOrDefault throws if one method carries the attribute more than once, and
                // Add below throws if two methods share an identifier.
                var attribute = methodInfo.GetCustomAttributes(typeof(DomainTypeMethodInfo)).SingleOrDefault() as DomainTypeMethodInfo;
                if (attribute != null)
                {
                    methodInfos.Add(attribute.FormatBezeichner, methodInfo);
                }
            }

            var propertyInfos = typeof(T).GetProperties();
            var dict = new Dictionary<string, GlobalizerItem<T>>();

            foreach (var propertyInfo in propertyInfos)
            {
                var attribute = propertyInfo.GetCustomAttributes(typeof(FormatProviderAttribute)).SingleOrDefault() as FormatProviderAttribute;

                if (attribute != null)
                {
                    MethodInfo methodInfo;
                    if (!methodInfos.TryGetValue(attribute.FormatBezeichner, out methodInfo))
                    {
                        throw new Exception("Keine Methode zum setzen des Formates '" + attribute.FormatBezeichner + "' im Typ '" + typeof(T).Name + "' gefunden.");
                    }

                    // A second property with the same identifier makes Add throw and type
                    // initialization fail.
                    dict.Add(attribute.FormatBezeichner, new GlobalizerItem<T>(propertyInfo, methodInfo, attribute));
                }
            }

            Globalizers = dict;
        }

        private GlobalizerItem(PropertyInfo propertyInfo, MethodInfo methodInfo, FormatProviderAttribute formatProviderAttribute)
        {
            _propertyInfo = propertyInfo;
            _methodInfo = methodInfo;
            _formatProviderAttribute = formatProviderAttribute;
        }

        public string FormatString => _formatProviderAttribute.DefaultFormatString;

        public string Unit => _formatProviderAttribute.EinheitenZeichen;

        public T CreateValueFromDoubleNotNull(double value)
        {
            // The method is invoked with no target, so it must be static and take one double; the
            // boxed result is then unboxed to T.
            return (T)_methodInfo.Invoke(null, new object[] { value });
        }

        public T? CreateValueFromDouble(double? value)
        {
            // A non-null double? boxes as a plain double, so the method gets the same argument as
            // in the non-nullable variant.
            return value.HasValue ? (T?)_methodInfo.Invoke(null, new object[] { value }) : null;
        }

        public T? CreateValueFromString(string value)
        {
            // double.Parse uses the current culture and throws on text that is not a number; null
            // or empty text gives null.
            return string.IsNullOrEmpty(value) ? (T?)null : CreateValueFromDouble(double.Parse(value));
        }

        public double? GetDoubleValue(object obj)
        {
            // The cast succeeds only if the property's boxed value is a double.
            return obj == null ? (double?)null : (double?)_propertyInfo.GetValue(obj);
        }

        public string GetStringValue(object obj, Precision? precision = null)
        {
            try
            {
                // Without decimal places, or on any exception, the result is null.
                var decimalPlaces = TryGetDecimalPlaces(precision);
                if (decimalPlaces.HasValue)
                {
                    // Doubled braces escape, so 2 places builds "{0:F2}" and 3.14159 becomes
                    // "3.14"; a null obj formats as an empty string.
                    var format = string.Format("{{0:F{0}}}", decimalPlaces);
                    return string.Format(format, GetDoubleValue(obj));
                }
            }
            catch
            {
                // Failures from reading the property, such as obj not being of the declaring type,
                // end here.
                return null;
            }

            return null;
        }

        public int? TryGetDecimalPlaces(Precision? precision)
        {
            try
            {
                // Takes the digits just before the closing brace after the colon: "{0:N3}" yields
                // 3, while "{0:0.00}" does not match and gives null.
                var match = Regex.Match(FormatString.ToLower(), ":[^\\d]*(\\d+)}");
                if (match.Success)
                {
                    var numPlacesStr = match.Groups[1].Value;

                    if (int.TryParse(numPlacesStr, out int numPlaces))
                    {
                        if (!precision.HasValue)
                        {
                            return numPlaces;
                        }

                        switch (precision)
                        {
                            case Precision.Standard:
                                return numPlaces;

                            // Minus steps stop at zero: 1 place with Minus2 gives 0, not -1.
                            case Precision.Minus1:
                                return Math.Max(0, numPlaces - 1);

                            case Precision.Minus2:
                                return Math.Max(0, numPlaces - 2);

                            case Precision.Plus1:
                                return numPlaces + 1;

                            case Precision.Plus2:
                                return numPlaces + 2;

                            case Precision.Plus3:
                                return numPlaces + 3;

                            case Precision.Plus4:
                                return numPlaces + 4;
                        }

                        throw new NotImplementedException($"{nameof(TryGetDecimalPlaces)}: unsupported precision: '{precision}'");
                    }
                }

                return null;
            }
            catch (Exception)
            {
            }

            // Reached when the catch swallows any exception, such as a null FormatString or the
            // NotImplementedException above, so callers get null.
            return null;
        }
    }
}
