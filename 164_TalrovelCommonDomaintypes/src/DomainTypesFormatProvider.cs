/*
 * Turns a domain value into text in the current culture by choosing one of its unit properties
 * through a short format code. An empty format uses the type's default code from
 * FormatableTypesRepository and appends the unit sign. A code such as "KWH3" chooses the property
 * and forces three decimals. An unknown code becomes a FormatException that lists the codes the
 * type allows.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Talrovel.Common.Domaintypes.Contracts;

namespace Talrovel.Common.Domaintypes
{
    public class DomainTypesFormatProvider : IFormatProvider, ICustomFormatter
    {
        public string Format(string format, object zuFormatierendesObject, IFormatProvider formatProvider)
        {
            string result;

            try
            {
                if (string.IsNullOrEmpty(format))
                {
                    // A null value throws NullReferenceException here.
                    var type = zuFormatierendesObject.GetType();

                    // Every type formatted without a format must have an entry in
                    // DomainTypeDefaults. This KeyNotFoundException is not caught below, so it
                    // reaches the caller unchanged.
                    if (!FormatableTypesRepository.Instance.DomainTypeDefaults.TryGetValue(type, out var defaultFormat))
                        throw new KeyNotFoundException($"Interner Fehler: in der Tabelle 'DomainTypeDefaults' fehlt der Eintrag für den DomainType '{type.Name}'.");

                    var attribut = FormatableTypesRepository.Instance.GetAttribute(zuFormatierendesObject.GetType(), defaultFormat);

                    var formatString = attribut.Key.GetDefaultDoubleFormatString() ?? "";

                    if (!string.IsNullOrEmpty(attribut.Key.EinheitenZeichen))
                        formatString = formatString + " " + attribut.Key.EinheitenZeichen;

                    result = string.Format(CultureInfo.CurrentCulture, formatString,
                        attribut.Value.GetValue(zuFormatierendesObject));
                    return result;
                }

                string genauigkeits = null;

                // The digits of the format set a fixed-point precision, so "KWH3" gives "{0:F3}".
                // Without digits the property's default format string is used. Neither branch
                // appends the unit sign.
                if (!string.IsNullOrEmpty(GetGenauigkeitsAngabe(format)))
                    genauigkeits = string.Format("{{0:F{0}}}", GetGenauigkeitsAngabe(format));

                var formatAttribut = FormatableTypesRepository.Instance.GetAttribute(zuFormatierendesObject.GetType(), GetFormatBezeichner(format));

                result = string.Format(CultureInfo.CurrentCulture, genauigkeits ?? formatAttribut.Key.GetDefaultDoubleFormatString(),
                    formatAttribut.Value.GetValue(zuFormatierendesObject));
            }
            catch (InvalidOperationException)
            {
                // GetAttribute throws InvalidOperationException from Single when no property
                // carries the requested code. It has already registered the type by then, so this
                // lookup finds the type's entries.
                var keys =
                    FormatableTypesRepository.Instance.GetFormatProviderAttributePropertyInfos(zuFormatierendesObject
                        .GetType());

                var konvertierungen = string.Join(", ", keys.Select(f => string.Format("'{0}'", f.Key.FormatBezeichner)));

                throw new FormatException(string.Format("Für {0} sind folgende Formate erlaubt: {1}. Nicht erlaubt ist '{2}'.",
                    zuFormatierendesObject.GetType().Name, konvertierungen, format));
            }

            return result;
        }

        public object GetFormat(Type formatType)
        {
            // Only a request for ICustomFormatter gets this instance, which is how string.Format
            // with this provider routes each argument to Format.
            if (Equals(formatType, typeof(ICustomFormatter))) return this;
            return null;
        }

        private string HandleOtherFormats(string format, object arg)
        {
            if (arg is IFormattable formattable) return formattable.ToString(format, CultureInfo.CurrentCulture);
            if (arg != null) return arg.ToString();
            return string.Empty;
        }

        public static string GetFormatBezeichner(string format)
        {
            var chars = format.ToCharArray();
            // Keeps only the letters and upper-cases them, so "kwh3" becomes "KWH".
            chars = Array.FindAll(chars, c => char.IsLetter(c));
            return new string(chars).ToUpper();
        }

        public static string GetGenauigkeitsAngabe(string format)
        {
            var chars = format.ToCharArray();
            chars = Array.FindAll(chars, c => !char.IsLetter(c));
            return new string(chars);
        }
    }
}
