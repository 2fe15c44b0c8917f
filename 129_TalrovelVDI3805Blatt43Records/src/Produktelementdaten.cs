/*
 * Extends the shared component record as record type 700 of sheet 43, which is required and sits
 * under parent 110. It holds the product name, nominal volume in litres, pressure and temperature
 * limits, and a coded medium with an optional description. The 710.xx records name 700 as their
 * parent, and Blatt43TgaNummer looks up records 710.01 and 710.02 through this record.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt43.Records
{
  [VdiRecord(blattNummer: 43, recordId: "700", description: "Produktelementdaten (700)", parentId: "110", required: true)]
  public class Produktelementdaten : Bauteildaten
  {
    public Produktelementdaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
    {
    }

    [Category("Satzdaten")]
    [VdiDisplayName(index: 04, displayName: "Produktname")]
    public string? Produktname { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(index: 05, displayName: "Nenninhalt", unit: "l")]
    public double? Nenninhalt { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(index: 06, displayName: "maximal zulässiger Betriebsdruck", unit: "kPa")]
    public double? MaximalZulässigerBetriebsdruck { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(index: 07, displayName: "maximal zulässige Betriebstemperatur (Medium)", unit: "°C")]
    public double? MaximalZulässigeBetriebstemperatur { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(index: 08, displayName: "Medium")]
    [Description("1 = Wasser; 2 = Glykol bis 25 %; 3 = Glykol > 25 % bis 50 %; 99 = Sonstiges")]
    public int? Medium { get; set; }

    /// <summary>
    /// Per its Description, this text only applies when Medium (field 8) is 99, but no check ties
    /// the two fields together.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(index: 09, displayName: "Beschreibung Medium")]
    [Description("wenn Wert lfd. Nr. 8 = 99")]
    public string? BeschreibungMedium { get; set; }

    /// <summary>
    /// Returns Produktname when it has text; when it is null or "", this falls back to the base
    /// ToString. For example, "Typ A" is returned as is, while "" gives the base result.
    /// </summary>
    public override string ToString()
    {
      return string.IsNullOrEmpty(Produktname) ? base.ToString() : Produktname;
    }
  }
}
