/*
 * Wraps a VectorDraw vdDocument as the CAD drawing. The constructor builds the block, object,
 * xref, layer, line-type and text-style repositories around this instance. It also wires the
 * document's add events, and through a VectorDrawEventQueue its modify events, to the drawing's
 * modified, erased and changed notifications. Geometry goes through DrawingInfo.DrawingScale:
 * values written into the document are multiplied by it, and bounding boxes read back are divided
 * by it. Primitives find their adapter type in a static table, while figures read back from the
 * document pick an adapter by exact type. Undo, redraw and action freezing are passed to the
 * document as begin/end and disable/enable pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.CadApi.VectorDraw.Adapters;
using Talrovel.Messages.Contracts;
using Teigha.Geometry;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Core.CadApi.VectorDraw
{
  /// <summary>
  /// Konvertiert riesige DWGs in ein VectorDraw <see cref="IDrawing"/>
  /// </summary>
  public class VectorDrawDrawing : Drawing
  {
    #region Static fields
    /// <summary>
    /// Mapping zwischen einem Cad Object Typen und dem entsprechenden <see cref="GraphicPrimitiveAdapter" />
    /// </summary>
    private static readonly Dictionary<Type, Type> Adapters = new Dictionary<Type, Type>();

    #endregion Static fields

    #region Other fields

    /// <summary>
    /// Property names that still raise the per-object modified event but never raise
    /// DrawingChanged; the check against this list is case-sensitive, unlike the
    /// HighLight/ShowGrips comparisons in the modify handler.
    /// </summary>
    private readonly string[] _ignoreModifiedProperties = { "ActiveLayer", "ActiveLayOut", "HighLight", "ShowGrips" };

    #endregion Other fields

    #region Constructors and Destructors
    /// <summary>
    /// Fills the shared adapter table once per process, before any instance or static member is
    /// used. RegisterAdapters uses Dictionary.Add, so a second call throws ArgumentException on the
    /// first duplicate key.
    /// </summary>
    static VectorDrawDrawing()
    {
      RegisterAdapters();
    }

    /// <summary>
    /// Erstellt eine neue Instanz der <see cref="VectorDrawDrawing" /> Klasse.
    /// </summary>
    /// <param name="vdDocument">Das Vectordraw Dokument, welches die Zeichnung repräsentiert.</param>
    /// <param name="drawingInfo">Zusätzliche Infos zu dieser Zeichnung.</param>
    public VectorDrawDrawing(vdDocument vdDocument,
                             IDrawingInfo drawingInfo)
    {
      VdDocument = vdDocument;
      // Tooltips are switched on for every document wrapped by this class, as a side effect of
      // construction.
      vdDocument.EnableToolTips = true;
      // The repositories all receive this instance, so the properties set above must not depend on
      // any of them.
      Blocks = new VectorDrawBlockCollection(this);
      CadObjects = new VectorDrawCadObjectRepository(this);
      CadXrefs = new VectorDrawXrefRepository(this);
      DrawingInfo = drawingInfo;
      Layers = new VectorDrawLayerRepository(this);
      LineTypes = new VectorDrawLineTypeRepository(this);
      TextStyles = new VectorDrawTextStyleRepository(this);

      // Added items raise modified and changed notifications directly; modify events instead go
      // through the queue below, which holds them back while a CmdMove action runs.
      vdDocument.OnAfterAddItem += vdDocument_OnAfterAddItem;
      // The queue is not stored in a field. It stays alive only through its subscriptions on
      // vdDocument, and it forwards modify events to the handler wired on the next line.
      VectorDrawEventQueue eventQueue = new VectorDrawEventQueue(vdDocument);
      eventQueue.OnAfterModifyObject += _vectorDrawEventQueue_OnAfterModifyObject;
    }
    #endregion Constructors and Destructors

    #region Public Properties

    /// <inheritdoc />
    public override IDrawingInfo DrawingInfo { get; }

    /// <summary>
    /// Gibt das zugrunde liegende VectorDraw Dokument zurück
    /// </summary>
    public vdDocument VdDocument { get; }
    #endregion Public Properties

    #region Other Properties

    #endregion Other Properties

    #region Public Methods and Operators

    #region Überschriebene Methoden

    /// <summary>
    /// Registriert die Adapter der GraphicPrimitives in einem Dictionary
    /// </summary>
    public static void RegisterAdapters()
    {
      // Keys are matched by exact runtime type in GetAdapter, so a subclass of one of these
      // primitives has no entry and makes GetAdapter throw. Each adapter type needs a public
      // parameterless constructor for Activator.CreateInstance.
      Adapters.Add(typeof(CadArc), typeof(VectorDrawArc));
      Adapters.Add(typeof(CadLine), typeof(VectorDrawLine));
      Adapters.Add(typeof(CadCircle), typeof(VectorDrawCircle));
      Adapters.Add(typeof(CadEllipse), typeof(VectorDrawEllipse));
      Adapters.Add(typeof(CadPolyLine), typeof(VectorDrawPolyLine));
      Adapters.Add(typeof(CadBlockReference), typeof(VectorDrawBlockReference));
      Adapters.Add(typeof(CadText), typeof(VectorDrawText));
      Adapters.Add(typeof(CadMultiText), typeof(VectorDrawMultiText));
      Adapters.Add(typeof(CadAttribute), typeof(VectorDrawAttribute));
      Adapters.Add(typeof(CadPoint), typeof(VectorDrawPoint));
      Adapters.Add(typeof(CadHatch), typeof(VectorDrawHatch));
      Adapters.Add(typeof(CadLeader), typeof(VectorDrawLeader));
      Adapters.Add(typeof(CadRect), typeof(VectorDrawRect));
      Adapters.Add(typeof(CadInfiniteLine), typeof(VectorInfiniteDrawLine));
      Adapters.Add(typeof(CadGraphicObjectCollection), typeof(VectorDrawGraphicObjectCollection));
    }

    /// <inheritdoc />
    public override void AddBitmap(string fileName,
                                   Point3d insertionPointBottomLeft,
                                   double imageWidthInMeter,
                                   double rotation)
    {
      // The insertion point and width are multiplied by DrawingScale. The rotation is negated
      // before conversion to radians. Example: rotation 90 and width 2 at scale 1000 give -π/2
      // radians and a width of 2000.
      vdImage vdImage = new vdImage
      {
        InsertionPoint = insertionPointBottomLeft.MultiplyBy(DrawingInfo.DrawingScale).AsVdrawPoint(),
        Width = imageWidthInMeter * DrawingInfo.DrawingScale,
        Rotation = CadMath.DegToRad(-rotation)
      };

      // The image is bound to the document and given its defaults before the definition and layer
      // are set, then added to the active layout's entities.
      vdImage.SetUnRegisterDocument(VdDocument);
      vdImage.setDocumentDefaults();
      vdImage.ImageDefinition = VdDocument.Images.Add(fileName);
      vdImage.Layer = VdDocument.Layers.Standard;
      VdDocument.ActionLayout.Entities.AddItem(vdImage);
    }

    /// <summary>
    /// CadDocuments unterstützen keine Custom Settings. 
    /// </summary>
    /// <param name="key">Der Key</param>
    /// <param name="value">Der Value</param>
    public override void AddCustomValue(string key, string value)
    {
      throw new NotSupportedException();
    }

    /// <inheritdoc />
    public override bool BeginUndoBlock()
    {
      // Opens an undo group that EndUndoBlock closes. The result reports whether the document
      // accepted the command.
      return VdDocument.CommandAction.Undo("BEGIN");
    }

    /// <inheritdoc />
    public override CadFilter CreateFilter()
    {
      return new VectorDrawFilter(this);
    }

    /// <inheritdoc />
    public override void DisableRedrawAndActions()
    {
      // EnableRedrawAndActions clears these two flags in reverse order.
      VdDocument.DisableRedraw = true;
      VdDocument.FreezeActions = true;
    }

    /// <inheritdoc />
    public override void DisableUndo()
    {
      // Pushes a disabled state onto the undo-enable stack; every call needs a matching EnableUndo
      // pop to restore the earlier state.
      VdDocument.UndoHistory.PushEnable(false);
    }

    /// <inheritdoc />
    public override void EnableRedrawAndActions()
    {
      VdDocument.FreezeActions = false;
      VdDocument.DisableRedraw = false;
    }

    /// <inheritdoc />
    public override void EnableUndo()
    {
      VdDocument.UndoHistory.PopEnable();
    }

    /// <inheritdoc />
    public override bool EndUndoBlock()
    {
      return VdDocument.CommandAction.Undo("END");
    }

    /// <inheritdoc />
    public override bool ExplodeHandle(string handle,
                                       bool eraseOriginal = true)
    {
      // Returns false, without opening an undo group, when the handle matches no figure.
      vdFigure figure = VdDocument.FindFromHandle(new vdHandle(handle), typeof(vdFigure)) as vdFigure;

      if (figure == null)
        return false;

      bool undoGroupOpen = false;
      try
      {
        VdDocument.UndoHistory.StoreUndoGroup(true, "EXPLODE");
        undoGroupOpen = true;

        // The original is marked deleted inside the undo group, so undoing the group also brings
        // it back. With eraseOriginal false the original stays and the parts are added beside it.
        figure.Deleted = eraseOriginal;
        // Each exploded part is added to the active layout and invalidated so it is redrawn.
        foreach (vdFigure addedFigure in figure.Explode())
        {
          VdDocument.ActionLayout.Entities.AddItem(addedFigure);
          addedFigure.Invalidate();
        }

        VdDocument.UndoHistory.StoreUndoGroup(false, "EXPLODE");
        undoGroupOpen = false;
      }
      catch (Exception)
      {
        // Any failure during the explode reports false. An open undo group is closed and undone,
        // so parts added before the failure are removed and the original is restored.
        if (undoGroupOpen)
        {
          VdDocument.UndoHistory.StoreUndoGroup(false, "EXPLODE");
          VdDocument.CommandAction.Undo("");
        }
        return false;
      }

      return true;
    }

    /// <inheritdoc />
    public override GraphicPrimitiveAdapter GetAdapter(GraphicPrimitive graphicObject,
                                                       double scaleFactor)
    {
      Type adapterType;
      // Looks up the exact runtime type of the primitive. A new adapter is created on each call
      // and bound to the primitive and scale factor. If the created object is not a
      // GraphicPrimitiveAdapter, the result is null; if no entry exists, a TalrovelException is
      // thrown.
      if (Adapters.TryGetValue(graphicObject.GetType(), out adapterType))
      {
        GraphicPrimitiveAdapter graphicPrimitiveAdapter = Activator.CreateInstance(adapterType) as GraphicPrimitiveAdapter;

        if (graphicPrimitiveAdapter == null)
          return null;
        graphicPrimitiveAdapter.GraphicPrimitive = graphicObject;
        graphicPrimitiveAdapter.ScaleFactor = scaleFactor;
        return graphicPrimitiveAdapter;
      }

      throw new TalrovelException(DitaText.Create_Deprecated(
        $"{"Kein"} {graphicObject.GetType().Name} {"Adapter verfügbar für"} {GetType().Name}", "INTERNAL_MissingGraphicAdapter"));
    }

    /// <inheritdoc />
    public override BoundingBox GetBoundingBox(string cadHandle)
    {
      // Throws ArgumentException both when the handle is unknown and when the object has no
      // figure. The box is flattened to z = 0 and divided by DrawingScale, the inverse of the
      // scaling applied when adding content.
      CadGraphicObject cadGraphicObject = CadObjects.TryGetCadObject(cadHandle);
      if (cadGraphicObject == null || cadGraphicObject.Figure == null)
        throw new ArgumentException("Die Boundingbox des Zeichnungsobjekts mit dem Handle " + cadHandle + " konnte nicht ermittelt werden.");
      Box box = ((vdFigure)cadGraphicObject.Figure).BoundingBox;
      BoundingBox boundingBox = new BoundingBox(new Point3d(box.Left, box.Bottom, 0),
                                                new Point3d(box.Right, box.Top, 0));
      return boundingBox.DivideBy(DrawingInfo.DrawingScale);
    }

    /// <summary>
    /// CadDocuments unterstützen keine Custom Settings.
    /// </summary>
    /// <param name="key">Der Key</param>
    /// <returns>Der Value</returns>
    public override string GetCustomValue(string key)
    {
      throw new NotSupportedException();
    }

    /// <inheritdoc />
    public override BoundingBox GetDrawingExtends()
    {
      // Measures the model-space entities only. Returns null rather than a box when the result is
      // empty, infinite or NaN, so callers must check for null. Example: an empty model gives
      // null.
      Box box = VdDocument.Document.Model.Entities.GetBoundingBox(true, true);
      if (box.IsEmpty || box.IsInfinity || box.IsNaN)
        return null;

      Point3d min = new Point3d(box.Left, box.Bottom, 0);
      Point3d max = new Point3d(box.Right, box.Top, 0);
      return new BoundingBox(min.DivideBy(DrawingInfo.DrawingScale), max.DivideBy(DrawingInfo.DrawingScale));
    }

    /// <inheritdoc />
    public override BoundingBox GetTextBoundingBox(string text,
                                                   double textHeigt,
                                                   string textStyleId)
    {
      vdDocument doc = VdDocument.Document;
      // The text style must already exist in the document; otherwise InvalidCadTextStyleException
      // is thrown.
      vdTextstyle textstyle = doc.TextStyles.FindName(textStyleId);
      if (textstyle == null)
        throw new Exceptions.InvalidCadTextStyleException("Für die IDrawing-Methode GetTextBoundingBox() muss sich der Textstyle: " + textStyleId + " in Zeichnung befinden.");

      // A temporary text is bound to the document only to measure it and is never added to an
      // entity collection. The height is used as given, and this method divides by no
      // DrawingScale.
      vdText vdText = new vdText();
      vdText.SetUnRegisterDocument(doc);
      vdText.setDocumentDefaults();
      vdText.Style = textstyle;
      vdText.TextString = text;
      vdText.Height = textHeigt;
      vdText.Update();
      return vdText.BoundingBox.AsCadBoundingBox();
    }

    /// <inheritdoc />
    public override bool UndoLastOperation()
    {
      // The undo runs inside an IgnoreCadDocumentModificationsSection, which is disposed as soon
      // as the undo returns.
      using (new CodeSections.IgnoreCadDocumentModificationsSection(this, false))
        return VdDocument.CommandAction.Undo("");
    }

    /// <summary>
    /// Wenn die Zeichnung als Objekt nicht mehr im DOC vorhanden ist (gelöschtes Handle),
    /// dann wird <see langword="null" /> zurückgegeben.
    /// </summary>
    internal vdFigure FindFigureFromUndeletedHandle(string handle)
    {
      if (handle == null)
        return null;

      // Looks up through VdDocument.Document. Figures that still exist but are flagged Deleted are
      // treated the same as unknown handles.
      vdFigure fig = VdDocument.Document.FindFromHandle(new vdHandle(handle), typeof(vdFigure)) as vdFigure;
      if (fig == null || fig.Deleted)
        return null;
      return fig;
    }

    /// <summary>
    /// Chooses an adapter by exact figure type and returns null for any other type, including
    /// subclasses. The adapter gets DrawingScale as its scale factor, and doNotUseScaleFactor is
    /// passed on unchanged. The block filter passes true and the normal filter passes false.
    /// </summary>
    internal CadGraphicObject TryCreateCadObjectFromFigure(vdFigure figure,
                                                           bool doNotUseScaleFactor)
    {
      VectorDrawAdapter adapter;

      if (figure.GetType() == typeof(vdInsert))
      {
        adapter = new VectorDrawBlockReference();
      }
      else if (figure.GetType() == typeof(vdLine))
      {
        adapter = new VectorDrawLine();
      }
      else if (figure.GetType() == typeof(vdCircle))
      {
        adapter = new VectorDrawCircle();
      }
      else if (figure.GetType() == typeof(vdEllipse))
      {
        adapter = new VectorDrawEllipse();
      }
      else if (figure.GetType() == typeof(vdPolyline))
      {
        adapter = new VectorDrawPolyLine();
      }
      else if (figure.GetType() == typeof(vdRect))
      {
        adapter = new VectorDrawRect();
      }
      else if (figure.GetType() == typeof(vdText))
      {
        adapter = new VectorDrawText();
      }
      else if (figure.GetType() == typeof(vdMText))
      {
        adapter = new VectorDrawMultiText();
      }
      else if (figure.GetType() == typeof(vdAttribDef))
      {
        // Attribute definitions map to the same adapter used for CadAttribute.
        adapter = new VectorDrawAttribute();
      }
      else if (figure.GetType() == typeof(vdPoint))
      {
        adapter = new VectorDrawPoint();
      }
      else if (figure.GetType() == typeof(vdPolyhatch))
      {
        adapter = new VectorDrawHatch();
      }
      else if (figure.GetType() == typeof(vdLeader))
      {
        adapter = new VectorDrawLeader();
      }
      else if (figure.GetType() == typeof(vdArc))
      {
        adapter = new VectorDrawArc();
      }
      else if (figure.GetType() == typeof(vdInfinityLine))
      {
        adapter = new VectorInfiniteDrawLine();
      }
      else
      {
        return null;
      }

      adapter.ScaleFactor = DrawingInfo.DrawingScale;
      return adapter.CreateGraphicObject(this, figure, doNotUseScaleFactor);
    }
    #endregion Überschriebene Properties
    #endregion Überschriebene Methoden

    #region Other Methods
    

    /// <summary>
    /// Handles modify events forwarded by the event queue. Senders that are not figures, or have no
    /// layer, are ignored, as are HighLight and ShowGrips in any letter case. A Deleted change
    /// raises the erased event; every other property raises modified. DrawingChanged additionally
    /// needs BlockModifyEvents to be false and the property to be absent from
    /// _ignoreModifiedProperties. Example: ActiveLayer raises modified but not DrawingChanged.
    /// </summary>
    private void _vectorDrawEventQueue_OnAfterModifyObject(object sender, string propertyname)
    {
      vdFigure figure = sender as vdFigure;
      if (figure?.Layer != null
          && string.Compare(propertyname, "HighLight", true) != 0 &&
          string.Compare(propertyname, "ShowGrips", true) != 0)
      {
        if (string.Compare(propertyname, "Deleted", true) != 0)
          OnDrawingObjectModified(figure.Handle.ToStringValue(), figure.Layer.Name);
        else
          OnDrawingObjectErased(figure.Handle.ToStringValue(), figure.Layer.Name);

        if (!BlockModifyEvents && !_ignoreModifiedProperties.Contains(propertyname))
        {
          OnDrawingChanged();
        }
      }
    }

    /// <summary>
    /// Modified is raised only for figures whose layer has a non-empty name. DrawingChanged is
    /// raised for every added item, figure or not, and is not gated by BlockModifyEvents.
    /// </summary>
    private void vdDocument_OnAfterAddItem(object obj)
    {
      vdFigure figure = obj as vdFigure;
      if (!string.IsNullOrEmpty(figure?.Layer?.Name))
        OnDrawingObjectModified(figure.Handle.ToStringValue(), figure.Layer.Name);
      OnDrawingChanged();
    }

    #endregion Other Methods
  }
}
