/*
 * Immutable pair of colour and VectorDraw line weight that AccentuationController writes onto a
 * figure, keeping the figure's own alpha blending.
 */
using System.Drawing;
using VectorDraw.Professional.Constants;

namespace Talrovel.Core.CadCtrl.Implementation
{
    class AccentuationItem
    {
        public AccentuationItem(Color color, VdConstLineWeight lineWeight)
        {
            Color = color;
            LineWeight = lineWeight;
        }

        public Color Color { get; }
        public VdConstLineWeight LineWeight { get; }
    }
}
