using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.VDI3805.Blatt1001.Records;

/// <summary>
///     Satzart 1001-800
///     TGA-Nummer Satzart von Blatt 1001
///     VDI 3805 Blatt 1001
/// </summary>
[VdiRecord(1001, "800", "TGA-Nummer (800)", "110", true)]
public class Blatt1001TgaNummer(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : TgaNummer(vdi3805Library, originalData, recordInformation)
{
	// nur Eltern-Satzart
}
