namespace Talrovel.Core.Hydraulic.Shared.UI.Controls.PressureCurve
{
    /// <summary>
    /// The operating case the pressure curve is drawn for; PwhC is the circulation of the hot water.
    /// </summary>
    public enum Mode
    {
        PwhC
    }
}
