using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using System;
using System.ComponentModel;
using System.Collections.Generic;
namespace Talrovel.VDI3805.Blatt17
{
 #region Record 800
 /// <summary>
 /// Record 800 for sheet 17, extending the common record with a link to the first setting-dependent
 /// flow record.
 /// </summary>
 [VdiRecordAttribute(17, "800", "TGA-Nummer (800)", "110", true, false)]
 public class Blatt17TgaNummer : Blatt01.TgaNummer
 {
  public Blatt17TgaNummer(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation) { }
  #region -> 710.01

  /// <summary>
  /// Index read from the fixed field at position 53, width 5; null when that field is blank.
  /// </summary>
  [Browsable(false)]
  public int? TypspezifischeDatenA_Index { get => base.GetRecordIndex(53, 5); }
  /// <summary>
  /// Resolves the index against the 710.01 children of the product element data; stays null when
  /// the index is null.
  /// </summary>
  [Browsable(false)]
  public Records.TypspezifischeDatenA TypspezifischeDatenA { get => base.GetIndexedRecord<Records.TypspezifischeDatenA>(Produktelementdaten, TypspezifischeDatenA_Index, "710.01"); }
  #endregion
 }
 #endregion
}

namespace Talrovel.VDI3805.Blatt17.Records
{
 #region Record 700
 /// <summary>
 /// Basic valve data (record 700); its 710.01 children hold the setting-dependent flow values.
 /// </summary>
 [VdiRecordAttribute(17, "700", "Produktelementdaten (700)", "110", true, false)]
 public class VentilGrunddaten : Blatt01.Bauteildaten
 {
  public VentilGrunddaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation) { }
  /// <summary>
  /// Both drive links must exist before the base initialization runs, since fields 12 and 13 are
  /// filled through them and have private setters.
  /// </summary>
  protected override void InitializeProperties()
  {
   // Both links point at record type 160 but stay separate objects, one for the kv drive and one
   // for the kvs drive.
   IndexAntriebAusSatzart160FürKv = new RecordLink("160", this);
   IndexAntriebAusSatzart160FürKvs = new RecordLink("160", this);
   base.InitializeProperties();
  }
  #region 04

  /// <summary>
  /// Raw numeric field as stored in the record; the enum wrapper below is the browsable view of it.
  /// </summary>
  [VdiRequiredValue]
  [VdiDisplayName(4, "Armaturentyp", false)]
  [Browsable(false)]
  public int? Armaturentyp { get; set; }
  /// <summary>
  /// <para>Armaturentyp, Typenleistungsschild, Fabrikatangabe UK</para>

  /// <para>siehe Tabelle 1</para>

  /// </summary>
  [VdiRequiredValue]
  [DisplayName("04 - Armaturentyp")]
  [Description("siehe Tabelle 1")]
  [Category("Satzdaten")]
  public ArmaturenType ArmaturentypEnum
  {
   // A missing value reads as enum value 0 rather than null, so an empty field and an explicit 0
   // look the same here.
   get => (ArmaturenType)Armaturentyp.GetValueOrDefault();
   // Setting through the enum always stores a number, so the raw field can no longer be empty
   // afterwards.
   set => Armaturentyp = (int)value;
  }

  /// <summary>
  /// Display text is resolved from the enum value at each read, so it follows the current culture's
  /// resources.
  /// </summary>
  [Browsable(false)]
  public string ArmaturentypText => Tools.EnumHelper.GetDisplayValue(ArmaturentypEnum);
  #endregion
  #region 05

  /// <summary>
  /// <para>Nennweite DN</para>

  /// <para>Feld bei Neuanlage nicht mehr ver-wenden (siehe Feld 31–32).</para>

  /// </summary>
  [Description("Feld bei Neuanlage nicht mehr ver-wenden (siehe Feld 31–32).")]
  [VdiDisplayName(5, "Nennweite DN", false)]
  [Category("Satzdaten")]
  public int? NennweiteDn { get; set; }
  #endregion
  #region 06

  /// <summary>
  /// <para>kvs-Wert, kvs-Wert</para>

  /// <para>> 0.0 z. B. 0.1, 24</para>

  /// </summary>
  [Description("> 0.0")]
  [VdiDisplayName(6, "kvs-Wert", "m3/h", false)]
  [Category("Satzdaten")]
  public Double? Kvs { get; set; }
  #endregion
  #region 07

  /// <summary>
  /// <para>Maximale Betriebstemperatur TB</para>

  /// <para>–60 bis 999 nach DIN EN 1333 (frü-her DIN 2401-1)</para>

  /// </summary>
  [Description("–60 bis 999 nach DIN EN 1333 (frü-her DIN 2401-1)")]
  [VdiDisplayName(7, "Maximale Betriebstemperatur TB", "°C", false)]
  [Category("Satzdaten")]
  public Double? MaximaleBetriebstemperaturTb { get; set; }
  #endregion
  #region 08

  /// <summary>
  /// <para>Maximaler Betriebsdruck  (Arbeitsdruck) ps</para>

  /// <para>0 bis 1000</para>

  /// </summary>
  [Description("0 bis 1000")]
  [VdiDisplayName(8, "Maximaler Betriebsdruck  (Arbeitsdruck) ps", "1,0 · 105 Pa", false)]
  [Category("Satzdaten")]
  public Double? MaximalerBetriebsdruck { get; set; }
  #endregion
  #region 09

  /// <summary>
  /// <para>Tmin,Regelung</para>

  /// <para>–60 bis 999 minimale geregelte Temperatur</para>

  /// </summary>
  [Description("–60 bis 999 minimale geregelte Temperatur")]
  [VdiDisplayName(9, "Tmin,Regelung", "°C", false)]
  [Category("Satzdaten")]
  public Double? Tmin { get; set; }
  #endregion
  #region 10

  /// <summary>
  /// <para>Tmax,Regelung</para>

  /// <para>–60 bis 999 maximale geregelte Temperatur</para>

  /// </summary>
  [Description("–60 bis 999 maximale geregelte Temperatur")]
  [VdiDisplayName(10, "Tmax,Regelung", "°C", false)]
  [Category("Satzdaten")]
  public Double? Tmax { get; set; }
  #endregion
  #region 11

  /// <summary>
  /// <para>Maximaler Differenzdruck ∆pmax (über dem Ventil)</para>

  /// <para>0 bis 999 999 nach VDMA 24199</para>

  /// </summary>
  [Description("0 bis 999 999 nach VDMA 24199")]
  [VdiDisplayName(11, "Maximaler Differenzdruck ∆pmax (über dem Ventil)", "1,0 · 102 Pa", false)]
  [Category("Satzdaten")]
  public Double? MaximalerDifferenzdruckDeltaPmax { get; set; }
  #endregion
  #region 12

  /// <summary>
  /// <para>Index Antrieb aus Satzart 160 für kv-Wert</para>

  /// <para>leer oder 1 bis 999</para>

  /// </summary>
  [Description("leer oder 1 bis 999")]
  [VdiDisplayName(12, "Index Antrieb aus Satzart 160 für kv-Wert", false)]
  [Category("Satzdaten")]
  public RecordLink IndexAntriebAusSatzart160FürKv { get; private set; }
  #endregion
  #region 13

  /// <summary>
  /// <para>Index Antrieb aus Satzart 160 für kvs-Wert</para>

  /// <para>leer oder 1 bis 999</para>

  /// </summary>
  [Description("leer oder 1 bis 999")]
  [VdiDisplayName(13, "Index Antrieb aus Satzart 160 für kvs-Wert", false)]
  [Category("Satzdaten")]
  public RecordLink IndexAntriebAusSatzart160FürKvs { get; private set; }
  #endregion
  #region 14

  /// <summary>
  /// <para>Index Gehäusebauform aus Satzart 200</para>

  /// <para>leer oder 1 bis 999</para>

  /// </summary>
  [Description("leer oder 1 bis 999")]
  [VdiDisplayName(14, "Index Gehäusebauform aus Satzart 200", false)]
  [Category("Satzdaten")]
  public int? IndexGehäusebauformAusSatzart200 { get; set; }
  #endregion
  #region 15

  /// <summary>
  /// <para>voreinstellbar/Einsatz</para>

  /// <para>0 = nein, 1 = ja</para>

  /// </summary>
  [Description("0 = nein, 1 = ja")]
  [VdiDisplayName(15, "voreinstellbar/Einsatz", false)]
  [Category("Satzdaten")]
  public int? VoreinstellbarEinsatz { get; set; }
  #endregion
  #region 16

  /// <summary>
  /// <para>Einheit A der Einstellung in Satzart 710.01</para>
  /// </summary>
  [VdiDisplayName(16, "Einheit A der Einstellung in Satzart 710.01", false)]
  [Category("Satzdaten")]
  public string EinheitADerEinstellungInSatzart710 { get; set; }
  #endregion
  #region 17

  /// <summary>
  /// <para>Einheit B der Einstellung in Satzart 710.02</para>
  /// </summary>
  [VdiDisplayName(17, "Einheit B der Einstellung in Satzart 710.02", false)]
  [Category("Satzdaten")]
  public string EinheitBDerEinstellungInSatzart710 { get; set; }
  #endregion
  #region 18

  /// <summary>
  /// <para>Einheit C der Einstellung in Satzart 710.03</para>
  /// </summary>
  [VdiDisplayName(18, "Einheit C der Einstellung in Satzart 710.03", false)]
  [Category("Satzdaten")]
  public string EinheitCDerEinstellungInSatzart710 { get; set; }
  #endregion
  #region 19

  /// <summary>
  /// <para>Einheit D der Einstellung in Satzart 710.04</para>
  /// </summary>
  [VdiDisplayName(19, "Einheit D der Einstellung in Satzart 710.04", false)]
  [Category("Satzdaten")]
  public string EinheitDDerEinstellungInSatzart710 { get; set; }
  #endregion
  #region 20

  /// <summary>
  /// <para>Einheit E der Einstellung in Satzart 710.05</para>
  /// </summary>
  [VdiDisplayName(20, "Einheit E der Einstellung in Satzart 710.05", false)]
  [Category("Satzdaten")]
  public string EinheitEDerEinstellungInSatzart710 { get; set; }
  #endregion
  #region 21

  /// <summary>
  /// <para>Einheit F der Einstellung in Satzart 710.06</para>
  /// </summary>
  [VdiDisplayName(21, "Einheit F der Einstellung in Satzart 710.06", false)]
  [Category("Satzdaten")]
  public string EinheitFDerEinstellungInSatzart710 { get; set; }
  #endregion
  #region 22

  /// <summary>
  /// <para>Massendurchfluss</para>

  /// <para>leer oder 1 bis 999 999 maximaler Massendurchflusswert</para>

  /// </summary>
  [Description("leer oder 1 bis 999 999 maximaler Massendurchflusswert")]
  [VdiDisplayName(22, "Massendurchfluss", "kg/h", false)]
  [Category("Satzdaten")]
  public Double? Massendurchfluss { get; set; }
  #endregion
  #region 23

  /// <summary>
  /// <para>Schallschutzklasse</para>

  /// <para>1=Schallschutzklasse 1, DIN 4109; 2=Schallschutzklasse 2, DIN 4109</para>

  /// </summary>
  [Category("Satzdaten")]
  [VdiDisplayName(23, "Schallschutzklasse", false)]
  [Browsable(false)]
  public int? Schallschutzklasse { get; set; }
  /// <summary>
  /// <para>Schallschutzklasse</para>

  /// <para>1=Schallschutzklasse 1, DIN 4109; 2=Schallschutzklasse 2, DIN 4109</para>

  /// </summary>
  [Description("1=Schallschutzklasse 1, DIN 4109; 2=Schallschutzklasse 2, DIN 4109")]
  [DisplayName("23 - Schallschutzklasse")]
  [Category("Satzdaten")]
  public SchallschutzKlasse? SchallschutzKlasseEnum
  {
   // Unlike the valve type, an empty field stays null here; an integer outside the enum range
   // still casts without error.
   get => (SchallschutzKlasse?)Schallschutzklasse;
   // Assigning null clears the raw field again.
   set => Schallschutzklasse = (int?)value;
  }
  #endregion
  #region 24

  /// <summary>
  /// <para>∆pmax</para>

  /// <para>Feld bei Neuanlage nicht verwenden 1 bis 999 999 Geräuschgrenze</para>

  /// </summary>
  [Description("Feld bei Neuanlage nicht verwenden 1 bis 999 999 Geräuschgrenze")]
  [VdiDisplayName(24, "∆pmax", "1,0 · 102 Pa", false)]
  [Category("Satzdaten")]
  public Double? DeltaPmax { get; set; }
  #endregion
  #region 25

  /// <summary>
  /// <para>Einheit G der Einstellung in Satzart 710.08</para>
  /// </summary>
  [VdiDisplayName(25, "Einheit G der Einstellung in Satzart 710.08", false)]
  [Category("Satzdaten")]
  public string EinheitGDerEinstellungInSatzart710 { get; set; }
  #endregion
  #region 26

  /// <summary>
  /// <para>Einheit H der Einstellung in Satzart 710.09</para>
  /// </summary>
  [VdiDisplayName(26, "Einheit H der Einstellung in Satzart 710.09", false)]
  [Category("Satzdaten")]
  public string EinheitHDerEinstellungInSatzart710 { get; set; }
  #endregion
  #region 27

  /// <summary>
  /// <para>Einheit I der Einstellung in Satzart 710.10</para>
  /// </summary>
  [VdiDisplayName(27, "Einheit I der Einstellung in Satzart 710.10", false)]
  [Category("Satzdaten")]
  public string EinheitIDerEinstellungInSatzart710 { get; set; }
  #endregion
  #region 28

  /// <summary>
  /// <para>Einheit J der Einstellung in Satzart 710.11</para>
  /// </summary>
  [VdiDisplayName(28, "Einheit J der Einstellung in Satzart 710.11", false)]
  [Category("Satzdaten")]
  public string EinheitJDerEinstellungInSatzart710 { get; set; }
  #endregion
  #region 29

  /// <summary>
  /// <para>Masse (netto)</para>

  /// <para>> 0 z. B. 1, 20</para>

  /// </summary>
  [Description("> 0")]
  [VdiDisplayName(29, "Masse (netto)", "kg", false)]
  [Category("Satzdaten")]
  public Double? Masse { get; set; }
  #endregion
  #region 30

  /// <summary>
  /// <para>Produktbeschreibung</para>

  /// <para>beschränkt auf 81 Zeichen</para>

  /// </summary>
  [Description("beschränkt auf 81 Zeichen")]
  [VdiDisplayName(30, "Produktbeschreibung", false)]
  [Category("Satzdaten")]
  public string Produktbeschreibung { get; set; }
  #endregion
  #region 31

  /// <summary>
  /// <para>Nennweitensystem</para>

  /// <para>'DN' bzw. 'NPS'</para>

  /// </summary>
  [Description("'DN' bzw. 'NPS'")]
  [VdiDisplayName(31, "Nennweitensystem", false)]
  [Category("Satzdaten")]
  public string Nennweitensystem { get; set; }
  #endregion
  #region 32

  /// <summary>
  /// <para>Nennmaß</para>

  /// <para>'6' bis '999 999', z. B. '15'</para>

  /// </summary>
  [Description("'6' bis '999 999', z. B. '15'")]
  [VdiDisplayName(32, "Nennmaß", false)]
  [Category("Satzdaten")]
  public string Nennmaß { get; set; }
  #endregion
  #region 33

  /// <summary>
  /// <para>Nenndrucksystem</para>

  /// <para>'ISO PN' nach ISO, 'Class' nach ANSI, 'PN' nach DIN</para>

  /// </summary>
  [Description("'ISO PN' nach ISO, 'Class' nach ANSI, 'PN' nach DIN")]
  [VdiDisplayName(33, "Nenndrucksystem", false)]
  [Category("Satzdaten")]
  public string Nenndrucksystem { get; set; }
  #endregion
  #region 34

  /// <summary>
  /// <para>Nenndruck</para>

  /// <para>'0' bis '160', z. B. '16'</para>

  /// </summary>
  [Description("'0' bis '160', z. B. '16'")]
  [VdiDisplayName(34, "Nenndruck", false)]
  [Category("Satzdaten")]
  public string Nenndruck { get; set; }
  #endregion
  #region 35

  /// <summary>
  /// <para>minimale Betriebstemperatur TB</para>

  /// <para>–60 bis 999 nach DIN EN 1333 (früher DIN 2401-1)</para>

  /// </summary>
  [Description("–60 bis 999 nach DIN EN 1333 (früher DIN 2401-1)")]
  [VdiDisplayName(35, "minimale Betriebstemperatur TB", "°C", false)]
  [Category("Satzdaten")]
  public Double? MinimaleBetriebstemperaturTb { get; set; }
  #endregion
  #region 36

  /// <summary>
  /// <para>Schließdruck ∆ps</para>

  /// <para>0 bis 999 999 nach VDMA 24199</para>

  /// </summary>
  [Description("0 bis 999 999 nach VDMA 24199")]
  [VdiDisplayName(36, "Schließdruck ∆ps", "1,0 · 102 Pa", false)]
  [Category("Satzdaten")]
  public Double? SchließdruckDeltaPs { get; set; }
  #endregion
  #region 37

  /// <summary>
  /// <para>zulässiger Druck ps</para>

  /// <para>≥ 0.0 z.B. 6.0, 63.0</para>

  /// </summary>
  [Description("≥ 0.0 z.B. 6.0, 63.0")]
  [VdiDisplayName(37, "zulässiger Druck ps", "1,0 · 102 Pa", false)]
  [Category("Satzdaten")]
  public Double? ZulässigerDruckPs { get; set; }
  #endregion
  #region 38

  /// <summary>
  /// <para>Max. Volumendurchfluss</para>

  /// <para>leer oder > 0  maximaler Volumendurchflusswert Anmerkung: (für Wasserbehandlung entspricht max. Durchflussleistung des zu be-handeltem Wassers)</para>

  /// </summary>
  [Description("leer oder > 0  maximaler Volumendurchflusswert Anmerkung: (für Wasserbehandlung entspricht max. Durchflussleistung des zu be-handeltem Wassers)")]
  [VdiDisplayName(38, "Max. Volumendurchfluss", "m3/h", false)]
  [Category("Satzdaten")]
  public Double? MaximalerVolumendurchfluss { get; set; }
  #endregion
  #region 39

  /// <summary>
  /// <para>Apparat a)</para>

  /// <para>0 = nein, 1 = ja nach Definition der DIN 1988-200 z. B. Wasserbehandlungsanlage</para>

  /// </summary>
  [Description("0 = nein, 1 = ja nach Definition der DIN 1988-200 z. B. Wasserbehandlungsanlage")]
  [VdiDisplayName(39, "Apparat a)", false)]
  [Category("Satzdaten")]
  public int? ApparatA { get; set; }
  #endregion
  #region 40

  /// <summary>
  /// <para>Zeta-Wert (ζ)</para>

  /// <para>0.0000 – 999.9999: Kann aus kvs/kv berechnet werden</para>

  /// </summary>
  [VdiDisplayName(40, "Zeta-Wert (ζ)", false)]
  [Category("Satzdaten")]
  public Double? Zeta { get; set; }
  #endregion
  #region 41

  /// <summary>
  /// <para>Armaturentyp über Funktion berechnen</para>

  /// <para>0 = nein, 1 = ja</para>

  /// </summary>
  [Description("0 = nein, 1 = ja")]
  [VdiDisplayName(41, "Armaturentyp über Funktion berechnen", false)]
  [Category("Satzdaten")]
  public int? ArmaturentypÜberFunktionBerechnen { get; set; }
  #endregion
  #region 42

  /// <summary>
  /// <para>Inliner-Armatur</para>

  /// <para>0 = nein, 1 = ja</para>

  /// </summary>
  [Description("0 = nein, 1 = ja")]
  [VdiDisplayName(42, "Inliner-Armatur", false)]
  [Category("Satzdaten")]
  public int? Inliner { get; set; }
  #endregion
  #region 43

  /// <summary>
  /// <para>min. Volumendurchfluss</para>

  /// <para>leer oder 1 bis 999 999 minimaler. Volumendurchflusswert Anmerkung: (für Wasserbehandlung entspricht min. Durchflussleistung des zu be-handeltem Wassers)</para>

  /// </summary>
  [Description("leer oder 1 bis 999 999 minimaler. Volumendurchflusswert Anmerkung: (für Wasserbehandlung entspricht min. Durchflussleistung des zu be-handeltem Wassers)")]
  [VdiDisplayName(43, "min. Volumendurchfluss", "m3/h", false)]
  [Category("Satzdaten")]
  public Double? Min { get; set; }
  #endregion
  /// <summary>
  /// Formats only the nominal size from field 05; with that field empty the placeholder is filled
  /// with an empty string.
  /// </summary>
  public override string ToString()
  {
   return string.Format(Properties.Resources.VentilGrunddaten_ToString_Nennweite_DN, NennweiteDn);
  }
 }
 #endregion
 #region Record 710.01
 /// <summary>
 /// Setting-dependent data (710.01) attached under record 700; each row gives a setting and its kv
 /// value.
 /// </summary>
 [VdiRecordAttribute(17, "710.01", "Daten A / Regeldiff., kv-Werte, Einstellungen (710.01)", "700", false, false)]
 public class TypspezifischeDatenA : Vdi3805RecordIndexed
 {
  public TypspezifischeDatenA(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation) { }
  /// <summary>
  /// Null when the parent is not a record of type VentilGrunddaten, so callers must check before
  /// use.
  /// </summary>
  [Browsable(false)]
  public VentilGrunddaten ParentRecord => base.ParentRecord as VentilGrunddaten;
  #region 03

  /// <summary>
  /// <para>Regeldifferenz (Xp)</para>

  /// <para>> 0 z. B. 1, 20</para>

  /// </summary>
  [Description("> 0")]
  [VdiDisplayName(3, "Regeldifferenz (Xp)", "K", false)]
  [Category("Satzdaten")]
  public Double? Regeldifferenz { get; set; }
  #endregion
  #region 04

  /// <summary>
  /// <para>Zahl der Schritte der Regeldifferenz a)</para>

  /// <para>0 bis 100 000 bis zur nächsten Einstellung, leer = kontinuierliche Einstellung, null = letzte Einstellung</para>

  /// </summary>
  [Description("0 bis 100 000 bis zur nächsten Einstellung, leer = kontinuierliche Einstellung, null = letzte Einstellung")]
  [VdiDisplayName(4, "Zahl der Schritte der Regeldifferenz a)", false)]
  [Category("Satzdaten")]
  public Double? ZahlDerSchritteDerRegeldifferenzA { get; set; }
  #endregion
  #region 05

  /// <summary>
  /// <para>Einstellung A (alphanumerisch)</para>

  /// <para>z. B. offen, N</para>

  /// </summary>
  [Description("z. B. offen, N")]
  [VdiDisplayName(5, "Einstellung A (alphanumerisch)", false)]
  [Category("Satzdaten")]
  public string EinstellungAAlphanumerisch { get; set; }
  #endregion
  #region 06

  /// <summary>
  /// <para>Einstellung A (numerisch)</para>

  /// <para>> 0.0 z. B. 0.1, 24</para>

  /// </summary>
  [VdiDisplayName(6, "Einstellung A (numerisch)", false)]
  [Category("Satzdaten")]
  public Double? EinstellungANumerisch { get; set; }
  #endregion
  #region 07

  /// <summary>
  /// <para>Zahl der Schritte der Einstellung A</para>

  /// <para>leer oder 0 bis 10 000 bis zur nächsten Einstellung, leer = kontinuierliche Einstellung, null = letzte Einstellung</para>

  /// </summary>
  [Description("leer oder 0 bis 10 000 bis zur nächsten Einstellung, leer = kontinuierliche Einstellung, null = letzte Einstellung")]
  [VdiDisplayName(7, "Zahl der Schritte der Einstellung A", false)]
  [Category("Satzdaten")]
  public Double? ZahlDerSchritteDerEinstellungA { get; set; }
  #endregion
  #region 08

  /// <summary>
  /// <para>kv-Wert bezogen auf den Einstellwert b)</para>

  /// <para>0.0001 bis 999 999</para>

  /// </summary>
  [Description("0.0001 bis 999 999")]
  [VdiDisplayName(8, "kv-Wert bezogen auf den Einstellwert b)", "m3/h", false)]
  [Category("Satzdaten")]
  public Double? KvEinstellwertB { get; set; }
  #endregion
  #region 09

  /// <summary>
  /// <para>kv-Wert bei thermischer Desinfektion</para>

  /// <para>0.0001 bis 999 999</para>

  /// </summary>
  [Description("0.0001 bis 999 999")]
  [VdiDisplayName(9, "kv-Wert bei thermischer Desinfektion", "m3/h", false)]
  [Category("Satzdaten")]
  public Double? KvDesinfektion { get; set; }
  #endregion
  #region 10

  /// <summary>
  /// <para>Schallschutzklasse</para>

  /// <para>1 = Schallschutzklasse 1, DIN 4109, 2 = Schallschutzklasse 2, DIN 4109</para>

  /// </summary>
  [Description("1 = Schallschutzklasse 1, DIN 4109, 2 = Schallschutzklasse 2, DIN 4109")]
  [VdiDisplayName(10, "Schallschutzklasse", false)]
  [Category("Satzdaten")]
  public Double? Schallschutzklasse { get; set; }
  #endregion
  #region 11

  /// <summary>
  /// <para>∆pmin</para>

  /// <para>–99 999 bis 99 999 minimale Druckdifferenz (über Ventil)</para>

  /// </summary>
  [Description("–99 999 bis 99 999 minimale Druckdifferenz (über Ventil)")]
  [VdiDisplayName(11, "∆pmin", "1,0 · 102 Pa", false)]
  [Category("Satzdaten")]
  public Double? DeltaPmin { get; set; }
  #endregion
  #region 12

  /// <summary>
  /// <para>∆pmax</para>

  /// <para>–99 999 bis 99 999 maximale Druckdifferenz (über Ventil)</para>

  /// </summary>
  [Description("–99 999 bis 99 999 maximale Druckdifferenz (über Ventil)")]
  [VdiDisplayName(12, "∆pmax", "1,0 · 102 Pa", false)]
  [Category("Satzdaten")]
  public Double? DeltaPmax { get; set; }
  #endregion
  #region 13

  /// <summary>
  /// <para>Sollwert (V)</para>

  /// <para>≥ 0.0 z. B. 0, 24 (± 0.000)</para>

  /// </summary>
  [Description("≥ 0.0")]
  [VdiDisplayName(13, "Sollwert (V)", "m3/h", false)]
  [Category("Satzdaten")]
  public Double? Sollwert { get; set; }
  #endregion
  #region 14

  /// <summary>
  /// <para>Wirkdruck (∆p Drosseldruck)</para>

  /// <para>Druckabfall über das Ventil</para>

  /// </summary>
  [Description("Druckabfall über das Ventil")]
  [VdiDisplayName(14, "Wirkdruck (∆p Drosseldruck)", "1,0 · 102 Pa", false)]
  [Category("Satzdaten")]
  public Double? Wirkdruck { get; set; }
  #endregion
 }
 #endregion
}
