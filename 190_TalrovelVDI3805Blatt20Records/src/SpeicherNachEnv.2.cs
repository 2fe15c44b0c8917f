/*
 * Describes one storage record of VDI 3805 sheet 20, keyed 710.02, as a set of nullable properties
 * filled from the record's data fields. Each property carries a field number (3 to 11 in order), a
 * German display name, optionally a unit and a description, and the Satzdaten category, so a
 * property grid can label and group it. The sensor-position record 710.21 names 710.02 as its
 * parent and casts its parent to this class.
 */
namespace Talrovel.VDI3805.Blatt20.Records;

using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

[VdiRecord(20, "710.02", "Speicher (nach ENV 12977-3) (710.02)", "700")]
public class SpeicherNachEnv : Vdi3805RecordIndexed
{
    /// <summary>
    /// Browsable(false) keeps this link out of property grids, so only the data fields are shown.
    /// </summary>
    [Browsable(false)]
    public Kenngrößen ParentRecord { get => null; }

    /// <summary>
    /// Heights in this record are in millimetres; this one is measured from the lower edge of the
    /// water space.
    /// </summary>
    [VdiDisplayName(3, "Höhe Wasserraum", "mm")]
    [Description("gemessen ab Unterkannte Wasserraum")]
    [Category("Satzdaten")]
    public double? HöheWasserraum { get; set; }

    [VdiDisplayName(4, "Effektives Volumen", "m³")]
    [Category("Satzdaten")]
    public double? EffektivesVolumen { get; set; }

    [VdiDisplayName(5, "Effektive Wasserkapazität", "kWh/m³")]
    [Category("Satzdaten")]
    public double? EffektiveWasserkapazität { get; set; }

    [VdiDisplayName(6, "Höhe Anschluss Einlass", "mm")]
    [Category("Satzdaten")]
    public double? HöheAnschlussEinlass { get; set; }

    [VdiDisplayName(7, "Höhe Anschluss Auslass", "mm")]
    [Category("Satzdaten")]
    public double? HöheAnschlussAuslass { get; set; }

    [VdiDisplayName(8, "Wärmeverlust des Speichers", "kWh/d")]
    [Category("Satzdaten")]
    public double? WärmeverlustDesSpeichers { get; set; }

    /// <summary>
    /// Fields 9 and 10 share one display name, so only their descriptions, stand-by versus direct
    /// discharge, tell them apart in a grid.
    /// </summary>
    [VdiDisplayName(9, "Kennwert für thermische Schichtung")]
    [Description("während Stand-by")]
    [Category("Satzdaten")]
    public double? KennwertFürThermischeSchichtungStandBy { get; set; }

    [VdiDisplayName(10, "Kennwert für thermische Schichtung")]
    [Description("während der direkten Entladung")]
    [Category("Satzdaten")]
    public double? KennwertFürThermischeSchichtungEntladung { get; set; }

    [VdiDisplayName(11, "Zusatzkennwert in Abhängigkeit vom Entnahmevolumenstrom für thermische Schichtung")]
    [Category("Satzdaten")]
    public double? ZusatzkennwertInAbhängigkeitVomEntnahmevolumenstromFürThermischeSchichtung { get; set; }
}
