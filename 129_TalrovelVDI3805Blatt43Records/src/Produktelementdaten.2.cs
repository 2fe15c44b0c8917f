/*
 * Extends the sheet-01 component data with the sheet-43 product fields of record type 700. Every
 * other shown record names 700 as its fourth VdiRecord argument. The fields here start at position
 * 4.
 */
using System;
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;

namespace Talrovel.VDI3805.Blatt43.Records;

[VdiRecord(43, "700", "Produktelementdaten (700)", "110", true, false)]
public class Produktelementdaten : Talrovel.VDI3805.Blatt01.Bauteildaten
{

    [VdiDisplayName(4, "Produktname")]
    [Category("Satzdaten")]
    public String? Produktname
    {
        get;
        set;
    }


    [VdiDisplayName(5, "Nenninhalt", "l")]
    [Category("Satzdaten")]
    public Double? Nenninhalt
    {
        get;
        set;
    }


    [VdiDisplayName(6, "maximal zulässiger Betriebsdruck", "kPa")]
    [Category("Satzdaten")]
    public Double? MaximalZulässigerBetriebsdruck
    {
        get;
        set;
    }


    [VdiDisplayName(7, "maximal zulässige Betriebstemperatur (Medium)", "°C")]
    [Category("Satzdaten")]
    public Double? MaximalZulässigeBetriebstemperatur
    {
        get;
        set;
    }


    [VdiDisplayName(8, "Medium")]
    [Description("1 = Wasser; 2 = Glykol bis 25 %; 3 = Glykol > 25 % bis 50 %; 99 = Sonstiges")]
    [Category("Satzdaten")]
    public Int32? Medium
    {
        get;
        set;
    }


    /// <summary>
    /// Only meaningful when Medium at position 8 is 99.
    /// </summary>
    [VdiDisplayName(9, "Beschreibung Medium")]
    [Description("wenn Wert lfd. Nr. 8 = 99")]
    [Category("Satzdaten")]
    public String? BeschreibungMedium
    {
        get;
        set;
    }


    /// <summary>
    /// Shows just the product name, for example "Produktname: X". A null name gives "Produktname: "
    /// because interpolation prints null as empty.
    /// </summary>
    public override String ToString()
    {
        return $"{nameof(Produktname)}: {Produktname}";
    }


}
