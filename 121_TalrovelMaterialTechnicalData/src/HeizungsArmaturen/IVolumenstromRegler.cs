namespace Talrovel.Material.TechnicalData.HeizungsArmaturen
{
    /// <summary>
    /// Volumenstrom-Regler (VDI 3805 Blatt 2)
    /// </summary>
    public interface IVolumenstromRegler : IVolumenstromReglerBase
    {
    }

    /// <summary>
    /// Thermostatventil mit integriertem Volumenstrom-Regler (VDI 3805 Blatt 2)
    /// </summary>
    public interface IThermostatVentilMitVolumenstromRegler : IVolumenstromReglerBase
    {
    }

    /// <summary>
    /// Rücklaufverschraubung, auf einen kv-Wert einstellbar (VDI 3805 Blatt 2)
    /// </summary>
    public interface IRücklaufVerschraubung : IAufKvWertEinstellbaresVentil
    {
    }
}
