/*
 * Holds a valve setting either as free text or as a double, boxed in one private object, with
 * flags that record which kind it is and how it was stepped. The formatting methods, the numeric
 * conversions and the equality members all branch on or compare that boxed value. Only the double
 * constructor marks a setting as numeric.
 */
namespace Talrovel.Material.TechnicalData.HeizungsArmaturen
{
    using System;
    using System.Globalization;

    /// <summary>
    ///     The ventil einstellung.
    /// </summary>
    [Serializable]
    public class VentilEinstellung
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VentilEinstellung"/> class.
        /// </summary>
        /// <param name="einstellung">
        /// The einstellung.
        /// </param>
        public VentilEinstellung(string einstellung)
        {
            // Text stays text even when it looks like a number. "2.5" gives IsNumerisch false and
            // EinstellungNumerisch null, and only TryGetEinstellungNumerisch parses it.
            this.Einstellung = einstellung;
            this.IsZwischenschritt = false;
            this.IsNumerisch = false;
            this.IsStufenloseEinstellung = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VentilEinstellung"/> class.
        /// </summary>
        /// <param name="einstellung">
        /// The einstellung.
        /// </param>
        /// <param name="isZwischenschritt">
        /// The is zwischenschritt.
        /// </param>
        /// <param name="isStufenloseEinstellung">
        /// The is stufenlose einstellung.
        /// </param>
        public VentilEinstellung(double einstellung, bool isZwischenschritt, bool isStufenloseEinstellung)
        {
            this.Einstellung = einstellung;
            this.IsZwischenschritt = isZwischenschritt;
            this.IsStufenloseEinstellung = isStufenloseEinstellung;
            // Boxing the double is what lets EinstellungNumerisch unbox it, and lets formatting
            // treat it as a number.
            this.IsNumerisch = true;
        }

        /// <summary>
        /// Gets the einstellung as nullable double.
        /// </summary>
        public double? EinstellungNumerisch => this.Einstellung as double?;

        /// <summary>
        ///     Gets a value indicating whether is zwischenschritt.
        /// </summary>
        public bool IsZwischenschritt { get; }

        /// <summary>
        /// Gets a value indicating whether is stufenlose einstellung.
        /// </summary>
        public bool IsStufenloseEinstellung { get; }

        /// <summary>
        /// Gets a value indicating whether is numerisch.
        /// </summary>
        public bool IsNumerisch { get; }

        /// <summary>
        ///     Gets the einstellung.
        /// </summary>
        private object Einstellung { get; }

        /// <summary>
        /// The get einstellung as string.
        /// </summary>
        /// <param name="format">
        /// The format.
        /// </param>
        /// <param name="cultureInfo">
        /// The culture info.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public string GetEinstellungAsString(string format = "F1", CultureInfo cultureInfo = null)
        {
            if (cultureInfo == null)
            {
                // A missing culture falls back to the thread's current culture, so the same
                // setting can print differently on different machines.
                cultureInfo = CultureInfo.CurrentCulture;
            }

            if (this.IsNumerisch)
            {
                // The format text is placed inside a composite format item. Setting 2.5 with "F1"
                // under a German culture gives "2,5", and a malformed format string throws a
                // FormatException.
                return string.Format(cultureInfo, "{0:" + format + "}", this.Einstellung);
            }

            // Text settings ignore the format and culture; a null text gives an empty string.
            return this.Einstellung?.ToString() ?? string.Empty;
        }

        /// <summary>
        /// The try get einstellung as nullable double.
        /// </summary>
        public double? TryGetEinstellungNumerisch()
        {
            if (this.EinstellungNumerisch != null)
            {
                // Numeric settings are returned directly, without any string round trip.
                return this.EinstellungNumerisch;
            }

            var einstellungAsString = this.Einstellung?.ToString();
            if (string.IsNullOrEmpty(einstellungAsString))
            {
                return null;
            }

            // Only the first character of the culture's decimal separator is used.
            var seperator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];

            // Both point and comma become the local separator, so "2.5" and "2,5" parse to 2.5
            // under any culture. A grouped value such as "1.000,5" then contains two separators
            // and yields null.
            einstellungAsString = einstellungAsString.Replace('.', seperator).Replace(',', seperator);
            // NumberStyles.Any also accepts surrounding spaces, signs, currency symbols and
            // exponents.
            if (
                double.TryParse(
                    einstellungAsString,
                    NumberStyles.Any,
                    CultureInfo.CurrentCulture,
                    out var numeric))
            {
                return numeric;
            }

            // Text that cannot be read as a number gives null instead of throwing.
            return null;
        }

        /// <summary>
        /// The to string.
        /// </summary>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public override string ToString()
        {
            if (this.IsNumerisch)
            {
                // Uses two decimals and the current culture, unlike the F1 default of
                // GetEinstellungAsString.
                return string.Format("{0:F2}", this.Einstellung);
            }

            return this.Einstellung?.ToString() ?? string.Empty;
        }

        /// <summary>
        /// The equals.
        /// </summary>
        /// <param name="other">
        /// The other.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        protected bool Equals(VentilEinstellung other)
        {
            // Only the boxed value is compared, and the flags are ignored. A setting made from the
            // text "2" never equals a numeric setting of 2, while two numeric settings of 2 are
            // equal even if only one is an intermediate step.
            return Equals(this.Einstellung, other.Einstellung);
        }

        /// <summary>
        /// The equals.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // The runtime types must match exactly, so a derived setting never equals a base one.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            return this.Equals((VentilEinstellung)obj);
        }

        /// <summary>
        /// The get hash code.
        /// </summary>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash comes from the boxed value alone, matching Equals; a null text hashes to 0.
            return this.Einstellung?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// The =.
        /// </summary>
        /// <param name="left">
        /// The left.
        /// </param>
        /// <param name="right">
        /// The right.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public static bool operator ==(VentilEinstellung left, VentilEinstellung right)
        {
            // The static object.Equals makes two nulls equal, makes one null unequal, and
            // otherwise uses the override above.
            return Equals(left, right);
        }

        /// <summary>
        /// The !=.
        /// </summary>
        /// <param name="left">
        /// The left.
        /// </param>
        /// <param name="right">
        /// The right.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public static bool operator !=(VentilEinstellung left, VentilEinstellung right)
        {
            return !Equals(left, right);
        }
    }
}
