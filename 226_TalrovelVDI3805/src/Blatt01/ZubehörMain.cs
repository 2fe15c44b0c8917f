using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt01;

/// <summary>
/// Satzart 900, Zubehörebene (VDI 3805 Blatt 1, Seite 60, 2017)
/// </summary>
[VdiRecord(1, "900", "Produktzubehör (900)", "010", false, false)]
public class ProduktZubehör(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : Vdi3805RecordIndexed(vdi3805Library, originalData, recordInformation)
{
    /// <summary>
    /// Starts as null despite the non-nullable type until the parser or a caller assigns field 11,
    /// so ToString guards with IsNullOrEmpty.
    /// </summary>
    private string _zubehörbeschreibung;

    #region [Satzdaten] Properties

    /// <summary> Das übergeordnete Element ist Vorlaufdatensatz </summary>
    [Browsable(false)]
    public new Vorlaufdatensatz? ParentRecord => base.ParentRecord as Vorlaufdatensatz;

    #endregion [Satzdaten] Properties

    #region [Satzdaten] Properties

    /// <summary> Für das Zubehör verwendete VDI-Richtlinie, z. B. 2053 (900 - 3).  </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(3, "Nummer der Richtlinie des Zubehörs", false), Description(@"leer, falls keine Datei nach VDI 3805 vorhanden")]
    public int? NummerDerRichtlinieDesZubehörs { get; set; }

    /// <summary> Herstellername des Zubehörs (900 - 4) </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(4, "Herstellername des Zubehörs", false)]
    public string? HerstellernameDesZubehörs { get; set; }

    /// <summary> Revisionsdatum der aktuell vorliegenden Zubehördatei im Format JJJJMMTT (900 - 5) </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(5, "Revisionsdatum der Datei", false), Description(@"JJJJMMTT")]
    public string? RevisionsdatumDerDatei { get; set; }

    /// <summary> Zubehörnummer nach Norm VDI 3805 Blatt 2, Kapitel 4.2.2 für die Ebene Projekteinbau, z. B. „445144“ (900 - 6) </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(6, "TGA-Nummer des Zubehörs", false), Description(@"dynamische Länge")]
    public string? TgaNummerDesZubehörs { get; set; }

    /// <summary>
    /// Bestellnummer des Zubehörherstellers (900 - 7)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(7, "Hersteller-Bestellnummer des Zubehörs", false)]
    public string? HerstellerBestellnummerDesZubehörs { get; set; }

    /// <summary>
    /// Nummer für das Zubehör im Datanorm-Standard V5 2004 (900 - 8)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(8, "DATANORM-Nummer des Zubehörs", false)]
    public string? DatanormNummerDesZubehörs { get; set; }

    /// <summary> StLB-Nummer des Zubehörs (900 - 9) </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(9, "StLB-Nummer des Zubehörs", false), Description(@"dynamische Länge")]
    public string? StlbNummerDesZubehörs { get; set; }

    /// <summary>
    /// GTIN-Nummer des Zubehörs (900 - 10)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(10, "GTIN-Nummer des Zubehörs", false), Description(@"auch EAN-Nummer")]
    public long? GtinNummerDesZubehörs { get; set; }

    /// <summary>
    /// Zubehörbeschreibung (900 - 11)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(11, "Zubehörbeschreibung", true)]
    public string Zubehörbeschreibung
    {
        // Returns the stored text unchanged; no trimming or defaulting happens here.
        get
        {
            return _zubehörbeschreibung;
        }
        // Setting null is accepted and compares unequal to any existing text, so clearing the
        // value also notifies listeners.
        set
        {
            // Raises the notification only on a real change, so reassigning the same text never
            // triggers a refresh.
            if (_zubehörbeschreibung != value)
            {
                _zubehörbeschreibung = value;
                // An empty property name signals that all properties changed, so bound views such
                // as a property grid refresh every field, not only this one.
                OnPropertyChanged(string.Empty);
            }
        }
    }

    /// <summary> Mengenangabe der Verpackungseinheit (900 - 12) </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(12, "Mengeneinheit", false), Description(@"siehe Tabelle 4")]
    public string? Mengeneinheit { get; set; }

    /// <summary>
    /// Menge pro Verpackungseinheit (900 - 13)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(13, "Menge pro Verpackungseinheit", false)]
    public double? MengeProVerpackungseinheit { get; set; }

    /// <summary>
    /// Benennung der Verpackungseinheit (900 - 14)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(14, "Name der Verpackungseinheit", false), Description(@"siehe Tabelle 4")]
    public string? NameDerVerpackungseinheit { get; set; }

    /// <summary>
    /// Medien-Anbindenummer (900 - 15)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(15, "Medien-Anbindenummer", false), Description(@"Verweis auf Satzart 960")]
    public string? MedienAnbindenummer { get; set; }

    /// <summary>
    /// Masse des Zubehörs ohne Verpackung (900 - 16)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(16, "Masse (netto)", "kg", false), Description(@"z. B. 12.3")]
    public double? MasseNetto { get; set; }

    #endregion [Satzdaten] Properties

    #region Motherclass overrides

    /// <summary> Überschreibt die Standardroutine 'ToString' </summary>
    /// <returns> Index - Zubehörbeschreibung der Zubehörartikel </returns>
    public override string ToString()
    {
        // Falls back to the record description when field 11 is null or empty, so an unnamed
        // accessory still shows a label such as "Produktzubehör (900)"; otherwise it gives e.g.
        // "12 - Wandhalter".
        return !string.IsNullOrEmpty(Zubehörbeschreibung) ? $"{Index} - {Zubehörbeschreibung}" : RecordInformation.RecordDescription;
    }

    #endregion Motherclass overrides
}
