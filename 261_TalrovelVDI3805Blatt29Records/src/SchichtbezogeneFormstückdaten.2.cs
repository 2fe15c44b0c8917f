/*
 * Describes one layer inside a fitting shell, linked upward through ParentRecord to
 * SchalenbezogeneFormstückdaten. The fourth VdiRecord argument, 710.21, is that parent's record
 * key. Numeric fields are nullable so an absent value stays empty, and, as in the shell record,
 * round layers use the diameter while rectangular ones use height and width.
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
  [VdiRecord(29, "710.22", "Schichtbezogene Formstückdaten (710.22)", "710.21", false, false)]
  public class SchichtbezogeneFormstückdaten : Vdi3805RecordIndexed
  {

    [Browsable(false)]
    public SchalenbezogeneFormstückdaten ParentRecord { get; private set; }

    [VdiDisplayName(3, "Außendurchmesser der Schicht", false)]
    [Description("Bei runden Querschnitten, sonst leer")]
    [Category("Satzdaten")]
    public double? AußendurchmesserSchicht { get; set; } // Bei runden Querschnitten, sonst leer

    /// <summary>
    /// This is the only text field, and it holds a material designation such as 1.4401 as free text
    /// rather than as a parsed value.
    /// </summary>
    [VdiDisplayName(4, "Material der Schicht", false)]
    [Category("Satzdaten")]
    [Description("z.B. Normenklatur nach DIN EN 10088 z.B. \"1.4401\" oder \"1.4404\" oder spezielle Bezeichnung")]
    public string MaterialSchale { get; set; }

    [VdiDisplayName(5, "Wanddicke der Schicht", false)]
    [Description("leer, falls nicht vorhanden")]
    [Category("Satzdaten")]
    public double? WanddickeSchicht { get; set; }

    [VdiDisplayName(6, "Wärmeleitfähigkeit der Schicht", false)]
    [Description("leer, falls nicht vorhanden")]
    [Category("Satzdaten")]
    public double? WärmeleitfähigkeitSchicht { get; set; }

    [VdiDisplayName(7, "Außenhöhe der Schicht", false)]
    [Description("Bleibt leer bei runden Querschnitten")]
    [Category("Satzdaten")]
    public double? AussenHöhe { get; set; }

    [VdiDisplayName(8, "Außenbreite der Schicht", false)]
    [Category("Satzdaten")]
    [Description("Bleibt leer bei runden Querschnitten")]
    public double? AussenBreite { get; set; }


    /// <summary>
    /// Returns null on every call, so no preview image exists for a layer.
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
