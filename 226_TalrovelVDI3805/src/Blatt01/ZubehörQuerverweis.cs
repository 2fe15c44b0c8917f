using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt01;

/// <summary>
/// Satzart 920, Zubehörebene (VDI 3805 Blatt 1, Seite 68, 2017)
/// </summary>
[VdiRecord(1, "920", "Querverweis auf Zubehörgeometrie (920)", "900", false, false)]
public class QuerverweisZubehörgeometrie(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : Vdi3805RecordIndexed(vdi3805Library, originalData, recordInformation)
{
    #region [Satzdaten] Properties

    /// <summary>
    /// Das übergeordnete Element ist Satzart 900
    /// </summary>
    [Browsable(false)]
    public new ProduktZubehör? ParentRecord => base.ParentRecord as ProduktZubehör;

    #endregion [Satzdaten] Properties

    /// <summary>
    /// Both links must exist before the base initialisation runs, because the base step may fill or
    /// inspect these properties and would find them null otherwise.
    /// </summary>
    protected override void InitializeProperties()
    {
        // Each pointer gets its own RecordLink targeting record type 970 with this record as
        // owner; the two must stay separate instances, since field 3 refers to the accessory
        // geometry and field 4 to the product geometry.
        IndexzeigerAufSatzart970Zubehör = new RecordLink("970", this);
        // Uses the same target type as the accessory pointer, so only the property it is assigned
        // to tells the two links apart.
        IndexzeigerAufSatzart970Produkt = new RecordLink("970", this);
        // Called last so that the links created above are already in place when the base class
        // initialises the remaining properties.
        base.InitializeProperties();
    }

    #region [Satzdaten] Properties

    /// <summary>
    /// Indexzeiger auf Satzart 970 Zubehör-geometrie (920 - 3) (z. B. 5432) (gültige Satzart für Index-Satz) (1 bis 2 147 483 647)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(3, @"Indexzeiger auf Satzart 970 Zubehör-geometrie", false), Description(@"z. B. 5432 für Datensatz mit In-dex 5432")]
    public RecordLink? IndexzeigerAufSatzart970Zubehör { get; set; }

    /// <summary>
    /// Indexzeiger auf Satzart 970 Produkt-geometrie (920 - 4) (z. B. 2345) (gültige Satzart für Index-Satz) (1 bis 2 147 483 647)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(4, @"Indexzeiger auf Satzart 970 Produkt-geometrie", false), Description(@"z. B. 2345 für Datensatz mit In-dex 2345")]
    public RecordLink? IndexzeigerAufSatzart970Produkt { get; set; }

    /// <summary>
    /// Position X (920 - 5) (mm) (max. 999 999 999)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(5, @"Position X", "mm", false), Description(@"bezüglich Produkt-Koordinatensystem")]
    public string? PositionX { get; set; }

    /// <summary>
    /// Position Y (920 - 6) (mm) (max. 999 999 999)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(6, "Position Y", "mm", false), Description(@"bezüglich Produkt-Koordinatensystem")]
    public string? PositionY { get; set; }

    /// <summary>
    /// Position Z (920 - 7) (mm) (max. 999 999 999)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(7, @"Position Z", "mm", false), Description(@"bezüglich Produkt-Koordinatensystem")]
    public string? PositionZ { get; set; }

    /// <summary>
    /// X1 = X-Anteil der lokalen x-Achse (920 - 8) (-) (-1,000001 bis +1,000001)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(8, "X1 = X-Anteil der lokalen x-Achse", "–", false), Description(@"normiert: z. B. 1.")]
    public string? X1 { get; set; }

    /// <summary>
    /// Y1 = Y-Anteil der lokalen x-Achse (920 - 9) (-) (-1,000001 bis +1,000001)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(9, @"Y1 = Y-Anteil der lokalen x-Achse", "–", false), Description(@"normiert: z. B. 0.")]
    public string? Y1 { get; set; }

    /// <summary>
    /// Z1 = Z-Anteil der lokalen x-Achse (920 - 10) (-) (-1,000001 bis +1,000001)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(10, "Z1 = Z-Anteil der lokalen x-Achse", "–", false), Description(@"normiert: z. B. 0.")]
    public string? Z1 { get; set; }

    /// <summary>
    ///  X2 = X-Anteil der lokalen y-Achse (920 - 11) (-) (-1,000001 bis +1,000001)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(11, @"X2 = X-Anteil der lokalen y-Achse", "–", false), Description(@"normiert: z. B. 0.")]
    public string? X2 { get; set; }

    /// <summary>
    /// Y2 = Y-Anteil der lokalen y-Achse (920 - 12) (-) (-1,000001 bis +1,000001)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(12, @"Y2 = Y-Anteil der lokalen y-Achse", "–", false), Description(@"normiert: z. B. 0.7071068")]
    public string? Y2 { get; set; }

    /// <summary>
    /// Z2 = Z-Anteil der lokalen y-Achse (920 - 13) (-) (-1,000001 bis +1,000001)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(13, @"Z2 = Z-Anteil der lokalen y-Achse", "–", false), Description(@"normiert: z. B. 0.7071068")]
    public string? Z2 { get; set; }

    /// <summary>
    /// Art der Positionierung (920 - 14) (max. 2)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(14, @"Art der Positionierung", false), Description(@"0 = frei (Position ist Default.), 1 = fix (feste Position), 2 = rotierend mit Winkelangabe (lfd. Nr. 16)")]
    public int? ArtDerPositionierung { get; set; }

    /// <summary>
    /// Beschreibung der Positionierung (920 - 15) (max. 256 Zeichen)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(15, @"Beschreibung der Positionierung", false), Description(@"freier Text zur Auswahl von Positi-onsvarianten")]
    public string? BeschreibungDerPositionierung { get; set; }

    /// <summary>
    /// Rotationswinkel  (920 - 16) (Grad) (-999999 bis 999999)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(16, "Rotationswinkel", "Grad", false), Description(@"Schrittweite der Rotation des Zube-hörs um dessen Einfügeachse lfd. Nr. 8-13, + = rechtsdrehend,  - = linksdrehend")]
    public double? Rotationswinkel { get; set; }

    /// <summary>
    /// Indexzeiger auf Satzart 960 (920 - 17) (max. 2 147 483 647)
    /// </summary>
    [Category("Satzdaten")]
    [VdiDisplayName(17, @"Indexzeiger auf Satzart 960", false), Description(@"1 bis 2 147 483 647")]
    public int? IndexzeigerAufSatzart960 { get; set; }

    #endregion [Satzdaten] Properties
}
