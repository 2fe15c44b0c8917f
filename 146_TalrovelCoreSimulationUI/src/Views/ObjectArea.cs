using System.Collections.Generic;

namespace Talrovel.Core.Simulation.UI.Views
{
    /// <summary>
    /// A rectangle of a diagram (in drawing coordinates) and the object drawn there, for finding the
    /// object under the mouse.
    /// </summary>
    public class ObjectArea
    {
        public ObjectArea(int x1, int y1, int x2, int y2, object o)
        {
            X1 = x1;
            Y1 = y1;
            X2 = x2;
            Y2 = y2;
            Object = o;
        }

        public int X1 { get; }

        public int Y1 { get; }

        public int X2 { get; }

        public int Y2 { get; }

        public object Object { get; }
    }

    public class ObjectAreaList : List<ObjectArea>
    {
    }
}
