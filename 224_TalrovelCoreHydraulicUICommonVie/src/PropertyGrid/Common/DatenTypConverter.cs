/*
 * Builds, once per instance, two XAML text fragments for one data type: a converter resource
 * element and the converter part of a binding, both tied together by the same key. An optional
 * property-name marker narrows which properties the entry applies to.
 */
using System;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Common
{
    /// <summary>
    /// VerwaltungsObject, dass die Converter-Bindingsinformationen für einen bestimmten DatenTyp enthält
    /// </summary>
    public class DatenTypConverter
    {
        public Type DatenTyp { get; }

        public string PropertyNamensKennung { get; }

        /// <summary>
        /// XAML, welches die zugehörige Converter-Ressource definiert
        /// </summary>
        public string XamlOfConverterResourceDefinition { get; }

        public string XamlOfConverterBinding { get; }

        public DatenTypConverter(Type datenTyp, string converterName, string converterKey,
                                    string propertyNamensKennung = null, string converterParameter = null,
                                    string converterResourceParameter = null)
        {
            DatenTyp = datenTyp;
            PropertyNamensKennung = propertyNamensKennung;

            var converterRessourcenParameter = converterResourceParameter ?? string.Empty;
            XamlOfConverterResourceDefinition = "<" + converterName + " x:Key='" + converterKey + "' " +
                                                converterRessourcenParameter + " />";

            var bindingParameter = string.IsNullOrEmpty(converterParameter) ? string.Empty : ", ConverterParameter=" + converterParameter + " ";
            // The text starts with a comma so it can follow a binding path. For key K and
            // parameter {}{0:f1} this yields ", Converter={StaticResource K},
            // ConverterParameter={}{0:f1}" followed by trailing spaces.
            XamlOfConverterBinding = ", Converter={StaticResource " + converterKey + "}" + bindingParameter + " ";
        }
    }
}
