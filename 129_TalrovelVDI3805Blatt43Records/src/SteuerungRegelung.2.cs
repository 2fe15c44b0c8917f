/*
 * Captures four yes/no control features of a sheet-43 product as record type 710.04, each an
 * Int32? at positions 3 to 6 using 0 for no and 1 for yes.
 */
using System;
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt43.Records;

[VdiRecord(43, "710.04", "Steuerung/Regelung (710.04)", "700", false, false)]
public class SteuerungRegelung : Vdi3805RecordIndexed
{

    /// <summary>
    /// The flags are integers, not bool, so null means not given and values other than 0 and 1 are
    /// stored unchanged.
    /// </summary>
    [VdiDisplayName(3, "Ausgang zur Weiterleitung von Meldungen")]
    [Description("0 = nein, 1 = ja")]
    [Category("Satzdaten")]
    public Int32? AusgangZurWeiterleitungVonMeldungen
    {
        get;
        set;
    }


    [VdiDisplayName(4, "Betriebsarten-Anzeige")]
    [Description("0 = nein, 1 = ja")]
    [Category("Satzdaten")]
    public Int32? Betriebsarten
    {
        get;
        set;
    }


    [VdiDisplayName(5, "Fernbedienung möglich")]
    [Description("0 = nein, 1 = ja")]
    [Category("Satzdaten")]
    public Int32? FernbedienungMöglich
    {
        get;
        set;
    }


    [VdiDisplayName(6, "Anschluss an Gebäudeautomation möglich")]
    [Description("0 = nein, 1 = ja")]
    [Category("Satzdaten")]
    public Int32? AnschlussAnGebäudeautomationMöglich
    {
        get;
        set;
    }


}
