/*
 * Immutable floor record pairing a name with a height, as read from or written to the planes file
 * and sorted by height for selection lists.
 */
using Talrovel.Core.Calculation.Contracts;

namespace Talrovel.Core.Calculation.Document.Persistence
{
    public class Plane : IPlane
    {
        #region IPlane

        /// <summary>
        /// Bezeichnung der Etage.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Höhe in m.
        /// </summary>
        public double Height { get; }

        #endregion // IPlane

        #region Constructors

        public Plane(string name, double height)
        {
            Name = name;
            Height = height;
        }

        #endregion // Constructors
    }
}
