namespace Talrovel.Core.Hydraulic.Shared.UI.Controls.PressureCurve
{
    /// <summary>
    /// Where the image of a section's component sits above the pressure curve: in the middle of
    /// the section or at its end.
    /// </summary>
    public enum ImagePlacement
    {
        middle,
        end
    }
}
