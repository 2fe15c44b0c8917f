/*
 * Describes one application area of a sheet-43 product as record type 710.03, with nullable fields
 * numbered from 3 as in the other indexed records.
 */
using System;
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt43.Records;

[VdiRecord(43, "710.03", "Anwendungsbereiche (710.03)", "700", false, false)]
public class Anwendungsbereiche : Vdi3805RecordIndexed
{

    [VdiDisplayName(3, "Anwendung")]
    [Description("1 = Heizungsanlagen; 2 = Solaranlagen; 3 = Kühlanlagen; 4 = Trinkwasseranlagen; 5 = Brauchwasseranlagen; 99 = sonstige")]
    [Category("Satzdaten")]
    public Int32? Anwendung
    {
        get;
        set;
    }


    /// <summary>
    /// Used only when Anwendung at position 3 holds 99; the number in the description is the first
    /// VdiDisplayName argument of that property.
    /// </summary>
    [VdiDisplayName(4, "Beschreibung der Anwendung")]
    [Description("wenn Wert lfd. Nr. 3 = 99")]
    [Category("Satzdaten")]
    public String? BeschreibungDerAnwendung
    {
        get;
        set;
    }


    [VdiDisplayName(5, "mit Druckerhöhungsanlage")]
    [Description("0 = ohne; 1 = mit")]
    [Category("Satzdaten")]
    public Int32? MitDruckerhöhungsanlage
    {
        get;
        set;
    }


}
