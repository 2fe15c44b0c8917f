/*
 * Defines record type 710.04 of sheet 43, under parent record 700. It holds four yes/no features
 * of a product's control: a message output, an operating-mode display, remote operation, and
 * connection to building automation. Each is stored as a nullable int, where 0 means no and 1
 * means yes.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt43.Records
{
  [VdiRecord(blattNummer: 43, recordId: "710.04", description: "Steuerung/Regelung (710.04)", parentId: "700")]
  public class SteuerungRegelung : Vdi3805RecordIndexed
  {
    public SteuerungRegelung(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
    {
    }

    /// <summary>
    /// These flags are int? rather than bool, so null marks a missing value and numbers other than
    /// 0 and 1 are not rejected.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(index: 03, displayName: "Ausgang zur Weiterleitung von Meldungen")]
    [Description("0 = nein, 1 = ja")]
    public int? AusgangZurWeiterleitungVonMeldungen { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(index: 04, displayName: "Betriebsarten-Anzeige")]
    [Description("0 = nein, 1 = ja")]
    public int? Betriebsarten { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(index: 05, displayName: "Fernbedienung möglich")]
    [Description("0 = nein, 1 = ja")]
    public int? FernbedienungMöglich { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(index: 06, displayName: "Anschluss an Gebäudeautomation möglich")]
    [Description("0 = nein, 1 = ja")]
    public int? AnschlussAnGebäudeautomationMöglich { get; set; }
  }
}
