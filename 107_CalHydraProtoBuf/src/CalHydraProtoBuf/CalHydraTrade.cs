using Google.Protobuf.Reflection;

namespace CalHydraProtoBuf
{
    /// <summary>
    /// Enumeration representing the different trade types in the CalHydra system. The trades are divided
    /// into Potablewater, Wastewater and Heating.
    /// </summary>
    public enum CalHydraTrade
    {
        /// <summary>
        /// Indicates that the product or service is identified as "Potablewater".
        /// </summary>
        [OriginalNameAttribute("Potablewater")]
        Potablewater = 0,
        /// <summary>
        /// Represents the Wastewater, specifying that the associated process or equipment is intended for 
        /// wastewater management and handling.
        ///</summary>
        [OriginalNameAttribute("Wastewater")]
        Wastewater = 1,
        /// <summary>
        /// Indicates that the source or type of something is related to heating.
        /// </summary>
        [OriginalNameAttribute("Heating")]
        Heating = 2,
    }

}
