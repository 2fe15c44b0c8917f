using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt01;

/// <summary>
/// Satzart 930, Zubehörebene (VDI 3805 Blatt 1, Seite 70, 2017)
/// </summary>
[VdiRecord(1, "930", "Zubehörauswahl (930)", "010", false, false)]
public class ZubehörAuswahl(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : Vdi3805RecordIndexed(vdi3805Library, originalData, recordInformation)
{
    #region [Satzdaten] Properties

    /// <summary>
    /// Das übergeordnete Element ist Satzart 010
    /// </summary>
    [Browsable(false)]
    public new Vorlaufdatensatz? ParentRecord => base.ParentRecord as Vorlaufdatensatz;

    /// <summary>
    /// Produktbereich (930 - 3) (max. 256 Zeichen)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(3, @"Produktbereich", false), Description(@"Lfd. Nr. 2 < 10000: Zur Produktbereichskennung festgelegte Bezeichnung; Lfd. Nr. 2 >= 10000: Freie Benennung, z.B. „Montagearten“")]
    public string? Produktbereich { get; set; }

    /// <summary>
    /// Minimal wählbar (930 - 4) (def. In Satzart 930.01)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(4, @"Minimal wählbar", false), Description(@"In Satzart 930.01")]
    public int? MinimalWählbar { get; set; }

    /// <summary>
    /// Maximal wählbar (930 - 5) (def. In Satzart 930.01)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(5, @"Maximal wählbar", false), Description(@"In Satzart 930.01")]
    public int? MaximalWählbar { get; set; }

    #endregion [Satzdaten] Properties
}

/// <summary>
/// Satzart 930.01, Zubehörebene (VDI 3805 Blatt 1, Seite 74, 2017)
/// </summary>
[VdiRecord(1, "930.01", "Zubehörproduktbereich II (930.01)", "930", false, false)]
public class ZubehörAuswahl01(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : Vdi3805RecordIndexed(vdi3805Library, originalData, recordInformation)
{
    #region [Satzdaten] Properties

    /// <summary>
    /// Das übergeordnete Element ist Satzart 930
    /// </summary>
    [Browsable(false)]
    public new ZubehörAuswahl? ParentRecord => base.ParentRecord as ZubehörAuswahl;

    /// <summary>
    /// Produktbereich (930.01 - 3) (max. 256 Zeichen)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(3, @"Produktbereich", true), Description(@"Freie Benennung, z.B. ""Rohwandmontage"" wird nur verwendet, wenn Folgeindex=0 (Lfd. Nr. 5)")]
    public string? Produktbereich { get; set; }

    /// <summary>
    /// Index Satzart 930 (Folgeindex) (930.01 - 4) (0 bis 2147483647; 0 = Ende der Kette) (gültige Satzart für Index-Satz)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(4, @"Index Satzart 930 (Folgeindex", false), Description(@"0 bis 2147483647; 0 = Ende der Kette")]
    public RecordLink? IndexSatzart930 { get; set; }

    #endregion [Satzdaten] Properties
}

/// <summary>
/// Satzart 930.02, Zubehörebene (VDI 3805 Blatt 1, Seite 77, 2017)
/// </summary>
[VdiRecord(1, "930.02", "Bedingung I (930.02)", "930.01", false, false)]
public class Bedingung1(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : Vdi3805RecordIndexed(vdi3805Library, originalData, recordInformation)
{
    #region [Satzdaten] Properties

    /// <summary>
    /// Das übergeordnete Element ist Satzart 930.01
    /// </summary>
    [Browsable(false)]
    public new ZubehörAuswahl01? ParentRecord => base.ParentRecord as ZubehörAuswahl01;

    /// <summary>
    /// Index Satzart 100 (930.02 - 3) (gültige Satzart für Index-Satz)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(3, @"Index Satzart 100", false)]
    public RecordLink? IndexSatzart100 { get; set; }

    /// <summary>
    /// Index Satzart 110 (930.02 - 4) (gültige Satzart für Index-Satz)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(4, @"Index Satzart 110", false)]
    public RecordLink? IndexSatzart110 { get; set; }

    /// <summary>
    /// Index Satzart 160 (930.02 - 5) (gültige Satzart für Index-Satz)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(5, @"Index Satzart 160", false), Description(@"0 bis 999")]
    public RecordLink? IndexSatzart160 { get; set; }

    /// <summary>
    /// Index Satzart 200 (930.02 - 6) (gültige Satzart für Index-Satz)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(6, @"Index Satzart 200", false), Description(@"0 bis 999")]
    public RecordLink? IndexSatzart200 { get; set; }

    /// <summary>
    /// Index Satzart 250 (930.02 - 7) (gültige Satzart für Index-Satz)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(7, @"Index Satzart 250", false), Description(@"0 bis 999")]
    public RecordLink? IndexSatzart250 { get; set; }

    /// <summary>
    /// Index Satzart 260 (930.02 - 8) (gültige Satzart für Index-Satz)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(8, @"Index Satzart 260", false), Description(@"0 bis 999")]
    public RecordLink? IndexSatzart260 { get; set; }

    /// <summary>
    /// Index Satzart 300 (930.02 - 9) (gültige Satzart für Index-Satz)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(9, @"Index Satzart 300", false), Description(@"0 bis 999")]
    public RecordLink? IndexSatzart300 { get; set; }

    /// <summary>
    /// Index Satzart 350 (930.02 - 10) (gültige Satzart für Index-Satz)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(10, @"Index Satzart 350", false), Description(@"0 bis 999")]
    public RecordLink? IndexSatzart350 { get; set; }

    /// <summary>
    /// Index Satzart 360 (930.02 - 11) (gültige Satzart für Index-Satz)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(11, @"Index Satzart 360", false), Description(@"0 bis 999")]
    public RecordLink? IndexSatzart360 { get; set; }

    /// <summary>
    /// Index Satzart 400 (930.02 - 12) (gültige Satzart für Index-Satz)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(12, @"Index Satzart 400", false), Description(@"0 bis 999")]
    public RecordLink? IndexSatzart400 { get; set; }

    /// <summary>
    /// Index Satzart 450 (930.02 - 13) (gültige Satzart für Index-Satz)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(13, @"Index Satzart 450", false), Description(@"0 bis 999")]
    public RecordLink? IndexSatzart450 { get; set; }

    /// <summary>
    /// Index Satzart 460 (930.02 - 14) (gültige Satzart für Index-Satz)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(14, @"Index Satzart 460", false), Description(@"0 bis 999")]
    public RecordLink? IndexSatzart460 { get; set; }

    /// <summary>
    /// Index Satzart 500 (930.02 - 15) (gültige Satzart für Index-Satz)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(15, @"Index Satzart 500", false), Description(@"0 bis 999")]
    public RecordLink? IndexSatzart500 { get; set; }

    /// <summary>
    /// Index Satzart 550 (930.02 - 16) (gültige Satzart für Index-Satz)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(16, @"Index Satzart 550", false), Description(@"0 bis 999")]
    public RecordLink? IndexSatzart550 { get; set; }

    /// <summary>
    /// Index Satzart 560 (930.02 - 17) (gültige Satzart für Index-Satz)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(17, @"Index Satzart 560", false), Description(@"0 bis 999")]
    public RecordLink? IndexSatzart560 { get; set; }

    /// <summary>
    /// Index Satzart 700 (930.02 - 18) (gültige Satzart für Index-Satz)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(18, @"Index Satzart 700", false), Description(@"0 bis 99999")]
    public RecordLink? IndexSatzart700 { get; set; }

    /// <summary>
    /// Index Satzart 760 (930.02 - 19) (gültige Satzart für Index-Satz)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(19, @"Index Satzart 760", false), Description(@"0 bis 999")]
    public RecordLink? IndexSatzart760 { get; set; }

    #endregion [Satzdaten] Properties
}

/// <summary>
/// Satzart 930.03, Zubehörebene (VDI 3805 Blatt 1, Seite 81, 2017)
/// </summary>
[VdiRecord(1, "930.03", "Zubehörartikel (930.03)", "930.01", false, false)]
public class ZubehörArtikel(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : Vdi3805RecordIndexed(vdi3805Library, originalData, recordInformation)
{
    #region [Satzdaten] Properties

    /// <summary>
    /// Das übergeordnete Element ist Satzart 930.01
    /// </summary>
    [Browsable(false)]
    public new ZubehörAuswahl01? ParentRecord => base.ParentRecord as ZubehörAuswahl01;

    /// <summary>
    /// Index Satzart 900 (930.03 - 3) (1 bis 2 147 483 647) (gültige Satzart für Index-Satz)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(3, @"Index Satzart 900", false), Description(@"1 bis 2 147 483 647")]
    public RecordLink? IndexSatzart900 { get; set; }

    /// <summary>
    /// Multiplikator für Zubehörarti-kelmenge (930.03 - 4) (≥ 0) (def. Anzahl der Artikel der Satzart 900, die benötigt werden)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(4, @"Multiplikator für Zubehörarti-kelmenge", false), Description(@"≥ 0, Anzahl der Artikel der Satzart 900, die benötigt werden")]
    public string? MultiplikatorFürZubehörarti { get; set; }

    /// <summary>
    /// Multiplikator frei wählbar (930.03 - 5) (0 = nein, 1 = ja) (max. 1)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(5, @"Multiplikator frei wählbar", false), Description(@"0 = nein, 1 = ja")]
    public int? MultiplikatorFreiWählbar { get; set; }

    /// <summary>
    /// Mengeneinheit (930.03 - 6) (def. siehe Tabelle 4, nicht mehr verwenden) (max. 256 Zeichen)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(6, @"Mengeneinheit", false), Description(@"siehe Tabelle 4, nicht mehr verwenden")]
    public string? Mengeneinheit { get; set; }

    /// <summary>
    /// Zuordnung zum Hauptartikel (930.03 - 7) (max. 256 Zeichen)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(7, @"Zuordnung zum Hauptartikel", false), Description(@"A = pro Artikel, P = pro Projekt Weitere Kennungen können in den pro-duktspezifischen Folgeblättern festgelegt werden.")]
    public string? ZuordnungZumHauptartikel { get; set; }

    /// <summary>
    /// Im Standardlieferumfang ent-halten (930.03 - 8) (0 = nein, 1 = ja) (def. max. 1)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(8, @"Im Standardlieferumfang ent-halten", false), Description(@"0 = nein, 1 = ja")]
    public int? ImStandardlieferumfangEnt { get; set; }

    #endregion [Satzdaten] Properties
}

/// <summary>
/// Satzart 930.04, Zubehörebene (VDI 3805 Blatt 1, Seite 84, 2017)
/// </summary>
[VdiRecord(1, "930.04", "Bedingung II (930.04)", "930.03", false, false)]
public class Bedingung2(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : Vdi3805RecordIndexed(vdi3805Library, originalData, recordInformation)
{
    #region [Satzdaten] Properties

    /// <summary>
    /// Das übergeordnete Element ist Satzart 930.03
    /// </summary>
    [Browsable(false)]
    public new ZubehörArtikel? ParentRecord => base.ParentRecord as ZubehörArtikel;

    /// <summary>
    /// Kennung (930.04 - 3) (def. gültige natürliche Zahl > 0)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(3, @"Kennung", false), Description(@"> 0, ganzzahlig")]
    public int? Kennung { get; set; }

    /// <summary>
    /// Beschriebener Wertebereich (930.04 - 4) (1 = Anlagenparameter, 2 = Produkteigenschaften, 3 = Wert einer berechneten Pro-dukteigenschaft (lfd. Nr. 5 bleibt in diesem Fall leer)) (max. 3)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(4, @"Beschriebener Wertebereich", false), Description(@"1 = Anlagenparameter, 2 = Produkteigenschaften, 3 = Wert einer berechneten Pro-dukteigenschaft (lfd. Nr. 5 bleibt in diesem Fall leer)")]
    public int? BeschriebenerWertebereich { get; set; }

    /// <summary>
    /// Anlagenparameter (930.04 - 5) (max. 9) (def. 1. Betriebsdruck in Pa, 2. Gewicht in kg, 3. Massenstrom in kg/s, 4. Volumenstrom in m3/h, 5. Temperatur des Mediums in °C, 6. relative Feuchte in %, 7. Differenzdruck in Pa, 8. Betriebsspannung in V, 9. Stromaufnahme in A)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(5, @"Anlagenparameter", false), Description(@"1. Betriebsdruck in Pa, 2. Gewicht in kg, 3. Massenstrom in kg/s, 4. Volumenstrom in m3/h, 5. Temperatur des Mediums in °C, 6. relative Feuchte in %, 7. Differenzdruck in Pa, 8. Betriebsspannung in V, 9. Stromaufnahme in A")]
    public int? Anlagenparameter { get; set; }

    /// <summary>
    /// Unterer Anlagenparameterwert (930.04 - 6) (def. je nach Anlagenparameter (lfd. Nr. 5))
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(6, @"Unterer Anlagenparameterwert", false), Description(@"je nach Anlagenparameter (lfd. Nr. 5)")]
    public double? UntererAnlagenparameterwert { get; set; }

    /// <summary>
    /// Oberer Anlagenparameterwert (930.04 - 7) (def. je nach Anlagenparameter (lfd. Nr. 5))
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(7, @"Oberer Anlagenparameterwert", false), Description(@"je nach Anlagenparameter (lfd. Nr. 5)")]
    public double? ObererAnlagenparameterwert { get; set; }

    /// <summary>
    /// 1. Hierarchiestufe Produkteigenschaften (930.04 - 8) (def. gültige Satzart)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(8, @"1. Hierarchiestufe Produkteigenschaften", false), Description(@"gültige Satzart")]
    public string? Hierarchiestufe1Produkteigenschaften { get; set; }

    /// <summary>
    /// 1. Hierarchiestufe Feldindex (930.04 - 9) (max. 999999)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(9, @"1. Hierarchiestufe Feldindex", false)]
    public int? Hierarchiestufe1Feldindex { get; set; }

    /// <summary>
    /// 1. Hierarchiestufe Vergleich (930.04 - 10) (0 = alphanumerisch, 1 = numerisch) (max. 1)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(10, @"1. Hierarchiestufe Vergleich", false), Description(@"0 = alphanumerisch, 1 = numerisch")]
    public int? Hierarchiestufe1Vergleich { get; set; }

    /// <summary>
    /// 1. Hierarchiestufe von Wert
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(11, @"1. Hierarchiestufe von Wert", false), Description(@"Werttyp entsprechend lfd. Nr. 9")]
    public string? Hierarchiestufe1VonWert { get; set; }

    /// <summary>
    /// 1. Hierarchiestufe bis Wert
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(12, @"1. Hierarchiestufe bis Wert", false), Description(@"Werttyp entsprechend lfd. Nr. 9")]
    public string? Hierarchiestufe1BisWert { get; set; }

    /// <summary>
    /// 2. Hierarchiestufe (930.04 - 13) (def. gültige Satzart)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(13, @"2. Hierarchiestufe", false), Description(@"gültige Satzart")]
    public string? Hierarchiestufe2 { get; set; }

    /// <summary>
    /// 2. Hierarchiestufe Feldindex (930.04 - 14) (max. 999999)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(14, @"2. Hierarchiestufe Feldindex", false)]
    public int? Hierarchiestufe2Feldindex { get; set; }

    /// <summary>
    /// 2. Hierarchiestufe Vergleich (930.04 - 15) (0 = alphanumerisch, 1 = numerisch) (max. 1)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(15, @"2. Hierarchiestufe Vergleich", false), Description(@"0 = alphanumerisch, 1 = numerisch")]
    public int? Hierarchiestufe2Vergleich { get; set; }

    /// <summary>
    /// 2. Hierarchiestufe von Wert
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(16, @"2. Hierarchiestufe von Wert", false), Description(@"Werttyp entsprechend lfd. Nr. 14")]
    public string? Hierarchiestufe2VonWert { get; set; }

    /// <summary>
    /// 2. Hierarchiestufe bis Wert
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(17, @"2. Hierarchiestufe bis Wert", false), Description(@"Werttyp entsprechend lfd. Nr. 14")]
    public string? Hierarchiestufe2BisWert { get; set; }

    /// <summary>
    /// Negierung der Bedingung II (930.04 - 18) (0 = Bedingung II wird nicht negiert, 1 = Bedingung II wird negiert) (max. 1)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(18, @"Negierung der Bedingung II", false), Description(@"0 = Bedingung II wird nicht negiert, 1 = Bedingung II wird negiert")]
    public int? NegierungDerBedingung2 { get; set; }

    /// <summary>
    /// Name einer Funktionsergebnisvariablen oder daraus gebildeter Term (930.04 - 19) (def. Vergleich mit lfd. Nr. 6 und 7)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(19, @"Name einer Funktionsergebnisvariablen oder daraus gebildeter Term", false), Description(@"Vergleich mit lfd. Nr. 6 und 7")]
    public string? NameEinerFunktionsergebnisvariablenOderDarausGebildeterTerm { get; set; }

    #endregion [Satzdaten] Properties
}
