/*
 * Declares the property set of one indexed VDI 3805 record. The VdiRecord attribute binds the
 * class to record type 710.01, with the number 17 matching the namespace. Each VdiDisplayName
 * attribute gives a property its field number (3 to 14, in declaration order), its label and its
 * unit. All data fields are nullable auto-properties, so an absent field stays null and is kept
 * apart from zero. The class only holds values: it neither converts units nor checks the ranges
 * named in its descriptions.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt17.Records
{

/// <summary>
/// Typspezifische Daten A
/// </summary>
[VdiRecord(17, "710.01", "Daten A / Regeldiff., kv-Werte, Einstellungen (710.01)", "700", false, false)]
public class TypspezifischeDatenA : Vdi3805RecordIndexed
{
#region Properties

/// <summary>
/// Browsable(false) keeps this member out of property-grid listings, so only the Satzdaten category
/// is shown to users.
/// </summary>
[System.ComponentModel.Browsable( false )]
public VentilGrunddaten ParentRecord
    {
    get
        {
        return null;
        }
    }

[VdiDisplayName(3, "Regeldifferenz (Xp)", "K", false)]
[System.ComponentModel.Category( "Satzdaten" )]
public double? Regeldifferenz
    {
    get;
    set;
    }

/// <summary>
/// bis zur nächsten Einstellung; leer=kontinuierl. Einstellung; Null=letzte Einstellung
/// </summary>
[VdiDisplayName(4, "Zahl der Schritte der Regeldifferenz", false)]
[System.ComponentModel.Category( "Satzdaten" )]
[System.ComponentModel.Description( "bis zur nächsten Einstellung; leer=kontinuierl. Einstellung; Null=letzte Einstellung" )]
public int? SchritteRegeldifferenz
    {
    // int? is needed because empty (null) and zero mean different things for this field, as the
    // description states; a plain int defaulting to 0 would turn every missing value into "last
    // setting".
    get;
    set;
    }

/// <summary>
/// z.B. Offen, kvmax
/// </summary>
[VdiDisplayName(5, "Einstellung alphanumerisch", false)]
[System.ComponentModel.Category( "Satzdaten" )]
[System.ComponentModel.Description( "z.B. Offen, kvmax" )]
public string EinstellungAlphanumerisch
    {
    get;
    set;
    }

[VdiDisplayName(6, "Einstellung numerisch", false)]
[System.ComponentModel.Category( "Satzdaten" )]
public double? EinstellungNumerisch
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
public int? SchritteEinstellung
    {
    get;
    set;
    }

[VdiDisplayName(8, "kV-Wert bezogen auf den Einstellwert", "m³/h", false)]
[System.ComponentModel.Category( "Satzdaten" )]
public double? KvWertEinstellung
    {
    get;
    set;
    }

[VdiDisplayName(9, "kV-Wert bei therm. Desinfektion.", "m³/h", false)]
[System.ComponentModel.Category( "Satzdaten" )]
public double? KvWertDesinfektion
    {
    get;
    set;
    }

/// <summary>
/// 1=Schallschutzklasse 1, DIN 4109; 2=Schallschutzklasse 2, DIN 4109
/// </summary>
[VdiDisplayName(10, "Schallschutzklasse", false)]
[System.ComponentModel.Category( "Satzdaten" )]
[System.ComponentModel.Description( "1=Schallschutzklasse 1, DIN 4109; 2=Schallschutzkalsse 2, DIN 4109" )]
public int? Schallschutzklasse
    {
    // Holds the raw code 1 or 2 as an int rather than an enum, so any other number passes through
    // unchanged.
    get;
    set;
    }

/// <summary>
/// min. Messbereich
/// </summary>
[VdiDisplayName(11, "dpmin", "hPa", false)]
[System.ComponentModel.Category( "Satzdaten" )]
[System.ComponentModel.Description( "min. Messbereich" )]
public double? Pmin
    {
    // Pmin and Pmax are set independently, so nothing here prevents Pmin from exceeding Pmax.
    get;
    set;
    }

/// <summary>
/// max. Messbereich
/// </summary>
[VdiDisplayName(12, "dpmax", "hPa", false)]
[System.ComponentModel.Category( "Satzdaten" )]
[System.ComponentModel.Description( "max. Messbereich" )]
public double? Pmax
    {
    get;
    set;
    }

/// <summary>
/// 0,001 bis 999999
/// </summary>
[VdiDisplayName(13, "Sollwert", "m³/h", false)]
[System.ComponentModel.Category( "Satzdaten" )]
[System.ComponentModel.Description( "0,001 bis 999999" )]
public double? Sollwert
    {
    // The 0,001 to 999999 range is documentation only: the setter stores any double, including 0
    // or negatives, and also null.
    get;
    set;
    }

/// <summary>
/// Druckabfall über das Ventil
/// </summary>
[VdiDisplayName(14, "Wirkdruck (dp Drosseldruck)", "hPa", false)]
[System.ComponentModel.Category( "Satzdaten" )]
[System.ComponentModel.Description( "Druckabfall über das Ventil" )]
public double? Wirkdruck
    {
    get;
    set;
    }

#endregion
    }

}
