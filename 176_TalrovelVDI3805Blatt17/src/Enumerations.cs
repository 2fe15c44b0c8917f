/*
 * Defines the three enumerations used for VDI 3805-17 fittings: fitting type, area of use and
 * sound protection class. Every member carries an EnumDescription that names a resource key and
 * the loader type of its own enum, so the display text comes from the Resources strings rather
 * than the member name. Each enum is also bound to VdiEnumConverter through
 * TypeConverterAttribute, so System.ComponentModel consumers such as TypeDescriptor.GetConverter
 * get that converter for these types.
 */
namespace Talrovel.VDI3805.Blatt17
{
    using Talrovel.VDI3805.Blatt17.Properties;
    using Talrovel.VDI3805.Tools;

    /// <summary>
    /// Enumeration mit den einsetzbaren Armaturenarten nach VDI 3805-17.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(VdiEnumConverter))]
    public enum ArmaturenType
    {
        #region Values

        /// <summary>
        /// The numeric values are explicit and run from 0 to 22 without gaps, so a member's number
        /// never depends on declaration order. Unbekannt takes 0, which is also
        /// default(ArmaturenType) for an uninitialised field. The nameof key binds each member to a
        /// Resources property at compile time, so renaming that property without updating this line
        /// breaks the build instead of losing the text at runtime.
        /// </summary>
        [EnumDescription(nameof(Resources.ArmaturenType_Unbekannt), typeof(ArmaturenTypeLoader))]
        Unbekannt = 0,

        /// <summary>
        /// Every member below repeats this pattern: the resource key is ArmaturenType_ followed by
        /// a suffix, and the loader is always ArmaturenTypeLoader.
        /// </summary>
        [EnumDescription(nameof(Resources.ArmaturenType_Festwiderstand), typeof(ArmaturenTypeLoader))]
        Festwiderstand = 1,

        [EnumDescription(nameof(Resources.ArmaturenType_Drosselarmatur), typeof(ArmaturenTypeLoader))]
        Drosselarmatur = 2,

        [EnumDescription(nameof(Resources.ArmaturenType_AutomatischeDrosselarmatur), typeof(ArmaturenTypeLoader))]
        AutomatischeDrosselarmatur = 3,

        [EnumDescription(nameof(Resources.ArmaturenType_Entnahmearmatur), typeof(ArmaturenTypeLoader))]
        Entnahmearmatur = 4,

        [EnumDescription(nameof(Resources.ArmaturenType_EntnahmearmaturEigensicher), typeof(ArmaturenTypeLoader))]
        EntnahmearmaturEigensicher = 5,

        [EnumDescription(nameof(Resources.ArmaturenType_Rückflussverhinderer), typeof(ArmaturenTypeLoader))]
        Rückflussverhinderer = 6,

        [EnumDescription(nameof(Resources.ArmaturenType_Rohrtrenner), typeof(ArmaturenTypeLoader))]
        Rohrtrenner = 7,

        [EnumDescription(nameof(Resources.ArmaturenType_Druckminderer), typeof(ArmaturenTypeLoader))]
        Druckminderer = 8,

        [EnumDescription(nameof(Resources.ArmaturenType_Zähleinrichtung), typeof(ArmaturenTypeLoader))]
        Zähleinrichtung = 9,

        [EnumDescription(nameof(Resources.ArmaturenType_Messeinrichtung), typeof(ArmaturenTypeLoader))]
        Messeinrichtung = 10,

        /// <summary>
        /// The resource key's suffix here differs from the member name. Whatever uses the
        /// description gets the text of ArmaturenType_Überströmventil, while code and the enum's
        /// name-based parsing use Ueberstroeventil.
        /// </summary>
        [EnumDescription(nameof(Resources.ArmaturenType_Überströmventil), typeof(ArmaturenTypeLoader))]
        Ueberstroeventil = 11,

        [EnumDescription(nameof(Resources.ArmaturenType_Sicherheitsventil), typeof(ArmaturenTypeLoader))]
        Sicherheitsventil = 12,

        [EnumDescription(nameof(Resources.ArmaturenType_Ringleitungsarmatur), typeof(ArmaturenTypeLoader))]
        Ringleitungsarmatur = 13,

        [EnumDescription(nameof(Resources.ArmaturenType_RegelungsarmaturMitAntrieb), typeof(ArmaturenTypeLoader))]
        RegelungsarmaturMitAntrieb = 14,

        [EnumDescription(nameof(Resources.ArmaturenType_WasserbehandlungEnthärtung), typeof(ArmaturenTypeLoader))]
        WasserbehandlungEnthärtung = 15,

        [EnumDescription(nameof(Resources.ArmaturenType_WasserbehandlungAlternativerKalkschutz), typeof(ArmaturenTypeLoader))]
        WasserbehandlungAlternativerKalkschutz = 16,

        [EnumDescription(nameof(Resources.ArmaturenType_WasserbehandlungDosierung), typeof(ArmaturenTypeLoader))]
        WasserbehandlungDosierung = 17,

        [EnumDescription(nameof(Resources.ArmaturenType_WasserbehandlungEntsalzung), typeof(ArmaturenTypeLoader))]
        WasserbehandlungEntsalzung = 18,

        [EnumDescription(nameof(Resources.ArmaturenType_WasserbehandlungDesinfektion), typeof(ArmaturenTypeLoader))]
        WasserbehandlungDesinfektion = 19,

        [EnumDescription(nameof(Resources.ArmaturenType_WasserbehandlungFiltration), typeof(ArmaturenTypeLoader))]
        WasserbehandlungFiltration = 20,

        [EnumDescription(nameof(Resources.ArmaturenType_WasserbehandlungOzonAnlage), typeof(ArmaturenTypeLoader))]
        WasserbehandlungOzonAnlage = 21,

        /// <summary>
        /// This is the highest value, 22. A new member appended after it needs its own explicit
        /// value, its own Resources entry and this same loader type.
        /// </summary>
        [EnumDescription(nameof(Resources.ArmaturenType_ElektronischesRegulierventil), typeof(ArmaturenTypeLoader))]
        ElektronischesRegulierventil = 22,

        #endregion
    }

    /// <summary>
    /// Enumeration mit den Einsatzbereichen der Armaturen nach VDI 3805-17.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(VdiEnumConverter))]
    public enum EinsatzBereich
    {
        #region Values

        /// <summary>
        /// No member has the value 0, so default(EinsatzBereich) and an unset field hold 0, which
        /// Enum.IsDefined reports as undefined. Such a value has no EnumDescription to resolve.
        /// Values 1 to 10 are contiguous.
        /// </summary>
        [EnumDescription(nameof(Resources.EinsatzBereich_Absperrarmatur), typeof(EinsatzBereichLoader))]
        Absperrarmatur = 1,

        [EnumDescription(nameof(Resources.EinsatzBereich_Drosselarmatur), typeof(EinsatzBereichLoader))]
        Drosselarmatur = 2,

        [EnumDescription(nameof(Resources.EinsatzBereich_Entnahmearmatur), typeof(EinsatzBereichLoader))]
        Entnahmearmatur = 3,

        [EnumDescription(nameof(Resources.EinsatzBereich_Sicherungsarmatur), typeof(EinsatzBereichLoader))]
        Sicherungsarmatur = 4,

        [EnumDescription(nameof(Resources.EinsatzBereich_Sicherheitsarmatur), typeof(EinsatzBereichLoader))]
        Sicherheitsarmatur = 5,

        [EnumDescription(nameof(Resources.EinsatzBereich_Stellarmatur), typeof(EinsatzBereichLoader))]
        Stellarmatur = 6,

        [EnumDescription(nameof(Resources.EinsatzBereich_MessZaehleinrichtung), typeof(EinsatzBereichLoader))]
        MessZaehleinrichtung = 7,

        [EnumDescription(nameof(Resources.EinsatzBereich_Druckminderer), typeof(EinsatzBereichLoader))]
        Druckminderer = 8,

        [EnumDescription(nameof(Resources.EinsatzBereich_Filter), typeof(EinsatzBereichLoader))]
        Filter = 9,

        [EnumDescription(nameof(Resources.EinsatzBereich_Wasseraufbereitungsarmaturen), typeof(EinsatzBereichLoader))]
        Wasseraufbereitungsarmaturen = 10,

        /// <summary>
        /// SonstigeAusführung sits apart at 999. The range 11 to 998 stays free, so new areas of
        /// use can be numbered after 10 without moving this catch-all value.
        /// </summary>
        [EnumDescription(nameof(Resources.EinsatzBereich_SonstigeAusführung), typeof(EinsatzBereichLoader))]
        SonstigeAusführung = 999,

        #endregion
    }

    /// <summary>
    /// Enumeration mit den auswählbaren Schallschutzklassen.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(VdiEnumConverter))]
    public enum SchallschutzKlasse
    {
        #region Values

        /// <summary>
        /// As with EinsatzBereich, this enum has no 0 member, so default(SchallschutzKlasse) is an
        /// undefined value. Only 1 and 2 are named, and both descriptions resolve through
        /// SchallschutzKlasseLoader.
        /// </summary>
        [EnumDescription(nameof(Resources.SchallschutzKlasse_SchallschutzKlasse1), typeof(SchallschutzKlasseLoader))]
        SchallschutzKlasse1 = 1,

        /// <summary>
        /// This member has no trailing comma, so a member appended after it must also add a comma
        /// here.
        /// </summary>
        [EnumDescription(nameof(Resources.SchallschutzKlasse_SchallschutzKlasse2), typeof(SchallschutzKlasseLoader))]
        SchallschutzKlasse2 = 2

        #endregion
    }

}
