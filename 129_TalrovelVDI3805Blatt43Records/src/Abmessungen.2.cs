/*
 * Holds one dimensions entry of sheet 43 as record type 710.05, whose fourth VdiRecord argument
 * "700" is the type that Produktelementdaten declares. Every property is a nullable slot, so an
 * absent field stays null rather than becoming zero.
 */
using System;
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt43.Records;

[VdiRecord(43, "710.05", "Abmessungen (710.05)", "700", false, false)]
public class Abmessungen : Vdi3805RecordIndexed
{

    /// <summary>
    /// The code is stored as a plain Int32?, so values outside the listed 1 to 4 are kept as given.
    /// </summary>
    [VdiDisplayName(3, "Art der Maße")]
    [Description("1 = Einbringmaße; 2 = Aufstellmaße; 3 = Kippmaße; 4 = Installationsmaße")]
    [Category("Satzdaten")]
    public Int32? ArtDerMaße
    {
        get;
        set;
    }


    [VdiDisplayName(4, "Länge", "mm")]
    [Category("Satzdaten")]
    public Double? Länge
    {
        get;
        set;
    }


    [VdiDisplayName(5, "Breite", "mm")]
    [Category("Satzdaten")]
    public Double? Breite
    {
        get;
        set;
    }


    [VdiDisplayName(6, "Höhe", "mm")]
    [Category("Satzdaten")]
    public Double? Höhe
    {
        get;
        set;
    }


    [VdiDisplayName(7, "Masse", "kg")]
    [Category("Satzdaten")]
    public Double? Masse
    {
        get;
        set;
    }


    [VdiDisplayName(8, "Beschreibung")]
    [Category("Satzdaten")]
    public String? Beschreibung
    {
        get;
        set;
    }


}
