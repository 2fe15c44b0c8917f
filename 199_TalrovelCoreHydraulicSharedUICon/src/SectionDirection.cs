namespace Talrovel.Core.Hydraulic.Shared.UI.Controls.PressureCurve
{
    /// <summary>
    /// Whether a section of the circulation runs with the hot water out to the tapping points or
    /// back to the heater.
    /// </summary>
    public enum SectionDirection
    {
        Forward,
        Backward
    }
}
