/*
 * Models the 710.10 record of sheet 17 for safety valves. It holds two sizing inputs: the nominal
 * volume of the drinking-water heater in litres and the heat generator's maximum output in kW.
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

    [VdiRecord(17, "710.10", "Daten I / Sicherheitsventil (710.10)", "700", false, false)]

  public class TypspezifischeDatenI: Vdi3805RecordIndexed
  {
        /// <summary>
        /// The Description gives a whole-number range of 0 to 99999, but the property is a double,
        /// so it also accepts fractional litres.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Nennvolumen Trinkwassererwärmer (TWE)", "l", false)]
                [Description("0 bis 99999")]
    public double? NennvolumenTrinkwassererwärmer { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "Maximale Heizleistung Wärmeerzeuger", "kW", false)]
                [Description("0 bis 2200")]
    public double? MaximaleHeizleistungWärmeerzeuger { get; set; }

    [Browsable(false)]
                public VentilGrunddaten ParentRecord { 
        get{return null;} }
  }
}
