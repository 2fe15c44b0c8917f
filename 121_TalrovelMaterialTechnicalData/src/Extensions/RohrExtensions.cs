/*
 * Orders pipes by nominal width, for choosing the smaller of two pipes.
 */
namespace Talrovel.Material.TechnicalData.Extensions
{
    using RohreFormstücke;

    /// <summary>
    ///     A class providing extension methods for <see cref="IRohr" />.
    /// </summary>
    public static class RohrExtensions
    {
        /// <summary>
        ///     Determines if a rohr ist smaller than the other.
        /// </summary>
        /// <param name="thisRohr">
        ///     The this Rohr.
        /// </param>
        /// <param name="anderesRohr">
        ///     The other Rohr.
        /// </param>
        /// <returns>
        ///     True if the rohr ist smaller this rohr.
        /// </returns>
        public static bool IstRohrKleiner(this IRohr thisRohr, IRohr anderesRohr)
        {
            // Equal nominal widths give false; a null pipe on either side throws when its
            // Nennweite is read.
            return thisRohr.Nennweite < anderesRohr.Nennweite;
        }
    }
}
