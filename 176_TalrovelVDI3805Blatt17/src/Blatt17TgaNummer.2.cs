/*
 * Declares the sheet 17 form of the TGA number record by deriving from the shared Blatt01
 * TgaNummer type. The VdiRecord attribute registers it for sheet 17 under record code 800.
 */
namespace Talrovel.VDI3805.Blatt17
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
    using Talrovel.VDI3805.Records.Links;

    [VdiRecord(17, "800", "TGA-Nummer (800)", "110", true, false)]

  public class Blatt17TgaNummer: Talrovel.VDI3805.Blatt01.TgaNummer
  {
    /// <summary>
    /// Browsable(false) keeps this property out of PropertyGrid views, so it is never listed next
    /// to the record's own fields.
    /// </summary>
    [Browsable(false)]
                public Records.TypspezifischeDatenA TypspezifischeDatenA { 
        get{return null;} }
  }
}
