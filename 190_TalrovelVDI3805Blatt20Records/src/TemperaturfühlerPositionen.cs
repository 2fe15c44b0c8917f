/*
 * Holds one temperature-sensor position, record 710.21, whose VdiRecord attribute names the
 * storage record 710.02 as parent, and exposes that parent typed as SpeicherNachEnv.
 */
namespace Talrovel.VDI3805.Blatt20.Records;

using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

[VdiRecord(20, "710.21", "Temperaturfühler Positionen (710.21)", "710.02")]
public class TemperaturfühlerPositionen : Vdi3805RecordIndexed
{
    /// <summary>
    /// Passes all three arguments unchanged to the base constructor and adds no state of its own.
    /// </summary>
    public TemperaturfühlerPositionen(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
    {
    }

    /// <summary>
    /// The as cast gives null when the base parent is missing or of another type, so callers must
    /// check for null.
    /// </summary>
    [Browsable(false)]
    public SpeicherNachEnv ParentRecord => base.ParentRecord as SpeicherNachEnv;

    /// <summary>
    /// Typed int?, so any integer or null can be stored; the codes 1 to 3 are not checked here.
    /// </summary>
    [VdiDisplayName(3, "Kennung für Fühlerart")]
    [Description("1 = Kollektorkreis; 2 = Austritt Warmwasser; 3 = Eintritt Kaltwasser")]
    [Category("Satzdaten")]
    public int? KennungFürFühlerart { get; set; }

    /// <summary>
    /// The reference point depends on the tank's orientation, which this record does not hold
    /// itself.
    /// </summary>
    [VdiDisplayName(4, "Höhe", "mm")]
    [Description("gemessen ab Aufstellniveau/Fußboden für horizontale Ausrichtung und Oberkante Wasserraum für vertikale Ausrichtung")]
    [Category("Satzdaten")]
    public double? Höhe { get; set; }
}
