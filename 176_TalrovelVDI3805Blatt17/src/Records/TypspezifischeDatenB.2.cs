/*
 * Declares the indexed VDI 3805 record of type 710.02 for flow and pressure values. Fields 3 to 5
 * hold a pressure, steps and flow triple for a single outlet, and fields 6 to 8 and 9 to 11 repeat
 * that triple for the cold and warm sides of a mixer. Limit values follow. Every field is a
 * nullable auto-property whose VdiDisplayName number fixes its position, label and unit. Values
 * are stored as given: the class neither converts between the kg/h and l/min units it mixes nor
 * enforces the ranges written in its descriptions.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt17.Records
{

/// <summary>
/// Typspezifische Daten B
/// </summary>
[VdiRecord(17, "710.02", "Daten B / Durchflüsse (710.02)", "700", false, false)]
public class TypspezifischeDatenB : Vdi3805RecordIndexed
{
#region Properties

/// <summary>
/// As in record A, Browsable(false) hides this member from property grids, leaving only the
/// Satzdaten fields visible.
/// </summary>
[System.ComponentModel.Browsable( false )]
public VentilGrunddaten ParentRecord
    {
    get
        {
        return null;
        }
    }

/// <summary>
/// Einzelentnahmestelle, Einzelentnahme bei Mischarmatur
/// </summary>
[VdiDisplayName(3, "Fließdruck", "bar", false)]
[System.ComponentModel.Category( "Satzdaten" )]
[System.ComponentModel.Description( "Einzelentnahmestelle, Einzelentnahme bei Mischarmatur" )]
public double? Fließdruck
    {
    get;
    set;
    }

/// <summary>
/// bis zur nächsten Einstellung; leer=kontinuierl. Einstellung; Null=letzte Einstellung
/// </summary>
[VdiDisplayName(4, "Zahl der Schritte der Einstellung", false)]
[System.ComponentModel.Category( "Satzdaten" )]
[System.ComponentModel.Description( "bis zur nächsten Einstellung; leer=kontinuierl. Einstellung; Null=letzte Einstellung" )]
public int? SchritteEinstellung
    {
    // Nullable so that an empty entry (null) stays distinct from 0, which the description gives a
    // separate meaning.
    get;
    set;
    }

/// <summary>
/// Given in kg/h, while fields 14 to 16 use l/min; comparing them needs a density-based conversion
/// that this class does not perform.
/// </summary>
[VdiDisplayName(5, "Entnahmearmaturendurchfluss", "kg/h", false)]
[System.ComponentModel.Category( "Satzdaten" )]
public double? Entnahmearmaturendurchfluss
    {
    get;
    set;
    }

/// <summary>
/// Mischbatterie
/// </summary>
[VdiDisplayName(6, "Fließdruck Mischwasser Kalt", "bar", false)]
[System.ComponentModel.Category( "Satzdaten" )]
[System.ComponentModel.Description( "Mischbatterie" )]
public double? FließdruckMischwasserKalt
    {
    get;
    set;
    }

/// <summary>
/// bis zur nächsten Einstellung; leer=kontinuierl. Einstellung; Null=letzte Einstellung
/// </summary>
[VdiDisplayName(7, "Zahl der Schritte der Einstellung", false)]
[System.ComponentModel.Category( "Satzdaten" )]
[System.ComponentModel.Description( "bis zur nächsten Einstellung; leer=kontinuierl. Einstellung; Null=letzte Einstellung" )]
public int? SchritteEinstellungKalt
    {
    // The cold and warm step fields carry the same label as field 4, so only the property name
    // tells the three apart in code.
    get;
    set;
    }

[VdiDisplayName(8, "Entnahmearmaturendurchfluss Mischwasser kalt", "kg/h", false)]
[System.ComponentModel.Category( "Satzdaten" )]
public double? EntnahmearmaturendurchflussMischwasserKalt
    {
    get;
    set;
    }

/// <summary>
/// Mischbatterie
/// </summary>
[VdiDisplayName(9, "Fließdruck Mischwasser warm", "bar", false)]
[System.ComponentModel.Category( "Satzdaten" )]
[System.ComponentModel.Description( "Mischbatterie" )]
public double? FließdruckMischwasserWarm
    {
    get;
    set;
    }

/// <summary>
/// bis zur nächsten Einstellung; leer=kontinuierl. Einstellung; Null=letzte Einstellung
/// </summary>
[VdiDisplayName(10, "Zahl der Schritte der Einstellung", false)]
[System.ComponentModel.Category( "Satzdaten" )]
[System.ComponentModel.Description( "bis zur nächsten Einstellung; leer=kontinuierl. Einstellung; Null=letzte Einstellung" )]
public int? SchritteEinstellungWarm
    {
    get;
    set;
    }

[VdiDisplayName(11, "Entnahmearmaturendurchfluss Mischwasser Warm", "kg/h", false)]
[System.ComponentModel.Category( "Satzdaten" )]
public double? EntnahmearmaturendurchflussMischwasserWarm
    {
    get;
    set;
    }

/// <summary>
/// 0,0001 bis 99
/// </summary>
[VdiDisplayName(12, "Mindestfließdruck", "bar", false)]
[System.ComponentModel.Category( "Satzdaten" )]
[System.ComponentModel.Description( "0,0001 bis 99" )]
public double? Mindestfließdruck
    {
    // The 0,0001 to 99 bar range is not enforced here; any double or null is accepted.
    get;
    set;
    }

/// <summary>
/// 0,0001 bis 99 nach DIN EN ISO 3822-2
/// </summary>
[VdiDisplayName(13, "Fließdruck ISO", "bar", false)]
[System.ComponentModel.Category( "Satzdaten" )]
[System.ComponentModel.Description( "0,0001 bis 99 nach DIN EN ISO 3822-2" )]
public double? FließdruckIso
    {
    get;
    set;
    }

/// <summary>
/// 0,01 bis 9999
/// </summary>
[VdiDisplayName(14, "Mindestdurchfluss (Vmin)/Entnahmedurchfluss", "l/min", false)]
[System.ComponentModel.Category( "Satzdaten" )]
[System.ComponentModel.Description( "0,01 bis 9999" )]
public double? Mindestdurchfluss
    {
    get;
    set;
    }

/// <summary>
/// Berechnungsdurchfluss is the only property in either record marked VdiRequiredValue. Its value
/// still starts as null until set, so a missing value shows up as null rather than 0.
/// </summary>
[VdiRequiredValue]
[VdiDisplayName(15, "Berechnungsdurchfluss", "l/min", false)]
[System.ComponentModel.Category( "Satzdaten" )]
[System.ComponentModel.Description( "0,01 bis 9999" )]
public double? Berechnungsdurchfluss
    {
    get;
    set;
    }

/// <summary>
/// 0,01 bis 9999
/// </summary>
[VdiDisplayName(16, "oberer Durchfluss (Vo)", "l/min", false)]
[System.ComponentModel.Category( "Satzdaten" )]
[System.ComponentModel.Description( "0,01 bis 9999" )]
public double? ObererDurchfluss
    {
    get;
    set;
    }

/// <summary>
/// 1 = ja; 2 = nein
/// </summary>
[VdiDisplayName(17, "Komfortknopf/Sicherheitssperre gegen Verbrühen", false)]
[System.ComponentModel.Category( "Satzdaten" )]
[System.ComponentModel.Description( "1 = ja; 2 = nein" )]
public int? Sicherheitssperre
    {
    // Stores the code 1 or 2 as a plain int?; null means the field was not given, and other
    // integers are not rejected.
    get;
    set;
    }

/// <summary>
/// -60 bis 999
/// </summary>
[VdiDisplayName(18, "maximale Auslauftemperatur (zu lfd. Nr. 14)", "°C", false)]
[System.ComponentModel.Category( "Satzdaten" )]
[System.ComponentModel.Description( "-60 bis 999" )]
public double? MaximaleAuslauftemperatur
    {
    // The "lfd. Nr. 14" in the label refers to field number 14 of this record, which is
    // Mindestdurchfluss.
    get;
    set;
    }

#endregion
    }

}
