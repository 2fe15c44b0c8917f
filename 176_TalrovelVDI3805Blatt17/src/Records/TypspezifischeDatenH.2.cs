/*
 * Models the 710.09 record of sheet 17 for overflow valves. It holds the outlet-side pressure, a
 * numeric setting and a step count, each nullable so an empty field is kept as null.
 */
namespace Talrovel.VDI3805.Blatt17.Records
{
  using Talrovel.VDI3805.Attributes;
  using System.ComponentModel;

  using System.ComponentModel.DataAnnotations;
    using Talrovel.VDI3805.Blatt01.Records;
    using Talrovel.VDI3805.Records;

  using Talrovel.VDI3805.Records.RecordLinks;

  using Talrovel.VDI3805.Languages;
  using Talrovel.VDI3805.Math;
  using Talrovel.VDI3805.Encodings;
  using Talrovel.VDI3805.Blatt01;
  using Talrovel.VDI3805.Records.Links;

    [VdiRecord(17, "710.09", "Daten H / Überströmventil (710.09)", "700", false, false)]

  public class TypspezifischeDatenH: Vdi3805RecordIndexed
  {
        /// <summary>
        /// Per the Description, the range is 0,0 to 99,0 bar, measured against atmosphere by
        /// default.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "ausgangsseitiger Druck", "bar", false)]
                [Description("0,0 bis 99,0 standardmäßig Druck gegen Atmosphäre")]
    public double? AusgangsseitigerDruck { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "Einstellung numerisch", false)]
                 
    public double? EinstellungNumerisch { get; set; }

        /// <summary>
        /// An empty field is allowed and maps to null. The count is held as a double so that it
        /// matches the decimal format of its 0,0 to 10000,0 range.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Zahl der Schritte", false)]
                [Description("leer oder 0,0 bis 10000,0")]
    public double? ZahlDerSchritte { get; set; }

    [Browsable(false)]
                public VentilGrunddaten ParentRecord { 
        get{return null;} }
  }
}
