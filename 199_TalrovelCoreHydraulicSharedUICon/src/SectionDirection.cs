namespace Talrovel.Core.Hydraulic.Shared.UI.Controls.PressureCurve
{
    /// <summary>
    /// Whether a section of the circulation carries the water out from the heater (Heating) or back in its
    /// circulation line (Cooling).
    /// </summary>
    public enum SectionDirection
    {
        Heating,
        Cooling
    }
}
