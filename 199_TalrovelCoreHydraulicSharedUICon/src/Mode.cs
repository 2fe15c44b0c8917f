namespace Talrovel.Core.Hydraulic.Shared.UI.Controls
{
    /// <summary>
    /// The operating case a pressure or temperature curve is drawn for; PwhC is the circulation of the hot water,
    /// Heating and Cooling the circulation of a heater's or a cooler's loop (146's simulation curves).
    /// </summary>
    public enum Mode
    {
        PwhC,
        Heating,
        Cooling
    }
}
