/*
 * Marker entity for a georeferencing point on a floor. Its floor is found lazily from its parent
 * entities and then cached. When the entity is added, it must lie inside a floor frame. If the
 * first such floor already holds another reference point, the user is asked whether to delete it.
 * Answering yes erases the others and accepts the new point; answering no rejects the new point.
 * It is drawn by ReferencePointSymbol.
 */
using Talrovel.Common.Exceptions;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Teigha.DatabaseServices;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Entities.Building
{
  /// <summary>
  /// Dummy entity zum Erstellen eines Referenzpunktes um Pläne zu georeferenzieren
  /// </summary>
  [CadEntityRegistration("Referenzpunkt", "Referenzpunkt", "DEND_METADATEN")]
  public class ReferencePointEntity : CadEntity
  {
    [XmlIgnore]
    [Browsable(false)]
    private readonly System.Lazy<IEnumerable<EtagenEntity>> _etagen;

    public ReferencePointEntity()
    {
      // Parent floors are looked up on the first access to Value and then cached for the life of
      // this object.
      _etagen = new System.Lazy<IEnumerable<EtagenEntity>>(GetEtagenEntites);
    }

    /// <summary>
    /// Gibt die Mitte des Referenzpunktes zurück
    /// </summary>
    public Point3d CenterPoint
    {
      get
      {
        // Assumes the CAD object is a block reference, as the symbol builds it.
        return (GetCadObject() as CadBlockReference).CenterPoint;
      }
    }

    /// <summary>
    /// Gets the floor entity this reference point is placed on.
    /// </summary>
    [XmlIgnore]
    [Browsable(false)]
    public EtagenEntity Etage
    {
      // First throws if the point has no parent floor.
      get { return _etagen.Value.First(); }
    }

    private IEnumerable<EtagenEntity> GetEtagenEntites()
    {
      return GetParentEntities<EtagenEntity>();
    }

    public override bool OnEntityAdded()
    {
      
      // Rejects placement outside any floor frame by throwing a user-facing exception.
      if (!_etagen.Value.Any())
      {
        throw new InvalidUserOperationException("Bitte platzieren Sie den Referenzpunkt innerhalb eines Etagenrahmens.");
      }

      //Zugehörigen Etagenreferenzpunkt holen
      var toRemove = _etagen.Value
        .First()
        .GetChildEntities<ReferencePointEntity>()
        .Where(item => item.Handle != Handle)
        .ToList();

      // The list holds the other reference points in the first floor, excluding this one by
      // handle.
      if (toRemove.Count > 0)
      {
        var choice = StudioDialogs.ShowMessageBox("Der Etagenrahmen enthält bereits einen Referenzpunkt. Soll der vorhandene Referenzpunkt gelöscht werden?",
              "Frage",
              TalrovelMessageBoxButton.YesNo,
              TalrovelMessageBoxImage.Question,
              TalrovelMessageBoxResult.No);

        // Yes erases every other point and keeps the new one; No returns false and keeps the
        // existing point.
        if (choice == TalrovelMessageBoxResult.Yes)
        {
          toRemove.ForEach(item => item.Erase());
          return true;
        }

        return false;
      }

      return true;
    }

    public override ICadSymbol CreateSymbol()
    {
      return new ReferencePointSymbol();
    }
  }
}
