namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    /// <summary>
    /// Written from its caller (110's circulation sizing, which keeps the reason for a minimum pipe
    /// through the next iterations).
    /// </summary>
    public partial class AuslegungsGründe
    {
        /// <summary>
        /// Turns the last iterative reason into one that ClearIterativeGründe keeps, and returns
        /// it; null when there is no iterative reason.
        /// </summary>
        public AuslegungsGrund TryChangeLetztenGrundAufNichtIterativ()
        {
            var index = _gründe.FindLastIndex(g => g.Art == AuslegungsGrundArt.Iterativ);
            if (index < 0)
            {
                return null;
            }

            var grund = _gründe[index];
            _gründe[index] = new AuslegungsGrund(grund.Text, AuslegungsGrundArt.NichtIterativ, grund.IstEindeutigerGrund, grund.IsViolated);
            return _gründe[index];
        }
    }
}
