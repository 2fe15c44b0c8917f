// Stand-in for WPF's PresentationCore.dll under Mono (which has no WPF): the 2D transforms of
// System.Windows.Media that the wastewater drain placement (080's DrainPlacementViewModel) builds to
// show a drainage area's outline, so its assembly's types load in the tests. Nothing is drawn.
using System.Collections.Generic;

namespace System.Windows.Media
{
    public abstract class Transform
    {
    }

    public sealed class TransformCollection : List<Transform>
    {
    }

    public sealed class TransformGroup : Transform
    {
        public TransformCollection Children { get; set; } = new TransformCollection();
    }

    public sealed class ScaleTransform : Transform
    {
        public ScaleTransform(double scaleX, double scaleY)
        {
            ScaleX = scaleX;
            ScaleY = scaleY;
        }

        public double ScaleX { get; set; }
        public double ScaleY { get; set; }
    }

    public sealed class TranslateTransform : Transform
    {
        public TranslateTransform(double offsetX, double offsetY)
        {
            X = offsetX;
            Y = offsetY;
        }

        public double X { get; set; }
        public double Y { get; set; }
    }
}
