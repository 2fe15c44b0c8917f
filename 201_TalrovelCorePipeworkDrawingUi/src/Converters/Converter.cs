/*
 * Static helpers that store entity handle lists as one semicolon-separated string and read them
 * back, and that write Point3d values as invariant-culture text and parse them again.
 */
using Teigha.Geometry;
using System;
using System.Globalization;
using System.Linq;

namespace Talrovel.Core.Pipework.Drawing.Ui.Converters
{
    public static class Converter
    {
        public static string HandlesToString(System.Collections.Generic.IEnumerable<string> handles)
        {
            if (handles == null)
            {
                return "";
            }

            // Reuses an existing array so the sequence is enumerated only once before the check
            // and the join.
            var handlesArray = handles as string[] ?? handles.ToArray();
            var semicolonHandle = handlesArray.FirstOrDefault(handle => handle.Contains(';'));

            if (semicolonHandle != null)
            {
                // A semicolon inside a handle would split it into two handles when read back, so
                // such input is rejected.
                throw new ArgumentException($"HandlesToString: das Handle darf kein Semikolon enthalten: '{semicolonHandle}'");
            }
            return string.Join(";", handlesArray);
        }
        public static string[] HandlesFromString(string input)
        {
            if (input == null)
            {
                return Array.Empty<string>();
            }
           // "A;B" gives ["A","B"]; an empty string gives a single empty entry, not an empty
           // array.
           return input.Split(new[] { ';' }).ToArray();
        }

        public static string Point3dToString(Point3d? point3d)
        {
            // No value gives null, matching Point3dFromString, which returns null for null or
            // empty text.
            return !point3d.HasValue ? null : point3d.Value.ToString(NumberFormatInfo.InvariantInfo);
        }

        public static Point3d? Point3dFromString(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return null;
            }

            var index = 0;
            // Splitting on parentheses and commas turns "(1.5,2,3)" into 1.5, 2 and 3. Values past
            // the third are ignored, fewer than three throw, and any non-numeric part throws
            // FormatException.
            var values = input.Split(new[] { '(', ')', ',' }, StringSplitOptions.RemoveEmptyEntries)
                              .Select(s => double.Parse(s, NumberFormatInfo.InvariantInfo)).ToArray();
            return new Point3d(values[index++], values[index++], values[index]);
        }
    }
}
