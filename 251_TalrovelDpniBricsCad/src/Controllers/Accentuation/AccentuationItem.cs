/*
 * Highlight settings for one entity: a colour, a line weight and a priority stored as given. Only
 * the red, green and blue of the System.Drawing colour are kept; alpha is dropped when the
 * EntityColor is built.
 */
using System.Drawing;
using Teigha.Colors;
using Color = System.Drawing.Color;
using Teigha.DatabaseServices;

namespace Talrovel.Dpni.BricsCad.Controllers.Accentuation
{
    public class AccentuationItem
    {
        public AccentuationItem(Color color, LineWeight lineWeight, int priority)
        {
            Color = new EntityColor(color.R, color.G, color.B);
            LineWeight = lineWeight;
            Priority = priority;
        }

        public EntityColor Color { get; }

        public LineWeight LineWeight { get; }

        public int Priority { get; }
    }
}
