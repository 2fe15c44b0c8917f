using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Core.EntityModel.Heating.Logic;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Interface.DHCI;
using Talrovel.Interface.Global;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Daten;
using Teigha.Geometry;

using Talrovel.Studio.CadApi.DwgDocumentProvider;
namespace Talrovel.Studio.Heizlast.Dhci {

  /// <summary>
  /// Extension helpers that map between DHCI heating-surface data and CAD entities, numbers and
  /// object links.
  /// </summary>
  public static class DhciExtensions {

    /// <summary>
    /// Calculates the position of the Heizfläche based on its points.
    /// </summary>
    /// <param name="item">The Heizfläche in Dhci format</param>
    /// <returns>The position</returns>
    public static Point3d GetHeizflaechenPosition(this IDHCIObjHeizflaechenBasisDaten item) {
      // The position is the plain average of the corner points, with Z fixed to 0. For example,
      // (0,0), (2,0), (2,4) and (0,4) give (1,2,0). If Count is 0, the result is NaN.
      double x = 0;
      double y = 0;
      for (int i = 0; i < item.Count; i++) {
        x += item.GetCoordX(i);
        y += item.GetCoordY(i);
      }

      x /= item.Count;
      y /= item.Count;
      return new Point3d(x, y, 0);
    }

    /// <summary>
    /// Creates a Heizflaechen number based on the data coming from the dhci.
    /// </summary>
    /// <param name="item">the Heizfläche in dhci format</param>
    /// <returns>A heizfläche number</returns>
    public static HeizflaechenNummer CreateHeizflaechenNummer(this IDHCIObjHeizflaechenBasisDaten item) {
      // Uses the heat-load document id that is stored on the DHCI item itself.
      return CreateHeizflaechenNummer(item, item.HLDocumentId);
    }

    /// <summary>
    /// Creates a Heizflaechen number based on the data coming from the dhci.
    /// </summary>
    /// <param name="item">the Heizfläche in dhci format</param>
    /// <returns>A heizfläche number</returns>
    public static HeizflaechenNummer CreateHeizflaechenNummer(this IDHCIObjHeizflaechenBasisDaten item, Guid documentGuid) {
      return new HeizflaechenNummer(
        documentGuid,
        item.Einheit,
        item.Etage.ToString(),
        item.RaumNummer,
        item.HeizflaechenIndex
      );
    }

    /// <summary>
    ///   Erstellt aus den Daten des DHCI-Objektes eine Heizflächennummer, welche sowohl die DokumentGuid des Raumdokuments als auch
    ///   die Dokumentguid der gelinkt Heizfläche beinhaltet.
    /// </summary>
    /// <param name="item">Das DHCI-Heizfläche</param>
    /// <param name="documentGuid">Die Guid des Dokumentes, indem die gelinkte Heizfläche eingebunden ist.</param>
    /// <param name="rootDocumentGuid">Die Guid des RaumDokuments</param>
    /// <returns>Eine Heizflächennummer</returns>
    public static HeizflächenNummerMitDocumentGuid CreateHeizflächenNummerMitDokumentGuid(this IDHCIObjHeizflaechenBasisDaten item, Guid documentGuid, Guid rootDocumentGuid) {
      return new HeizflächenNummerMitDocumentGuid(
        rootDocumentGuid,
        documentGuid,
        item.Einheit,
        item.Etage.ToString(),
        item.RaumNummer,
        item.HeizflaechenIndex
      );
    }

    /// <summary>
    /// Gibt an, dass die Heizfläche im ausgewählten DOM liegt
    /// </summary>
    /// <param name="item"></param>
    /// <param name="cadDocument"></param>
    /// <param name="etagenEntities"></param>
    /// <param name="raumEntityHandles"></param>
    /// <returns></returns>
    public static bool IsHeizflaecheSelected(this IDHCIObjHeizflaechenBasisDaten item, IDrawing cadDocument, IEnumerable<EtagenEntity> etagenEntities, IEnumerable<CadHandle> raumEntityHandles) {
      // A heating surface counts as selected if its room is selected directly, or if its room lies
      // on a selected floor.
      var handle = new CadHandle(item.RoomId);
      var isSelected = raumEntityHandles.Contains(handle);

      if(!isSelected) {
        // The room can be missing from this drawing. In that case the floor check yields false.
        RaumEntity raumEntity = cadDocument.GetEntityRepository().GetEntity<RaumEntity>(handle);
        isSelected = etagenEntities.Any(etagenEntity =>
          raumEntity != null && raumEntity.IsChildOf(etagenEntity));
      }

      return isSelected;
    }

    /// <summary>
    /// Erstellt eine string representation für die <see cref="IDHCIObjHeizflaechenBasisDaten" />
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public static string AsString(this IDHCIObjHeizflaechenBasisDaten item) {
      return $"{item.RaumBezeichnung} {CreateHeizflaechenNummer(item)}";
    }

    /// <summary>
    /// Creates a list of <see cref="Point3d"/>from a <see cref="IDHCIObjDFBtl"/> item.
    /// </summary>
    /// <param name="item">The dhci object</param>
    /// <returns>The list of <see cref="Point3d"/></returns>
    public static Point3d[] CreatePoints(this IDHCIObjDFBtl item) {
      var points = new Point3d[item.Count];
      for(int i = 0; i < item.Count; i++) {
        points[i] = new Point3d(item.GetCoordX(i), item.GetCoordY(i), item.GetCoordZ(i));
      }
      return points;
    }

    public static Guid GetDocumentGuid(this IDocument document) {
      return document.ObjectRepository.GetObject<CadDocumentGuid>("", true).Guid;
    }

    public static IEnumerable<ObjectLink> CreateObjectLinks(this IDHCIObjHeizflaechenBasisDaten dhciHeizfläche) {
      return ObjectLink.CreateObjectLinks(dhciHeizfläche.Ids);
    }

    /// <summary>
    /// Setzt die Zuordnung der dieser Heizfläche
    /// </summary>
    /// <param name="dhciHeizflaeche"></param>
    /// <param name="heizflaechenEntity"></param>
    /// <param name="erlaubeMehrfachZuordnungen">
    /// Gibt an, ob das Entfernen von Zuordnungen anhand von ObjectLinkes erlaubt wird. Muss besonders bei
    /// Lüfterzuordnung ausgeführt werden
    /// </param>
    public static void ResetZuordnung(this IDHCIObjHeizflaechenBasisDaten dhciHeizflaeche, HeizflaechenBasisEntity heizflaechenEntity, bool erlaubeMehrfachZuordnungen) {

      // Ids holds "|"-separated object links. This method clears the assignments of every linked
      // entity and keeps only the links that were skipped.
      var dhciZuordnungen = dhciHeizflaeche.GetIdsAsStringArray();

      if(dhciZuordnungen.Length == 0)
        return;

      var dontDelete = "";
      foreach(var objectLinkAsString in dhciZuordnungen) {
        try {
          var cadDocument = HeizflaechenProvider.GetInstance().GetCadDocument(objectLinkAsString);
          // With multiple assignments allowed, links into other drawings are kept and left
          // untouched.
          if(erlaubeMehrfachZuordnungen && (object)cadDocument.Drawing != heizflaechenEntity.Drawing) {
            // The kept link is prepended, which leaves a trailing "|" that is trimmed after the
            // loop.
            dontDelete = string.Join("|", objectLinkAsString, dontDelete);
            continue;
          }

          var objectLink = ObjectLink.CreateObjectLink(objectLinkAsString);
          var otherHeizflaechenEntity = cadDocument.Drawing.GetEntityRepository().GetEntity<HeizflaechenBasisEntity>((CadHandle)objectLink.ObjectId);
          if(otherHeizflaechenEntity == null)
            continue;
          if(otherHeizflaechenEntity.Zugeordnet) {
            // The DHCI side is reset before the entity's own assignment.
            otherHeizflaechenEntity.ResetDhciZuordnung(cadDocument);
            otherHeizflaechenEntity.ResetZuordnung();
          }

          otherHeizflaechenEntity.UpdateDrawing();
        }catch(FormatException) {
          //Heizflaechen ID nicht parsbar, wird übersprungen
        }catch(KeyNotFoundException) {
          //Heizflaechen lässt sich anhand Doc Guid nicht finden, möglicherweise wurde sie schon gelöscht
        }
      }

      if(dontDelete.EndsWith("|")) {
        dontDelete = dontDelete.Remove(dontDelete.Length - 1);
      }

      // Every link that was not kept is dropped. If nothing was kept, Ids becomes empty.
      ((DHCIObjHeizflaechenBasisDaten)dhciHeizflaeche).Ids = dontDelete;
    }

    public static BauteilTyp GetBauteilTyp(this IDHCIObjBtlBase dhciBauteil) {
      // Value throws if the type string is not recognised.
      return BauteilTypExtensions.GetTypeFromString(dhciBauteil.BtlType).Value;
    }

    public static BauteilTyp GetBauteilTyp(this IDHCIObjDFBtl dhciBauteil) {
      return BauteilTypExtensions.GetTypeFromString(dhciBauteil.BtlType).Value;
    }

    /// <summary>
    /// Gibt die Members id als Array zurück. Der Separator ist <c>"|"</c>
    /// </summary>
    /// <param name="dhciHeizfläche"></param>
    /// <returns></returns>
    public static string[] GetIdsAsStringArray(this IDHCIObjHeizflaechenBasisDaten dhciHeizfläche) {
      // Null or empty Ids gives an empty array, not an array holding one empty string.
      if(string.IsNullOrEmpty(dhciHeizfläche.Ids)) {
        return new string[0];
      }

      return dhciHeizfläche.Ids.Split('|');
    }

    /// <summary>
    /// Fügt die <see cref="ObjectLink"/> der Eigenschaft <see cref="IDHCIObjHeizflaechenBasisDaten.Ids"/> hinzu.
    /// </summary>
    /// <param name="dhciHeizfläche"></param>
    /// <param name="objectLink">
    /// Objektlink
    /// </param>
    public static void AddObjectLink(this IDHCIObjHeizflaechenBasisDaten dhciHeizfläche, ObjectLink objectLink) {
      // Appends with a "|" separator. The same link is not checked for, so it can be added twice.
      ((DHCIObjHeizflaechenBasisDaten)dhciHeizfläche).Ids = !string.IsNullOrEmpty(dhciHeizfläche.Ids) ? dhciHeizfläche.Ids + "|" + objectLink : objectLink.ToString();
    }

    public static void EraseId(this IDHCIObjHeizflaechenBasisDaten dhciHeizflaeche, ObjectLink objectLink) {
      var ids = dhciHeizflaeche.GetIdsAsStringArray();

      // Removes every entry that exactly matches the link's string form, including duplicates.
      ids = ids.Where(id => id != objectLink.ToString())
        .Select(id => id)
        .ToArray();
      ((DHCIObjHeizflaechenBasisDaten)dhciHeizflaeche).Ids = String.Join("|", ids);
    }

    /// <summary>
    /// Erstellt für ein <see cref="ObjectLink"/> die Member-ID der @DHCI für eine <see cref="HeizflaechenBasisEntity"/>.
    /// </summary>
    /// <param name="objectLink"></param>
    /// <param name="documentGuid">
    /// Die ID des Dokuments der <see cref="HeizflaechenBasisEntity"/>  (Raum-Fan). Bei Fan-Fan-Zuordnungen ist sie <c>null</c>,
    /// da dann eine vollständige Member-ID erzeugt werden muss.
    /// </param>
    /// <returns>Die Member-ID</returns>
    public static string CreateDhciId(this ObjectLink objectLink, Guid? documentGuid) {
      // When the link points into the given document, only ";" followed by the object id is
      // written. Otherwise the full link is written, for example for assignments between two fans.
      return documentGuid.HasValue && objectLink.DocumentId == documentGuid.Value
        ? ";" + objectLink.ObjectId
        : objectLink.ToString();
    }
  }
}
