/*
 * Gives multi-line text a bounding box sized from the widest row's measured width and from the row
 * count, splitting rows at the \P marker.
 */
using System;
using System.Drawing;
using System.Linq;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.GraphicPrimitives
{
    public class CadMultiText : CadText
    {
        private const string Seperator = @"\P";

        public override BoundingBox GetBoundingBox()
        {
            string maxLengthString = Text.Split(new[] { Seperator }, StringSplitOptions.None).OrderByDescending(t => MeasureString(t, Style.FontName, (float)Height).Width).First();
            SizeF size = MeasureString(maxLengthString, Style.FontName, (float)Height);
            int rowCount = Math.Max(GetRowCount(), 1);
            // Each extra row adds 1.7 times Height, so three rows at height 2 add 6.8; Math.Max
            // keeps empty text at one row.
            Vector3d delta = new Vector3d(0, (rowCount - 1) * Height * 1.7, 0);
            float width = size.Width;

            double x = 1.0295 * width - 0.03;
            Point3d p3 = Position;
            Point3d p4 = Position.Add(new Vector3d(x, Height, 0) + delta);

            BoundingBox bb = new BoundingBox(p3, p4);

            return bb.RotateTo(Rotation);
        }

        public int GetRowCount()
        {
            if (string.IsNullOrEmpty(Text))
            {
                return 0;
            }

            var rows = Text.Split(new[]
            {
               Seperator
           }, StringSplitOptions.None);

            int rowsCount = rows.Length;
            // Trailing empty rows are dropped, so A\PB\P counts as 2 rows.
            while (rowsCount > 0 && string.IsNullOrEmpty(rows[rowsCount - 1]))
            {
                rowsCount--;
            }

            return rowsCount;
        }
    }
}
