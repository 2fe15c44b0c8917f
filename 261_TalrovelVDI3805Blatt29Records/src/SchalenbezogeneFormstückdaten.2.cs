/*
 * Describes the shell of a fitting as an indexed record that sits under a dimension-based fitting
 * record, reached through ParentRecord. A round shell fills the outer diameter, and a rectangular
 * one fills the outer height and width. Nullable doubles let any field stay empty when it does not
 * apply.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Blatt01;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using Talrovel.VDI3805.Units;



namespace Talrovel.VDI3805.Blatt29.Records
{
  [VdiRecord(29, "710.21", "Schalenbezogene Formstückdaten (710.21)", "710.02", false, false)]
  public class SchalenbezogeneFormstückdaten : Vdi3805RecordIndexed
  {

    [Browsable(false)]
    public AbmessungsbezogeneFormstückdaten ParentRecord { get; private set; }

    /// <summary>
    /// The first VdiDisplayName argument numbers the fields from 3 to 7 in declaration order.
    /// </summary>
    [VdiDisplayName(3, "Außendurchmesser Schale", false)]
    [Category("Satzdaten")]
    [Description("Bei runden Querschnitten, sonst leer")]
    public double? AußendurchmesserSchale { get; set; }

    [VdiDisplayName(4, "Wanddicke Schale", false)]
    [Category("Satzdaten")]
    [Description("leer, falls nicht vorhanden")]
    public double? WanddickeSchale { get; set; }

    [VdiDisplayName(5, "Medieninhalt innerhalb der Schale", false)]
    [Category("Satzdaten")]
    public double? Medieninhalt { get; set; }

    [VdiDisplayName(6, "Außenhöhe der Schale", false)]
    [Description("Bleibt leer bei runden Querschnitten")]
    [Category("Satzdaten")]
    public double? AussenHöhe { get; set; }

    [VdiDisplayName(7, "Außenbreite der Schale", false)]
    [Description("Bleibt leer bei runden Querschnitten")]
    [Category("Satzdaten")]
    public double? AussenBreite { get; set; }


    /// <summary>
    /// Always null, so this record offers no preview image.
    /// </summary>
    public override ImageSource Image
    {
      get
      {
        return null;
      }
    }
  }
}
