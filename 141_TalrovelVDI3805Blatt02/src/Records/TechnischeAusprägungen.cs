/*
 * Collects a fitting's technical features as a child of its base-data record. Most fields are
 * numeric codes, many of them 0/1 yes-no flags. A few free-text accuracy values and piece counts
 * complete the record. Every field is nullable, so an absent value stays distinct from 0.
 */
#nullable enable

using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt02.Records
{
	[VdiRecord(2, "710.13", "Technische Ausprägungen (710.13)", "700")]
	public class TechnischeAusprägungen : Vdi3805RecordIndexed
	{
		public TechnischeAusprägungen(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
		{
		}

		/// <summary>
		/// Same typed-parent pattern as the sibling records. The as-cast returns null instead of
		/// throwing when the parent has another type.
		/// </summary>
		[Browsable(false)]
		public new ArmaturenGrunddaten? ParentRecord
		{
			get => base.ParentRecord as ArmaturenGrunddaten;
		}

		/// <summary>
		/// 0 means no flow measurement. 1 and 2 differ in the method used: valve lift versus active
		/// flow measurement.
		/// </summary>
		[VdiDisplayName(3, "Integrierte Durchflusserfassung")]
		[Category("Satzdaten")]
		[Description("0 = keine; 1 = abzubilden über Ventilhub, 2 = abzubilden über aktive Durchflussmessung")]
		public long? IntegrierteDurchflusserfassung { get; set; }

		/// <summary>
		/// Kept as a string because the values carry a ± sign, as in "±5". Callers must parse the
		/// value themselves to compute with it.
		/// </summary>
		[VdiDisplayName(4, "Genauigkeit der Durchflussklasse", "%")]
		[Category("Satzdaten")]
		[Description("Beispiel: ±5")]
		public string? GenauigkeitDerDurchflussklasse { get; set; }

		/// <summary>
		/// Also a string: the examples use a decimal comma ("±0,23"), which culture-invariant
		/// number parsing would not read as intended.
		/// </summary>
		[VdiDisplayName(5, "Genauigkeit der Temperaturmessung", "K")]
		[Category("Satzdaten")]
		[Description("Beispiel: ±0,23, ±0,5")]
		public string? GenauigkeitDerTemperaturmessung { get; set; }

		/// <summary>
		/// Code 1 covers both supply and return. 2 and 3 each cover only one side, so checking for
		/// "has a return sensor" means testing for 1 or 3.
		/// </summary>
		[VdiDisplayName(6, "Temperaturfühler (Sensor) vorhanden")]
		[Category("Satzdaten")]
		[Description("0 = nein, 1 = für Vor- und Rücklauf, 2 = für Vorlauf, 3 = für Rücklauf")]
		public long? Temperaturfühler { get; set; }

		/// <summary>
		/// The yes/no flags from here on are stored as long? rather than bool. Values other than 0
		/// and 1 therefore survive unchanged, and null marks a missing entry.
		/// </summary>
		[VdiDisplayName(7, "Analoge Anschlussansteuerung möglich")]
		[Category("Satzdaten")]
		[Description("0 = nein, 1 = ja")]
		public long? AnalogeAnschlussansteuerungMöglich { get; set; }

		[VdiDisplayName(8, "Funktion: Spülung des Ventils")]
		[Category("Satzdaten")]
		[Description("0 = nein, 1 = ja")]
		public long? FunktionSpülungDesVentils { get; set; }

		[VdiDisplayName(9, "Funktion: Fern-Inbetriebnahme vorhanden")]
		[Category("Satzdaten")]
		[Description("0 = nein, 1 = ja")]
		public long? FunktionFern { get; set; }

		[VdiDisplayName(10, "Betriebs-, Zustands-, Fehleranzeige direkt am")]
		[Category("Satzdaten")]
		[Description("0 = nein, 1 = ja")]
		public long? BetriebsZustandsFehleranzeige { get; set; }

		[VdiDisplayName(11, "Funktion: vorausschauende Wartung")]
		[Category("Satzdaten")]
		[Description("0 = nein, 1 = ja")]
		public long? FunktionVorausschauendeWartungVorhanden { get; set; }

		[VdiDisplayName(12, "Funktion: Fehlermeldung vorhanden")]
		[Category("Satzdaten")]
		[Description("0 = nein, 1 = ja")]
		public long? FunktionFehlermeldungVorhanden { get; set; }

		[VdiDisplayName(13, "Funktion: Statusmeldung,")]
		[Category("Satzdaten")]
		[Description("0 = nein, 1 = ja")]
		public long? FunktionStatusmeldungHoheNiedrigeTemperaturdifferenz { get; set; }

		[VdiDisplayName(14, "Funktion: Alarmauslösung:")]
		[Category("Satzdaten")]
		[Description("0 = nein, 1 = ja")]
		public long? FunktionAlarmauslösungGetrennteTemperaturfühlerVerbindung { get; set; }

		[VdiDisplayName(15, "Funktion: Intrinsische Alarmmeldung:")]
		[Category("Satzdaten")]
		[Description("0 = nein, 1 = ja")]
		public long? FunktionIntrinsischeAlarmmeldungFehlerBeimSchließen { get; set; }

		[VdiDisplayName(16, "Funktion: Alarmauslösung, wenn der Stellan-")]
		[Category("Satzdaten")]
		[Description("0 = nein, 1 = ja")]
		public long? FunktionAlarmauslösungWennDerStellantriebBlockiertOderGetrenntIstOderSichImBetriebFürDieManuelleHubverstellungBefindet { get; set; }

		[VdiDisplayName(17, "Aktives Energiemanagement")]
		[Category("Satzdaten")]
		[Description("0 = nein, 1 = ja")]
		public long? AktivesEnergiemanagementVorhanden { get; set; }

		/// <summary>
		/// Its description lists only 0, unlike the neighbouring flags, which also document 1.
		/// </summary>
		[VdiDisplayName(18, "Funktion: Vorlauf- und Rücklauftemperatur-")]
		[Category("Satzdaten")]
		[Description("0 = nein")]
		public long? FunktionVorlaufUndRücklauftemperaturwerteEnergieverbrauchsanzeige { get; set; }

		[VdiDisplayName(19, "Funktion: Energiemengenzählung (kWh)")]
		[Category("Satzdaten")]
		[Description("0 = nein, 1 = ja")]
		public long? FunktionEnergiemengenzählung { get; set; }

		[VdiDisplayName(20, "Funktion: Betriebsstunden-Zählung")]
		[Category("Satzdaten")]
		[Description("0 = nein, 1 = ja")]
		public long? FunktionBetriebsstundenZählung { get; set; }

		/// <summary>
		/// A piece count stored as double?, so fractional values are accepted without complaint.
		/// Convert deliberately before using it as a loop or array size.
		/// </summary>
		[VdiDisplayName(21, "Anzahl der zur Verfügung stehenden Eingänge Input", "Stück")]
		[Category("Satzdaten")]
		public double? AnzahlDerZurVerfügungStehendenEingängeInput { get; set; }

		/// <summary>
		/// Same representation as the input count: a double? with the unit pieces.
		/// </summary>
		[VdiDisplayName(22, "Anzahl der zur Verfügungstehenden Ausgänge Output", "Stück")]
		[Category("Satzdaten")]
		public double? AnzahlDerZurVerfügungstehendenAusgängeOutput { get; set; }

		/// <summary>
		/// The four wiring flags pair power supply and communication with two settings. One pair
		/// covers plug-in installation connectors; the other covers wiring between several valves.
		/// </summary>
		[VdiDisplayName(23, "Verdrahtung über Installationssteckanschlüsse für Spannungsversorgung")]
		[Category("Satzdaten")]
		[Description("0 = nein, 1 = ja")]
		public long? VerdrahtungÜberInstallationssteckanschlüsseFürSpannungsversorgung { get; set; }

		[VdiDisplayName(24, "Verdrahtung über Installationssteckanschlüsse für Kommunikation")]
		[Category("Satzdaten")]
		[Description("0 = nein, 1 = ja")]
		public long? VerdrahtungÜberInstallationssteckanschlüsseFürKommunikation { get; set; }

		[VdiDisplayName(25, "Verdrahtung zwischen mehreren Ventilen für Spannungsversorgung vorhanden")]
		[Category("Satzdaten")]
		[Description("0 = nein, 1 = ja")]
		public long? VerdrahtungZwischenMehrerenVentilenFürSpannungsversorgungVorhanden { get; set; }

		[VdiDisplayName(26, "Verdrahtung zwischen mehreren Ventilen für Kommunikation vorhanden")]
		[Category("Satzdaten")]
		[Description("0 = nein, 1 = ja")]
		public long? VerdrahtungZwischenMehrerenVentilenFürKommunikationVorhanden { get; set; }

		/// <summary>
		/// Code 2 means remote update via the fieldbus. The protocol itself is described by the
		/// FeldbusProtokoll record under the same parent type.
		/// </summary>
		[VdiDisplayName(27, "Firmware-Update")]
		[Category("Satzdaten")]
		[Description("0 = keine, 1 = lokal, 2 = Ferne über Feldbus")]
		public long? FirmwareUpdate { get; set; }

		[VdiDisplayName(28, "Notstellfunktion vorhanden")]
		[Category("Satzdaten")]
		[Description("0 = nein, 1 = ja")]
		public long? NotstellfunktionVorhanden { get; set; }

		/// <summary>
		/// Heating/cooling changeover flag. InputOutput code 6 describes the related switching
		/// input.
		/// </summary>
		[VdiDisplayName(29, "Umschaltung Heizen/Kühlen (ChangeOver) aktivierbar")]
		[Category("Satzdaten")]
		[Description("0 = nein, 1 = ja")]
		public long? UmschaltungHeizenKühlenAktivierbar { get; set; }
	}
}
