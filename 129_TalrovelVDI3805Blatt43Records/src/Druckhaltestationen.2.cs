/*
 * Models one pressure-maintenance station of sheet 43 as record type 710.02, which Index710_02 in
 * Blatt43QuerverweisGeometrie points to. Fields run from position 3 to 16. Codes are plain Int32?
 * values. Limits come in minimum and maximum pairs: heat output in kW, working pressure in kPa and
 * ambient temperature in °C. Every field is nullable, so unset data stays null.
 */
using System;
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt43.Records;

[VdiRecord(43, "710.02", "Druckhaltestationen (710.02)", "700", false, false)]
public class Druckhaltestationen : Vdi3805RecordIndexed
{

    [VdiDisplayName(3, "Art der Druckhaltung")]
    [Description("1 = Kompressor; 2 = Pumpe; 3 = extern")]
    [Category("Satzdaten")]
    public Int32? ArtDerDruckhaltung
    {
        get;
        set;
    }


    /// <summary>
    /// This is the lower end of the heat-output range at position 4, and position 5 holds the upper
    /// end. The two values are stored separately with no ordering check, so 10 and 50 kW are kept
    /// as given, and so are 50 and 10.
    /// </summary>
    [VdiDisplayName(4, "minimal abzusichernde Wärmeerzeuger-leistung", "kW")]
    [Category("Satzdaten")]
    public Double? MinimalAbzusicherndeWärmeerzeuger
    {
        get;
        set;
    }


    [VdiDisplayName(5, "maximal abzusichernde Wärmeerzeuger-leistung", "kW")]
    [Category("Satzdaten")]
    public Double? MaximalAbzusicherndeWärmeerzeuger
    {
        get;
        set;
    }


    [VdiDisplayName(6, "minimal Arbeitsdruck der Druckhaltung", "kPa")]
    [Category("Satzdaten")]
    public Double? MinimalArbeitsdruckDerDruckhaltung
    {
        get;
        set;
    }


    [VdiDisplayName(7, "maximal Arbeitsdruck der Druckhaltung", "kPa")]
    [Category("Satzdaten")]
    public Double? MaximalArbeitsdruckDerDruckhaltung
    {
        get;
        set;
    }


    /// <summary>
    /// Free text rather than a code, so any phase and voltage notation like the examples is kept
    /// verbatim.
    /// </summary>
    [VdiDisplayName(8, "elektrischer Anschluss")]
    [Description("z. B. 1/N/PE230V oder 2/N/PE400V oder 3/N/PE400V")]
    [Category("Satzdaten")]
    public String? ElektrischerAnschluss
    {
        get;
        set;
    }


    [VdiDisplayName(9, "maximal elektrische Anschlussleistung", "kW")]
    [Category("Satzdaten")]
    public Double? MaximalElektrischeAnschlussleistung
    {
        get;
        set;
    }


    [VdiDisplayName(10, "Schallleistungspegel", "db(A)")]
    [Category("Satzdaten")]
    public Double? Schallleistungspegel
    {
        get;
        set;
    }


    [VdiDisplayName(11, "minimal zulässige Umgebungstemperatur", "°C")]
    [Category("Satzdaten")]
    public Double? MinimalZulässigeUmgebungstemperatur
    {
        get;
        set;
    }


    [VdiDisplayName(12, "maximal zulässige Umgebungstemperatur", "°C")]
    [Category("Satzdaten")]
    public Double? MaximalZulässigeUmgebungstemperatur
    {
        get;
        set;
    }


    [VdiDisplayName(13, "Anzahl der Pumpen/Kompressoren")]
    [Category("Satzdaten")]
    public Int32? AnzahlDerPumpenKompressoren
    {
        get;
        set;
    }


    /// <summary>
    /// This flag at position 14 is independent of the count at position 13. A count of 2 with 1
    /// here is stored as given, without any check that the count includes a reserve.
    /// </summary>
    [VdiDisplayName(14, "mit Reserve-Pumpe/-Kompressor")]
    [Description("0 = ohne; 1 = mit")]
    [Category("Satzdaten")]
    public Int32? MitReserve
    {
        get;
        set;
    }


    [VdiDisplayName(15, "Nachspeisung")]
    [Description("0 = ohne Nachspeisung; 1 = mit Nachspeisung")]
    [Category("Satzdaten")]
    public Int32? Nachspeisung
    {
        get;
        set;
    }


    [VdiDisplayName(16, "Entgasung")]
    [Description("0 = ohne Entgasung; 1 = mit Entgasung")]
    [Category("Satzdaten")]
    public Int32? Entgasung
    {
        get;
        set;
    }


}
