/*
 * Models the 710.11 record of sheet 17 for ring-line fittings as a single operating point. It
 * holds the flow through the straight passage and the pressure difference across it.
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

    [VdiRecord(17, "710.11", "Daten J / Ringleitungsarmatur (710.11)", "700", false, false)]

  public class TypspezifischeDatenJ: Vdi3805RecordIndexed
  {
        /// <summary>
        /// The Description gives 0,0001 as the lowest value, so a flow of zero lies outside the
        /// stated range.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Durchfluss im Durchgang", "l/h", false)]
                [Description("0,0001 bis 999999")]
    public double? DurchflussImDurchgang { get; set; }

        /// <summary>
        /// Unlike the flow, this range runs from -99999 to 99999 hPa, so a negative difference is a
        /// valid value.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Druckdifferenz im Durchgang", "hPa", false)]
                [Description("-99999 bis 99999")]
    public double? DruckdifferenzImDurchgang { get; set; }

    [Browsable(false)]
                public VentilGrunddaten ParentRecord { 
        get{return null;} }
  }
}
