/*
 * Describes a lifting-station pump on top of IPumpBase, with two enums that classify the
 * wastewater it takes and where it is installed. Every member of both enums carries two labels.
 * One is a fixed German label through System.ComponentModel's Description attribute. The other,
 * through EnumDescription, is a string identifier paired with TechnicalDataResourceLoader. Unlike
 * IPhysicalPump, the lifting-station interface gives its own members setters, so callers can
 * assign its connections, classifications and volumes.
 */
namespace Talrovel.Material.TechnicalData.Pumpen
{
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Material.TechnicalData.RohreFormstücke;
    using System.ComponentModel;
    using Talrovel.Common.Utilities.Attributes;

    /// <summary>
    /// Values are set explicitly, so reordering the members leaves 0 and 1 unchanged.
    /// </summary>
    public enum WastewaterType
    {
        /// <summary>
        /// Toiletten-Schmutzwasser
        /// </summary>
        [Description("Mit Fäkalien")]
        [EnumDescription("WastewaterType_WithExcrements", typeof(Tooling.TechnicalDataResourceLoader))]
        WithExcrements = 0,

        /// <summary>
        /// Ohne Toiletten-Schmutzwasser
        /// </summary>
        [Description("Ohne Fäkalien")]
        [EnumDescription("WastewaterType_WithoutExcrements", typeof(Tooling.TechnicalDataResourceLoader))]
        WithoutExcrements = 1,
    }

    public enum PumpLocation
    {
        /// <summary>
        /// Innerhalb von Gebäuden
        /// </summary>
        [Description("Innerhalb von Gebäuden")]
        [EnumDescription("PumpLocation_Indoor", typeof(Tooling.TechnicalDataResourceLoader))]
        Indoor = 0,

        /// <summary>
        /// Außerhalb von Gebäuden
        /// </summary>
        [Description("Außerhalb von Gebäuden")]
        [EnumDescription("PumpLocation_Outdoor", typeof(Tooling.TechnicalDataResourceLoader))]
        Outdoor = 1,

        /// <summary>
        /// Unterflur
        /// </summary>
        [Description("Unterflur")]
        [EnumDescription("PumpLocation_Underfloor", typeof(Tooling.TechnicalDataResourceLoader))]
        Underfloor = 2,
    }

    public interface ILiftingStation : IPumpBase
    {
        IGeometrieAnschlussDaten AnschlussDruckleitung { get; set; }
        IGeometrieAnschlussDaten AnschlussLüftung { get; set; }
        IGeometrieAnschlussDaten AnschlussSchmutzwasser { get; set; }
        PumpLocation PumpLocation { get; set; }
        WastewaterType WastewaterType { get; set; }

        /// <summary>
        /// ReservoirVolume and NutzVolumen are independent properties, and the interface sets no
        /// rule between them.
        /// </summary>
        Volumen ReservoirVolume { get; set; }

        Volumen NutzVolumen { get; set; }
    }
}
