namespace Talrovel.Api.Upw.Ui.Contracts
{
    /// <summary>
    /// A point of a symbol definition, in the symbol's own coordinates.
    /// </summary>
    public class Point3D
    {
        public Point3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }
    }
}
