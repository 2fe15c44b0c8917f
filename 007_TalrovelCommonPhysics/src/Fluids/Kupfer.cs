using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.Physics.Fluids
{
    /// <summary>
    ///     Wärmeleitfähigkeit Kupfer
    /// </summary>
    public static class Kupfer
    {
        /// <summary>
        ///     372 Watt/mK
        /// </summary>
        public static Wärmeleitfähigkeit Wärmeleitfähigkeit = Wärmeleitfähigkeit.FromWattProMeterUndKelvin(372.0);
    }
}
