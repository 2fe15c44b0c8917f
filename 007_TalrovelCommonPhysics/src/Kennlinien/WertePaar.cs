/*
 * A mutable pair of doubles; the constructor sets both values, and either can be reassigned
 * afterwards.
 */
namespace Talrovel.Common.Physics.Kennlinien
{
    public class WertePaar
    {
        #region Public Properties

        /// <summary>
        /// No range or NaN checks are made, so any double is accepted.
        /// </summary>
        public double X { get; set; }
        public double Y { get; set; }

        #endregion Public Properties

        #region Public Constructors

        public WertePaar(double x, double y)
        {
            X = x;
            Y = y;
        }

        #endregion Public Constructors
    }
}
