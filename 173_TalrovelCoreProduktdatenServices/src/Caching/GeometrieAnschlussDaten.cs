/*
 * Value record for one pipe connection: name, form code, function, connection type, diameter
 * range, insertion depth, nominal-size text and IsArmaturenAnschluss. It implements
 * IGeometrieAnschlussDaten and adds value equality and hashing, so it can be part of the adapter
 * cache key, which compares connections field by field. ToString gives a short label.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System;

namespace Talrovel.Core.Produktdaten.Services.Caching
{
    public class GeometrieAnschlussDaten : IGeometrieAnschlussDaten, IEquatable<GeometrieAnschlussDaten>
    {
        /// <summary>
        /// Compares all ten stored fields. Strings compare by content. The two nullable values use
        /// Nullable.Equals, so two empty values are equal. The required double uses double.Equals,
        /// which unlike == treats NaN as equal to NaN.
        /// </summary>
        public bool Equals(GeometrieAnschlussDaten other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            return
                Anschlussbezeichnung == other.Anschlussbezeichnung &&
                AnschlussFormKennung == other.AnschlussFormKennung &&
                AnschlussFunktion == other.AnschlussFunktion &&
                VerbindungsArt == other.VerbindungsArt &&
                VerbindungsDurchmesserAngabe == other.VerbindungsDurchmesserAngabe &&
                Nullable.Equals(MaximalerVerbindungsdurchmesserInMillimeter, other.MaximalerVerbindungsdurchmesserInMillimeter) &&
                MinimalerVerbindungsdurchmesserInMillimeter.Equals(other.MinimalerVerbindungsdurchmesserInMillimeter) &&
                Nullable.Equals(Einschubtiefe, other.Einschubtiefe) &&
                DnString == other.DnString &&
                IsArmaturenAnschluss == other.IsArmaturenAnschluss;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type check keeps a derived instance from equalling a base instance.
            if (obj.GetType() != GetType()) return false;
            return Equals((GeometrieAnschlussDaten)obj);
        }

        /// <summary>
        /// Covers the same ten fields as Equals. Enum values are cast to int, and empty nullable
        /// values hash to zero. Keep this method and Equals in step, or equal keys can land in
        /// different buckets.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hashCode = Anschlussbezeichnung != null ? Anschlussbezeichnung.GetHashCode() : 0;
                hashCode = (hashCode * 397) ^ (int)AnschlussFormKennung;
                hashCode = (hashCode * 397) ^ (int)AnschlussFunktion;
                hashCode = (hashCode * 397) ^ (VerbindungsArt != null ? VerbindungsArt.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (int)VerbindungsDurchmesserAngabe;
                hashCode = (hashCode * 397) ^ MaximalerVerbindungsdurchmesserInMillimeter.GetHashCode();
                hashCode = (hashCode * 397) ^ MinimalerVerbindungsdurchmesserInMillimeter.GetHashCode();
                hashCode = (hashCode * 397) ^ Einschubtiefe.GetHashCode();
                hashCode = (hashCode * 397) ^ (DnString != null ? DnString.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ IsArmaturenAnschluss.GetHashCode();
                return hashCode;
            }
        }

        public static bool operator ==(GeometrieAnschlussDaten left, GeometrieAnschlussDaten right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(GeometrieAnschlussDaten left, GeometrieAnschlussDaten right)
        {
            return !Equals(left, right);
        }

        public GeometrieAnschlussDaten(string anschlussbezeichnung, AnschlussFormKennung anschlussFormKennung, AnschlussFunktion anschlussFunktion, string verbindungsArt, VerbindungsDurchmesserAngabe verbindungsDurchmesserAngabe, double? maximalerVerbindungsdurchmesserInMillimeter, double minimalerVerbindungsdurchmesserInMillimeter, Länge? einschubtiefe, string dnString, bool isArmaturenAnschluss)
        {
            Anschlussbezeichnung = anschlussbezeichnung;
            AnschlussFormKennung = anschlussFormKennung;
            AnschlussFunktion = anschlussFunktion;
            VerbindungsArt = verbindungsArt;
            VerbindungsDurchmesserAngabe = verbindungsDurchmesserAngabe;
            MaximalerVerbindungsdurchmesserInMillimeter = maximalerVerbindungsdurchmesserInMillimeter;
            MinimalerVerbindungsdurchmesserInMillimeter = minimalerVerbindungsdurchmesserInMillimeter;
            Einschubtiefe = einschubtiefe;
            DnString = dnString;
            IsArmaturenAnschluss = isArmaturenAnschluss;
        }

        public string Anschlussbezeichnung { get; set; }
        public AnschlussFormKennung AnschlussFormKennung { get; set; }
        /// <summary>
        /// Derived only for display, so it is left out of equality and hashing.
        /// </summary>
        public string AnschlussFormKennungAsString => EnumTranslator.GetDisplayValue(AnschlussFormKennung);
        public AnschlussFunktion AnschlussFunktion { get; set; }
        public string VerbindungsArt { get; set; }
        public VerbindungsDurchmesserAngabe VerbindungsDurchmesserAngabe { get; set; }
        public double? MaximalerVerbindungsdurchmesserInMillimeter { get; set; }
        /// <summary>
        /// Unlike the maximum, the minimum diameter always has a value, and it is the diameter that
        /// ToString prints.
        /// </summary>
        public double MinimalerVerbindungsdurchmesserInMillimeter { get; set; }
        public Länge? Einschubtiefe { get; set; }
        public string DnString { get; set; }
        public bool IsArmaturenAnschluss { get; set; }

        public override string ToString()
        {
            // F0 rounds the minimum diameter to a whole number, so 21.7 prints as 22. The label
            // leaves out name, maximum and depth, so two unequal connections can print the same
            // text.
            return $"{VerbindungsArt}-{AnschlussFormKennung}-{VerbindungsDurchmesserAngabe} {MinimalerVerbindungsdurchmesserInMillimeter:F0}";
        }
    }
}
