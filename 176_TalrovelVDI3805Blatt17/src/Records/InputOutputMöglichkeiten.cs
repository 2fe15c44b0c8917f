/*
 * Maps the 710.23 record, which lists a valve's input and output options, onto nullable
 * properties. Parsing is left to Vdi3805RecordIndexed, and the attribute's first number on each
 * property is its field position in the record line.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt17.Records;

[VdiRecord(17, "710.23", "Input-/ Output Möglichkeiten (710.23)", "700", false, false)]
public class InputOutputMöglichkeiten : Vdi3805RecordIndexed
{
    public InputOutputMöglichkeiten(Vdi3805Library vdi3805Library, string originalData,
                                    VdiRecordInformation recordInformation)
        : base(vdi3805Library, originalData, recordInformation)
    {
    }

    /// <summary>
    /// Returns null unless the base parent is a VentilGrunddaten, so callers must handle a missing
    /// or differently typed parent.
    /// </summary>
    [Browsable(false)]
    public VentilGrunddaten? ParentRecord => base.ParentRecord as VentilGrunddaten;

    [Category("Satzdaten")]
    [VdiDisplayName(3, "Input Möglichkeiten", false)]
    [Description("0 = keine, 1 = Temperaturfühler, 2 = Druckfühler, 3 = Volumenstrom, 99 = sonstige")]
    public int? InputMöglichkeiten { get; set; }

    /// <summary>
    /// Meant for the case where field 3 (InputMöglichkeiten) is 99. Nothing here checks that
    /// pairing.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(4, "Beschreibung Input Möglichkeiten", false)]
    [Description("wenn lfd. Nr. 3 = 99")]
    public string? BeschreibungInputMöglichkeiten { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(5, "Output Möglichkeiten", false)]
    [Description("0 = keine, 1 = Binäre Schalten/Stellen, 2 = analog")]
    public int? OutputMöglichkeiten { get; set; }

    /// <summary>
    /// Free text. The description only gives sample process values and does not define a code list.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(6, "Beschreibung Prozesswert", false)]
    [Description("z.B. aktuellen Volumenstrom, Temperatur, Druck")]
    public string? BeschreibungProzesswert { get; set; }
}
