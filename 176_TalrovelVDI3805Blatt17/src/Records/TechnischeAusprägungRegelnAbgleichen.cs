/*
 * Maps the 710.21 record, which describes control and balancing features of a valve, onto nullable
 * properties numbered as fields 3 to 16. The base class Vdi3805RecordIndexed receives the raw data
 * and record information in the constructor. Each property carries a category, a display name, an
 * optional unit and, where the record uses codes, a description listing them.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt17.Records;

[VdiRecord(17, "710.21", "Technische Ausprägung: Regeln, Abgleichen (710.21)", "700", false, false)]
public class TechnischeAusprägungRegelnAbgleichen : Vdi3805RecordIndexed
{
    public TechnischeAusprägungRegelnAbgleichen(Vdi3805Library vdi3805Library, string originalData,
                                                VdiRecordInformation recordInformation)
        : base(vdi3805Library, originalData, recordInformation)
    {
    }

    /// <summary>
    /// Typed parent accessor. The as-cast yields null if the parent is absent or of another type.
    /// </summary>
    [Browsable(false)]
    public VentilGrunddaten? ParentRecord => base.ParentRecord as VentilGrunddaten;

    [Category("Satzdaten")]
    [VdiDisplayName(3, "Integrierte Durchflusserfassung", false)]
    [Description("0 = keine, 1 = abzubilden über Ventilhub, 2 = abzubilden über aktive Durchflussmessung")]
    public int? IntegrierteDurchflusserfassung { get; set; }

    /// <summary>
    /// Stored as text rather than a number because the sample "+-5" carries a sign prefix. The unit
    /// "%" is given in the attribute, not in the value.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(4, "Genauigkeit der Durchflussklasse", "%", false)]
    [Description("Beispiel: +-5")]
    public string? GenauigkeitDerDurchflussklasse { get; set; }

    /// <summary>
    /// Kept as a string since samples such as "+-0,23" use a sign prefix and a comma as the decimal
    /// separator.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(5, "Genauigkeit der Temperaturmessung", "K", false)]
    [Description("Beispiel: +-0,23, +-0,5")]
    public string? GenauigkeitDerTemperaturmessung { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(6, "Temperaturfühler (Sensor) vorhanden", false)]
    [Description("0 = nein, 1 = ja")]
    public int? Temperaturfühler { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(7, "Funktion: mit Selbstreinigungsfunktion", false)]
    [Description("0 = nein, 1 = ja")]
    public int? FunktionMitSelbstreinigungsfunktion { get; set; }

    /// <summary>
    /// The property name is shorter than its display text. Its description holds the 0/1 code
    /// followed by a note, not a separate note field.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(8, "Betriebs-, Zustands-, Fehleranzeige Parametrierung direkt am Gerät visualisierbar", false)]
    [Description("0 = nein, 1 = ja Anmerkung: Beispiel über Display oder LED")]
    public int? Betriebs { get; set; }

    /// <summary>
    /// Typed as double? although the unit "Stück" counts whole items, so a fractional value would
    /// not be rejected here.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(9, "Anzahl der zur Verfügung stehenden Eingänge (Input)", "Stück", false)]
    public double? AnzahlDerZurVerfügungStehendenEingänge { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(10, "Anzahl der zur Verfügung stehenden Ausgänge (Output)", "Stück", false)]
    public double? AnzahlDerZurVerfügungStehendenAusgänge { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(11, "Verdrahtung über Installationssteckanschlüsse für Spannungsversorgung", false)]
    [Description("0 = nein, 1 = ja")]
    public int? VerdrahtungÜberInstallationssteckanschlüsseFürSpannungsversorgung { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(12, "Verdrahtung über Installationssteckanschlüsse für Kommunikation", false)]
    [Description("0 = nein, 1 = ja")]
    public int? VerdrahtungÜberInstallationssteckanschlüsseFürKommunikation { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(13, "Verdrahtung zwischen mehreren Ventilen für Spannungsversorgung, vorhanden", false)]
    [Description("0 = nein, 1 = ja")]
    public int? VerdrahtungZwischenMehrerenVentilenFürSpannungsversorgung { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(14, "Verdrahtung zwischen mehreren Ventilen für Kommunikation, vorhanden", false)]
    [Description("0 = nein, 1 = ja")]
    public int? VerdrahtungZwischenMehrerenVentilenFürKommunikation { get; set; }

    /// <summary>
    /// Uses a three-value code (0 keine, 1 lokal, 2 Ferne) instead of the 0/1 flags used by the
    /// surrounding fields.
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(15, "Firmware Update", false)]
    [Description("0 = keine, 1 = lokal, 2 = Ferne")]
    public int? FirmwareUpdate { get; set; }

    [Category("Satzdaten")]
    [VdiDisplayName(16, "Notstellfunktion vorhanden", false)]
    [Description("0 = nein, 1 = ja Notstellfunktion z. B. für Federrückläufer")]
    public int? NotstellfunktionVorhanden { get; set; }
}
