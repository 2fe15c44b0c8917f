/*
 * Orientation of a pipe section: horizontal, vertically down or up, or undetermined.
 */
namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    public enum StreckenOrientierungsTyp
    {
        Horizontal,
        VertikalRunter,
        VertikalHoch,
        Unbestimmt
    }
}
