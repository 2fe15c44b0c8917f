/*
 * Models the 710.71 accessory vector of sheet 17, with one entry per accessory under a 710.07
 * record. Each entry links to a type 900 accessory record, gives how many are needed per fitting
 * or assembly, and marks the accessory as optional or fixed.
 */
namespace Talrovel.VDI3805.Blatt17.Records
{
  using Talrovel.VDI3805.Attributes;
  using System.ComponentModel;
  using System.ComponentModel.DataAnnotations;
    using System;
    using Talrovel.VDI3805.Blatt01.Records;
    using Talrovel.VDI3805.Records;

  using Talrovel.VDI3805.Records.RecordLinks;

  using Talrovel.VDI3805.Languages;
  using Talrovel.VDI3805.Math;
  using Talrovel.VDI3805.Encodings;
  using Talrovel.VDI3805.Blatt01;
  using Talrovel.VDI3805.Records.Links;

    [VdiRecord(17, "710.71", "Zubehörvektor (710.71)", "710.07", false, false)]

  public class ZubehörVektor: Vdi3805RecordIndexed
  {
    #region Protected Methods

        protected override void InitializeProperties()
    {
    }
    #endregion

        /// <summary>
        /// Per the Description, indexes start at 1. Because the setter is private, only this class
        /// can set the link.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Index auf Satzart 900 (Zubehör)", false)]
                [Description("1 bis 2147483647")]
    public RecordLink Index900 { get; private set; }

        /// <summary>
        /// The Description gives a range of 1 to 2147483647, yet the value is held as a nullable
        /// double.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Multiplikator je Armatur bzw. Baugruppe", false)]
                [Description("1 bis 2147483647")]
    public double? Multiplikator { get; set; }

        /// <summary>
        /// The expected values are "o" for optional or "f" for fixed. Because the value is held as
        /// a string, any other text is still accepted by this property.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Kennung", false)]
                [Description("o=optional; f=fest")]
    public string Kennung { get; set; }

    [Browsable(false)]
                public ZubehörAlsF ParentRecord { 
        get{return null;} }

  }
}
