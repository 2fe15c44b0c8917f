/*
 * Describes a physical pump on top of IPumpBase by adding its main field of use, its design and
 * its nominal data, all read-only. The two enums give those classifications fixed numbers. Each
 * member also has a German label via Description and an identifier paired with
 * TechnicalDataResourceLoader via EnumDescription. Several values come twice, once typed and once
 * as text: Bauart beside BauartAsString, and AvailablePumpOperatingModes from IPumpBase beside
 * AvailablePumpOperatingModesAsString.
 */
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.Pumpen
{
    using System.ComponentModel;
    using Talrovel.Common.Utilities.Attributes;

    /// <summary>
    /// Numbering starts at 1, so the enum's default value 0 names no member. Sonstige sits at 999,
    /// which leaves 6 to 998 free for new fields without moving it.
    /// </summary>
    public enum PumpenAnwendungsBereich
    {
        /// <summary>
        /// Heizung, Raumlufttechnik, Kälte
        /// </summary>
        [Description("Heizung, Raumlufttechnik, Kälte")]
        [EnumDescription("PumpenAnwendungsBereich_HeizungRaumlufttechnikKälte", typeof(Tooling.TechnicalDataResourceLoader))]
        HeizungRaumlufttechnikKälte = 1,

        /// <summary>
        /// Trinkwarmwasser
        /// </summary>
        [Description("Trinkwarmwasser")]
        [EnumDescription("PumpenAnwendungsBereich_Trinkwarmwasser", typeof(Tooling.TechnicalDataResourceLoader))]
        Trinkwarmwasser = 2,

        /// <summary>
        /// Wasserversorgung, Druckerhöhung
        /// </summary>
        [Description("Wasserversorgung, Druckerhöhung")]
        [EnumDescription("PumpenAnwendungsBereich_WasserversorgungDruckerhöhung", typeof(Tooling.TechnicalDataResourceLoader))]
        WasserversorgungDruckerhöhung = 3,

        /// <summary>
        /// Wasserentsorgung
        /// </summary>
        [Description("Wasserentsorgung")]
        [EnumDescription("PumpenAnwendungsBereich_Wasserentsorgung", typeof(Tooling.TechnicalDataResourceLoader))]
        Wasserentsorgung = 4,

        /// <summary>
        /// Solar
        /// </summary>
        [Description("Solar")]
        [EnumDescription("PumpenAnwendungsBereich_Solar", typeof(Tooling.TechnicalDataResourceLoader))]
        Solar = 5,

        /// <summary>
        /// Sonstige
        /// </summary>
        [Description("Sonstige")]
        [EnumDescription("PumpenAnwendungsBereich_Sonstige", typeof(Tooling.TechnicalDataResourceLoader))]
        Sonstige = 999,
    }

    /// <summary>
    /// Follows the same scheme as PumpenAnwendungsBereich: 0 is unnamed, 1 to 9 are designs and
    /// Sonstige stays at 999, so new designs fit in 10 to 998.
    /// </summary>
    public enum PumpenBauart
    {
        /// <summary>
        /// Inline-Pumpe
        /// </summary>
        [Description("Inline-Pumpe")]
        [EnumDescription("PumpenBauart_InlinePumpe", typeof(Tooling.TechnicalDataResourceLoader))]
        InlinePumpe = 1,

        /// <summary>
        /// Block-Pumpe
        /// </summary>
        [Description("Block-Pumpe")]
        [EnumDescription("PumpenBauart_BlockPumpe", typeof(Tooling.TechnicalDataResourceLoader))]
        BlockPumpe = 2,

        /// <summary>
        /// Grundplatten-Pumpe
        /// </summary>
        [Description("Grundplatten-Pumpe")]
        [EnumDescription("PumpenBauart_GrundplattenPumpe", typeof(Tooling.TechnicalDataResourceLoader))]
        GrundplattenPumpe = 3,

        /// <summary>
        /// Unterwassermotorpumpe
        /// </summary>
        [Description("Unterwassermotorpumpe")]
        [EnumDescription("PumpenBauart_UnterwassermotorPumpe", typeof(Tooling.TechnicalDataResourceLoader))]
        UnterwassermotorPumpe = 4,

        /// <summary>
        /// Eintauchpumpe
        /// </summary>
        [Description("Eintauchpumpe")]
        [EnumDescription("PumpenBauart_Eintauchpumpe", typeof(Tooling.TechnicalDataResourceLoader))]
        Eintauchpumpe = 5,

        /// <summary>
        /// Inline-Doppelpumpe parallel
        /// </summary>
        [Description("Inline-Doppelpumpe (parallel)")]
        [EnumDescription("PumpenBauart_InlineDoppelpumpeParallel", typeof(Tooling.TechnicalDataResourceLoader))]
        InlineDoppelpumpeParallel = 6,

        /// <summary>
        /// Einpumpenanlage
        /// </summary>
        [Description("Einpumpenanlage")]
        [EnumDescription("PumpenBauart_Einpumpenanlage", typeof(Tooling.TechnicalDataResourceLoader))]
        Einpumpenanlage = 7,


        /// <summary>
        /// Doppelpumpenanlage parallel
        /// </summary>
        [Description("Doppelpumpenanlage (parallel)")]
        [EnumDescription("PumpenBauart_DoppelpumpenanlageParallel", typeof(Tooling.TechnicalDataResourceLoader))]
        DoppelpumpenanlageParallel = 8,

        /// <summary>
        /// Mehrpumpenanlage parallel
        /// </summary>
        [Description("Mehrpumpenanlage (parallel)")]
        [EnumDescription("PumpenBauart_MehrpumpenanlageParallel", typeof(Tooling.TechnicalDataResourceLoader))]
        MehrpumpenanlageParallel = 9,

        /// <summary>
        /// Sonstige
        /// </summary>
        [Description("Sonsige")]
        [EnumDescription("PumpenBauart_Sonstige", typeof(Tooling.TechnicalDataResourceLoader))]
        Sonstige = 999,
    }

    /// <summary>
    /// Every member is get-only, so an implementation may compute its values instead of storing
    /// them.
    /// </summary>
    public interface IPhysicalPump : IPumpBase
    {
        /// <summary>
        /// This is the text form only, and the interface leaves open how it is derived from the
        /// typed AvailablePumpOperatingModes, so comparisons of modes should use the typed
        /// property.
        /// </summary>
        string AvailablePumpOperatingModesAsString { get; }

        PumpenAnwendungsBereich HauptAnwendungsBereich { get; }

        PumpenBauart Bauart { get; }

        /// <summary>
        /// This text sits beside the typed Bauart, and this interface does not fix its relation to
        /// Bauart's Description label.
        /// </summary>
        string BauartAsString { get; }

        /// <summary>
        /// Nennweite is an int while NominalerDruck is a string, and neither states a unit here.
        /// </summary>
        int Nennweite { get; }

        string NominalerDruck { get; }

        /// <summary>
        /// This is a single connection, whereas ILiftingStation declares three named connections.
        /// </summary>
        IGeometrieAnschlussDaten Anschluss { get; }
    }
}
