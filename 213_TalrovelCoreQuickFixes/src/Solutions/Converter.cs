/*
 * Converts media and 3D points to and from strings using the invariant culture, so values written
 * on one machine parse the same on another. A point is written as x,y,z, and an array joins points
 * with semicolons, so two points become "1,2,3;4,5,6".
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Media.Media3D;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.QuickFixes.Solutions
{
    public static class Converter
    {
        public static string MediumToString(Medium medium)
        {
            return medium.ToString();
        }

        public static Medium MediumFromString(string input)
        {
            // The name match is case-sensitive, and an unknown name throws ArgumentException.
            return (Medium)Enum.Parse(typeof(Medium), input);
        }

        public static string Point3DToString(Point3D point3D)
        {
            return point3D.ToString(NumberFormatInfo.InvariantInfo);
        }

        public static string Point3DsToString(Point3D[] positions)
        {
            return string.Join(";", positions.Select(p => p.ToString(NumberFormatInfo.InvariantInfo)));
        }

        public static Point3D Point3DFromString(string input)
        {
            var pos = 0;
            // Parentheses count as separators too, so "(1,2,3)" and "1,2,3" both give three
            // values. Any values after the third are ignored.
            var parsed = input.Split(new[] { '(', ')', ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => double.Parse(s, NumberFormatInfo.InvariantInfo))
                .ToArray();
            return new Point3D(parsed[pos++], parsed[pos++], parsed[pos]);
        }

        public static Point3D[] Point3DsFromString(string input)
        {
            // All values are flattened before grouping, so points are formed from consecutive
            // threes. A total not divisible by three throws IndexOutOfRangeException.
            var allCoordinates = input.Split(new[] {';'})
                .SelectMany(p => p.Split(new[] {','}).Select(s => double.Parse(s, NumberFormatInfo.InvariantInfo)))
                .ToArray();
            var points = new System.Collections.Generic.List<Point3D>();
            var pos = 0;
            while (pos < allCoordinates.Length)
            {
                var point = new Point3D(allCoordinates[pos++], allCoordinates[pos++], allCoordinates[pos++]);
                points.Add(point);
            }

            return points.ToArray();
        }
    }
}
