/*
 * Stand-in for the DataAnnotationsExtensions library (not served by the package registry here):
 * only the validation attributes the KTS code uses. Min and Max compare a numeric value against
 * a bound, Numeric checks that a value reads as a number; an empty value passes, as with the
 * other data annotations.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace DataAnnotationsExtensions
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter)]
    public class MinAttribute : ValidationAttribute
    {
        public MinAttribute(double min) : base("The field {0} must be at least {1}.")
        {
            Min = min;
        }

        public double Min { get; }

        public override string FormatErrorMessage(string name) => string.Format(CultureInfo.CurrentCulture, ErrorMessageString, name, Min);

        public override bool IsValid(object value) => !NumericAttribute.TryRead(value, out var number, out var empty) ? false : empty || number >= Min;
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter)]
    public class MaxAttribute : ValidationAttribute
    {
        public MaxAttribute(double max) : base("The field {0} must be at most {1}.")
        {
            Max = max;
        }

        public double Max { get; }

        public override string FormatErrorMessage(string name) => string.Format(CultureInfo.CurrentCulture, ErrorMessageString, name, Max);

        public override bool IsValid(object value) => !NumericAttribute.TryRead(value, out var number, out var empty) ? false : empty || number <= Max;
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter)]
    public class NumericAttribute : ValidationAttribute
    {
        public NumericAttribute() : base("The field {0} must be a number.")
        {
        }

        public override bool IsValid(object value) => TryRead(value, out _, out _);

        internal static bool TryRead(object value, out double number, out bool empty)
        {
            number = 0;
            // A whitespace-only string counts as empty here, so it passes Min, Max and Numeric.
            // DataAnnotationsExtensions lets only null through and parses everything else as a
            // number, so there such a string fails.
            empty = value == null || (value is string s && string.IsNullOrWhiteSpace(s));
            if (empty) return true;
            if (value is IConvertible convertible && !(value is string))
            {
                try { number = convertible.ToDouble(CultureInfo.CurrentCulture); return true; }
                catch (FormatException) { return false; }
                catch (InvalidCastException) { return false; }
            }
            return double.TryParse(Convert.ToString(value, CultureInfo.CurrentCulture), NumberStyles.Float, CultureInfo.CurrentCulture, out number);
        }
    }
}
