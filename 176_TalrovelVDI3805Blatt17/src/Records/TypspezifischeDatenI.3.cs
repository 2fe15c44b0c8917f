/*
 * Holds the type-specific data of a safety valve as one indexed record below record 700: the
 * nominal volume of the drinking-water heater in litres and the maximum heat output in kW, mapped
 * to fields 3 and 4.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Interfaces;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using Talrovel.VDI3805.Records.RecordProperties;
using Talrovel.VDI3805.Validation;

namespace Talrovel.VDI3805.Blatt17.Records;

[VdiRecord(
    17,
    "710.10",
    "Daten I / Sicherheitsventil (710.10)",
    "700",
    false,
    false
)]
public class TypspezifischeDatenI : Vdi3805RecordIndexed
{
    [Browsable(false)]
    public VentilGrunddaten ParentRecord => null!;

    [Category("Satzdaten")]
    [VdiDisplayName(3, "Nennvolumen Trinkwassererwärmer (TWE)", "l")]
    [Description("0 bis 99999")]
    public double? NennvolumenTrinkwassererwärmer { get; set; }

    /// <summary>
    /// The 0 to 2200 kW range is only descriptive text; the setter accepts any double.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(4, "Maximale Heizleistung Wärmeerzeuger", "kW")]
    [Description("0 bis 2200")]
    public double? MaximaleHeizleistungWärmeerzeuger { get; set; }
}
