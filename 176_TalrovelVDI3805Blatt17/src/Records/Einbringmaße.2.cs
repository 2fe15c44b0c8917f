/*
 * Models the 710.12 record of sheet 17, which holds a product's handling and installation
 * dimensions. Numeric fields are nullable, so a blank field stays null rather than becoming zero.
 * The Category, VdiDisplayName and Description attributes give each property its display group,
 * field position, label, unit and hint.
 */
namespace Talrovel.VDI3805.Blatt17.Records
{
  using Talrovel.VDI3805.Attributes;
  using System.ComponentModel;

  using System.ComponentModel.DataAnnotations;
    using Talrovel.VDI3805.Blatt01.Records;
    using Talrovel.VDI3805.Records;

  using Talrovel.VDI3805.Records.RecordLinks;

  using Talrovel.VDI3805.Languages;
  using Talrovel.VDI3805.Math;
  using Talrovel.VDI3805.Encodings;
  using Talrovel.VDI3805.Blatt01;
  using Talrovel.VDI3805.Records.Links;

    [VdiRecord(17, "710.12", "Einbringmaße (710.12)", "700", false, false)]

  public class Einbringmaße: Vdi3805RecordIndexed
  {
        /// <summary>
        /// This code decides which dimensions apply. Per the Description text, kind 3, the tilt
        /// measure, uses only Höhe, so Länge and Breite may be left empty for it.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Art der Maße", false)]
                [Description("1 = Einbringmaße; 2 = Aufstellmaße; 3 = Kippmaß (nur Höhe)")]
    public int? ArtDerMaße { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(4, "Länge", "mm", false)]
                 
    public double? Länge { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(5, "Breite", "mm", false)]
                 
    public double? Breite { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "Höhe", "mm", false)]
                 
    public double? Höhe { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(7, "Beschreibung", false)]
                 
    public string Beschreibung { get; set; }

        /// <summary>
        /// This is the net mass in kg, not the gross or shipping weight.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Masse (netto)", "kg", false)]
                 
    public double? Masse { get; set; }

    [Browsable(false)]
                public VentilGrunddaten ParentRecord { 
        get{return null;} }
  }
}
