using System;
using System.Xml.Serialization;
using Talrovel.Core.EntityModel.Enities;

// Model Code

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal {

  // ---------------------------------------------------------------------

  /// <summary>
  /// Summary description for VirtuellerBodenEntity.
  /// </summary>
  [Serializable]
  [CadEntityRegistration(
    "VirtuellerBodenEntity",
    "Bodendurchbruch/Virtueller Boden",
    new[] { "DEND_HL_BD" }
  )]
  public class VirtuellerBodenEntity : HorizontalesBauteilEntity {
    #region Public methods

    /// <summary>
    /// Shows if the building element is a ceiling or roof
    /// </summary>
    [XmlIgnore()]
    public override bool IsDeckeOrDach => false;

    // A virtual floor is never counted as a ceiling, even though it is a horizontal element.
    [XmlIgnore()]
    public override bool IsDecke => false;

    // Floor openings are modelled as a floor, so code that checks IsBoden treats this element like
    // a real floor.
    [XmlIgnore()]
    public override bool IsBoden => true;
    #endregion Public methods

    #region Construction and Destruction

    // Reports the floor type BD, which matches the floor role set by IsBoden.
    public override BauteilTyp? GetBauteilTyp() {
      return BauteilTyp.BD;
    }

    /// <summary>
    /// Default constructor.
    /// </summary>
    public VirtuellerBodenEntity() {
    }

    #endregion Construction and Destruction
  }

  // ---------------------------------------------------------------------
}
