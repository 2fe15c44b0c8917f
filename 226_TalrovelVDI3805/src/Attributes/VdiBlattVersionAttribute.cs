/*
 * Provides an assembly-level attribute that records which sheet of the standard an assembly
 * implements, with its description, revision month and year, and an optional correction. The
 * constructor stores the values and parses the correction date. ToString builds a readable label
 * from those values.
 */
using System;
using System.Globalization;

namespace Talrovel.VDI3805.Attributes
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public class VdiBlattVersionAttribute : Attribute
    {
        public int SheetNumber { get; }

        public string Description { get; }

        public int Month { get; }

        public int Year { get; }

        /// <summary>
        /// Declared nullable, but the constructor always assigns an int, so a missing correction
        /// arrives as 0.
        /// </summary>
        public int? CorrectionNumber { get; }

        /// <summary>
        /// Stays DateTime.MinValue when no correction date string is given.
        /// </summary>
        public DateTime CorrectionDate { get; }

        public VdiBlattVersionAttribute(int sheetNumber, string description, int month = 0, int year = 0, int correctionNumber = 0, string correctionDate = null)
        {
            SheetNumber = sheetNumber;
            Description = description;
            Month = month;
            Year = year;
            CorrectionNumber = correctionNumber;
            if (!string.IsNullOrEmpty(correctionDate))
            {
                // The date must match exactly, for example "05.03.2019"; any other format throws a
                // FormatException.
                CorrectionDate = DateTime.ParseExact(correctionDate, "dd.MM.yyyy", CultureInfo.InvariantCulture);
            }
        }

        public override string ToString()
        {
            // Example: sheet 1 with description "Grundlagen" gives "Blatt 01 - Grundlagen".
            string result = string.Format("Blatt {0:00} - {1}", this.SheetNumber, this.Description);

            if (this.Month != 0)
            {
                // The year is printed only together with a non-zero month.
                result += string.Format(" - Stand {0:00}/{1:0000}", this.Month, this.Year);
            }

            if (CorrectionNumber != 0)
            {
                // The date is printed in the current culture's short date format.
                result += string.Format(" - Korrektur {0:0000} vom {1:d}", this.CorrectionNumber, this.CorrectionDate);
            }

            return result;
        }
    }
}
