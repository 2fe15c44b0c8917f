/*
 * Describes one branch of a fitting: its connection, an optional branch angle and an optional flag
 * for an inner radius.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt29
{
    using Talrovel.Common.Domaintypes.Geometrie;

    public class AbzweigDaten
    {
        public AnschlussDaten Anschluss { get; set; }

        public Winkel? AbzweigWinkel { get; set; }

        /// <summary>
        /// Nullable bool, so unknown is kept distinct from false.
        /// </summary>
        public bool? MitInnenRadius { get; set; }
    }
}
