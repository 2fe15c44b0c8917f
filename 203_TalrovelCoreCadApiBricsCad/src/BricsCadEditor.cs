/*
 * Adapts a BricsCad document to the ICadEditor interface so callers can drive grid, limits,
 * selection, draw order, the UCS, zoom and interactive block insertion without touching the Teigha
 * database API. Most operations open a short transaction, change database or editor state and
 * commit. Interactive insertion is the involved path: TryInsertBlockReference opens a transaction,
 * stores it and the current jig in fields, and hooks key and point-monitor events. Those handlers
 * read the same fields while the drag runs, and the finally block unhooks them. Model coordinates
 * are multiplied by the drawing scale going into the drawing and divided by it coming back.
 */
using Bricscad.ApplicationServices;
using Bricscad.EditorInput;
using Talrovel.Common.Exceptions;
using Talrovel.Core.CadApi.BricsCad.EntityJigs;
using Talrovel.Core.CadApi.BricsCad.Tools;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Application = Bricscad.ApplicationServices.Application;

namespace Talrovel.Core.CadApi.BricsCad
{
 public class BricsCadEditor : ICadEditor
  {
    /// <summary>
    /// Called with the value assigned to IgnorePerspectiveSelectionHandling; this class only
    /// forwards the flag.
    /// </summary>
    private readonly Action<bool> _disablePerspectiveSelection;
    private readonly Document _document;
    private readonly BricsCadDrawing _drawing;
    /// <summary>
    /// Layer names a snapped line must lie on to steer the jig; null means any layer is accepted.
    /// Reset on every TryInsertBlockReference call.
    /// </summary>
    private string[] _allowedLayers;
    /// <summary>
    /// The jig of the insertion currently being dragged; the key and point-monitor handlers act on
    /// it, and PointMonitorHandler does nothing while it is null.
    /// </summary>
    private BlockReferenceJig _curBlockReferenceJig;
    /// <summary>
    /// Transaction of the running TryInsertBlockReference; PointMonitorHandler opens snapped
    /// entities through it, so it is only usable during that call.
    /// </summary>
    private Transaction _curTransaction;
    /// <summary>
    /// When true, a snapped line's layer is passed on to the jig as the layer for the inserted
    /// block.
    /// </summary>
    private bool _insertToCurrentLayer;
    /// <summary>
    /// Name of the running object snap mode system variable, read and restored around a directional
    /// insert.
    /// </summary>
    private const string OsmodeId = "OSMODE";
    /// <summary>
    /// Last key seen by Application_PreTranslateMessage during an insert; reported as cancelKeyCode
    /// when the drag is cancelled.
    /// </summary>
    private Keys KeyCode { get; set; }

    public BricsCadEditor(BricsCadDrawing drawing, Action<bool> disablePerspectiveSelection)
    {
      _drawing = drawing;
  _disablePerspectiveSelection = disablePerspectiveSelection;
      _document = drawing.Document;
      // Properties is built once per editor from the same drawing; AdjustLimits writes its Limits.
      Properties = new BricsCadDocumentProperties(_drawing);
    }
    public IDrawing Drawing => _drawing;

    public bool IgnorePerspectiveSelectionHandling
    {
      set
      {
        _disablePerspectiveSelection.Invoke(value);
      }
    }

        public CadDocumentProperties Properties { get; }

    /// <summary>
    /// A new BricsCadUserActions wrapper is created on every read of this property.
    /// </summary>
    public ICadUserActions UserActions => new BricsCadUserActions(this, _document);

    /// <summary>
    /// This field is true, because the screen drawing is done by bricscad
    /// </summary>
    public bool IsExternalCadEditor => true;

    #region adjust

    /// <summary>
    /// Justiert den Drawing Grid.
    /// </summary>
    /// <param name="gridSpace"></param>
    public void AdjustGrid(double gridSpace = 0.05)
    {
      // The grid step is given in model units and scaled to drawing units, e.g. gridSpace 0.05
      // with drawing scale 100 gives increments of 5 in X and Y.
      Document doc = _drawing.Document;
      Database db = doc.Database;
      double dwgScale = this._drawing.DrawingInfo.DrawingScale;
      double mod = gridSpace * dwgScale;

      using (Transaction tr = db.TransactionManager.StartTransaction())
      {
        // The active viewport record has to be opened for write to change its grid;
        // UpdateTiledViewportsFromDatabase then pushes the changed record to the screen before
        // commit.
        ViewportTableRecord vptr = tr.GetObject(doc.Editor.ActiveViewportId, OpenMode.ForWrite) as ViewportTableRecord;
        vptr.GridIncrements = new Point2d(mod, mod);
        doc.Editor.UpdateTiledViewportsFromDatabase();
        tr.Commit();
      }
    }

    /// <summary>
    /// Ermittelt den zweckmäßigen Darstellungs-Rahmen für das aktuelle Projekt und setzt die Limits.
    /// </summary>
    /// <exception cref="InvalidUserOperationException"></exception>
    public void AdjustLimits()
    {
      // Margin in drawing units added on every side of the combined extents.
      const int toleranz = 3;
      List<CadGraphicObject> cadEntities = this.Drawing.CadObjects.GetCadObjects().ToList();

      // Without any objects, Min and Max below would throw on an empty sequence, so the user gets
      // a readable error instead.
      if (!cadEntities.Any())
      {
        throw new InvalidUserOperationException("Die Zeichnungsgrenzen konnten nicht gesetzt werden, weil die Zeichnung keine relevanten Zeichnungsobjekte enthält.");
      }
      // The limits are the union of all bounding boxes. Boxes (0,0)-(10,5) and (4,-2)-(12,8) give
      // min (0,-2) and max (12,8), and with the margin of 3 the limits become (-3,-5)-(15,11).
      double minX = cadEntities.Select(entity => entity.GetBoundingBox().BottomLeft.X).Min();
      double minY = cadEntities.Select(entity => entity.GetBoundingBox().BottomLeft.Y).Min();
      double maxX = cadEntities.Select(entity => entity.GetBoundingBox().TopRight.X).Max();
      double maxY = cadEntities.Select(entity => entity.GetBoundingBox().TopRight.Y).Max();
      Point3d bottomLeft = new Point3d(minX - toleranz, minY - toleranz, 0);
      Point3d topRight = new Point3d(maxX + toleranz, maxY + toleranz, 0);
      Properties.Limits = new BoundingBox(bottomLeft, topRight);
    }
    #endregion adjust

    #region Selection
    public void ClearMarkersAndHighlights()
    {
      Editor ed = _document.Editor;
      Database db = _document.Database;
      // Only entities on this one layer are treated as markers and highlights; everything on them
      // is erased.
      SelectionFilter f = new SelectionFilter(new TypedValue[] { new TypedValue((int)DxfCode.LayerName, "TalrovelTemporaryLayerId") });

      SelectionSet ss = ed.SelectAll(f).Value;
      // When nothing matches, the method returns here without a transaction and without clearing
      // the pickfirst selection.
      if (ss == null) { return; }
      using (Transaction t = db.TransactionManager.StartTransaction())
      {
        foreach (SelectedObject so in ss)
        {
          t.GetObject(so.ObjectId, OpenMode.ForWrite).Erase();
        }
        t.Commit();
      }
      // The erased objects may still sit in the pickfirst selection, so it is emptied afterwards.
      ed.SetImpliedSelection(new ObjectId[] { });
    }

    public CadHandle[] GetSelectedHandles()
    {
      Editor ed = _document.Editor;
      // Handles are only returned when PICKFIRST is exactly 1; with 0 or any other value the
      // result is an empty array.
      int pickFirst = Convert.ToInt32(Application.GetSystemVariable("PICKFIRST"));

      if (pickFirst != 0)
      {
        if (pickFirst == 1)
        {
          // Die aktuelle Selektion 
          PromptSelectionResult psr = ed.SelectImplied();
          if (psr.Status != PromptStatus.OK)
          {
            return new CadHandle[] { };
          }
          // Each selected ObjectId is turned into a CadHandle through its handle's string form.
          return psr.Value.GetObjectIds().Select(o => new CadHandle(o.Handle.ToString())).ToArray();
        }

      }
      return new CadHandle[] { };
    }

    /// <summary>
    /// Places the given objects at the bottom of the model space draw order, so they are drawn
    /// first and appear beneath the other objects.
    /// </summary>
    public void DrawFirst(CadHandleCollection cadHandleCollection)
    {
      // Get the ObjectIds for the specified handles.
      ObjectId[] objectIds = BricsCadBlockTableTools.TryGetObjectIdsFromHandles(
              cadHandleCollection.Select(h => h.ToString()), _document).ToArray();

      // Get the Database for the current drawing.
      Database db = _drawing.Document.Database;

      using (Transaction t = db.TransactionManager.StartTransaction())
      {
        BlockTable bt;
        bt = (BlockTable)t.GetObject(db.BlockTableId, OpenMode.ForRead);
        BlockTableRecord btr;
        btr = (BlockTableRecord)t.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForRead);

        DrawOrderTable dot;
        // The draw order table belongs to model space and is opened for write, whatever space is
        // current.
        dot = (DrawOrderTable)t.GetObject(btr.DrawOrderTableId, OpenMode.ForWrite);

        // Move the objects from the collection to the bottom.
        ObjectIdCollection curveIds = new ObjectIdCollection();
        foreach (var id in objectIds)
          curveIds.Add(id);

        // A failing MoveToBottom is swallowed: the transaction is aborted, the draw order stays as
        // it was and the caller is not told.
        try
        {
          dot.MoveToBottom(curveIds);
          t.Commit();
        }
        catch (Exception)
        {
          t.Abort();
        }
      }
    }

    /// <summary>
    /// Returns the current UCS matrix. An identity matrix means the world UCS.
    /// </summary>
    /// <returns></returns>
    public Matrix3d GetUcs()
    {
      return _drawing.Document.Editor.CurrentUserCoordinateSystem;
    }

    public void HighLight(IEnumerable<CadHandle> handles, bool highLight = true)
    {
    }

    public void HighLight(CadHandle handle, bool highLight = true)
    {
    }

    public void HighLightNone()
    {
    }

    public void Redraw()
    {
    }

    public void Regen()
    {
      _document.Editor.Regen();
    }

    public void RequestRedraw()
    {
    }

    /// <summary>
    /// Blank or whitespace prompts are ignored, so callers can pass an empty prompt without erasing
    /// the last message; other text is written on a new command line.
    /// </summary>
    public void SetPrompt(string prompt)
    {

      // Leerer String löscht beim jeden SelectionSet den letzten Text
      if (string.IsNullOrWhiteSpace(prompt))
      {
        return;
      }
      _document.Editor.WriteMessage("\n" + prompt);
    }

    public void SetSelectedHandles(IEnumerable<CadHandle> handles)
    {
      var objectIds = BricsCadBlockTableTools.TryGetObjectIdsFromHandles(handles.Select(h => h.ToString()), _document).ToArray();
      // Sets the editor's pickfirst selection to the resolved objects, replacing what was selected
      // before.
      _document.Editor.SetImpliedSelection(objectIds);
    }

    /// <summary>
    /// Replaces the current UCS with the given matrix; an identity matrix restores the world UCS.
    /// </summary>
    public void SetUcs(Matrix3d ucsMatrix)
    {
      using (Transaction acTrans = _drawing.Document.Database.TransactionManager.StartTransaction())
      {
        _drawing.Document.Editor.CurrentUserCoordinateSystem = ucsMatrix;
        acTrans.Commit();
      }
    }

    /// <summary>
    /// Keeps the current UCS origin and turns the X axis along the line from start to end point,
    /// with the Y axis derived from X and world Z.
    /// </summary>
    public void AlignUcs(LineSegment3d lineSeg)
    {
      using (Transaction acTrans = _drawing.Document.Database.TransactionManager.StartTransaction())
      {
        Editor ed = _drawing.Document.Editor;

        Matrix3d ucs = ed.CurrentUserCoordinateSystem;

        Vector3d posUcs = ucs.Translation;

        // Only the direction of the segment matters; its length is normalised away.
        Vector3d dir = (lineSeg.EndPoint - lineSeg.StartPoint).GetNormal();

        // Y is the negated cross product of X with world Z. For a line along world X, (1,0,0) x
        // (0,0,1) = (0,-1,0), negated (0,1,0), so the UCS equals the world UCS moved to the old
        // origin.
        CoordinateSystem3d csTo = new CoordinateSystem3d(
          new Point3d(posUcs.X, posUcs.Y, posUcs.Z),
          dir,
          dir.CrossProduct(Vector3d.ZAxis).Negate()
         );

        CoordinateSystem3d csFrom = new CoordinateSystem3d(Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis);

        // Maps the world system onto the new system; the result is used directly as the UCS
        // matrix.
        Matrix3d matWCS2UCS = Matrix3d.AlignCoordinateSystem(
          csFrom.Origin, csFrom.Xaxis, csFrom.Yaxis, csFrom.Zaxis,
          csTo.Origin, csTo.Xaxis, csTo.Yaxis, csTo.Zaxis
        );

        ed.CurrentUserCoordinateSystem = matWCS2UCS;
        acTrans.Commit();
      }
    }


    public void ShowTextStyleEditor()
    {
    }

    public void SwitchToModelSpace()
    {
    }

    #endregion Selection

    public void SetSystemVar(string sysVarName, double value)
    {
      // The value is passed to the application unchanged; the variable name must be one the
      // application accepts.
      Application.SetSystemVariable(sysVarName, value);
    }
    /// <summary>
    /// Drags the block image from a base point and, on success, writes the chosen position back
    /// into cadBlockReference and returns that reference's existing handle; no new entity is kept
    /// in the drawing.
    /// </summary>
    public CadHandle TryInsertBlockReferenceOrtho(string prompt, CadBlockReference cadBlockReference, Point3d orthobasePoint, bool insert = true)
    {
      var blockTableRecordId = BlockReferenceJig.TryGetBlockTableRecordId(cadBlockReference.ReferencedBlockName, _drawing);
      // A block name that cannot be resolved ends the call with null before any prompt is shown.
      if (!blockTableRecordId.HasValue)
      {
        return null;
      }

      var dwgScale = this._drawing.DrawingInfo.DrawingScale;

      // The jig works in drawing units, so the stored model position is scaled up here and the
      // dragged result is scaled back down afterwards.
      Point3d position = cadBlockReference.Position.MultiplyBy(dwgScale);
      string contextLayerID = cadBlockReference.LayerID;


      SetPrompt(prompt);
      // The block reference is only a temporary image at the origin and is never appended to a
      // space.
      using (var brImage = new BlockReference(Point3d.Origin, blockTableRecordId.Value))
      {
        brImage.ScaleFactors = new Scale3d(dwgScale);
        if (!string.IsNullOrEmpty(contextLayerID))
        {
          brImage.Layer = contextLayerID;
        }

        var jigOrtho = new BlockReferenceJigOrtho(brImage, position, _document);

        var promptResult = _drawing.Document.Editor.Drag(jigOrtho);
        // Escape or empty input returns null and leaves cadBlockReference unchanged.
        if (promptResult.Status == PromptStatus.Cancel || promptResult.Status == PromptStatus.None)
        {
          jigOrtho.DisposeEntity();
          return null;
        }

        // E.g. drag position (250,100) with drawing scale 50 becomes model position (5,2).
        position = jigOrtho.Position.DivideBy(dwgScale);
        cadBlockReference.Position = position;

        jigOrtho.DisposeEntity();
        return cadBlockReference.Handle;
      }
    }

    /// <summary>
    /// Inserts a block interactively by dragging a jig. On success it returns the handle of the
    /// appended reference when insert is true, or an empty handle after only updating
    /// cadBlockReference when insert is false; cancelling or any exception returns null.
    /// </summary>
    public CadHandle TryInsertBlockReference(string prompt, CadBlockReference cadBlockReference, out bool cancelled, out Keys cancelKeyCode, out bool isLineAligned,
      double rotationStepInDegree = 0, bool insert = true, bool isMirrored = false, bool disableUndo = true, Vector3d? symbolDirection = null,
  IEnumerable<string> allowedLayers = null, bool insertToCurrentLayer = false)
    {

      _allowedLayers = null;
      if (allowedLayers != null)
      {
        _allowedLayers = allowedLayers.ToArray();
      }

      // Default outputs for the early-return paths; Escape is also the key reported when a cancel
      // was not caused by a handled key.
      isLineAligned = false;
      cancelled = false;
      cancelKeyCode = Keys.Escape;
      KeyCode = cancelKeyCode;

      // Wenn der Block noch nicht in der Zeichnung vorhanden ist, ihn hinzufügen
      if (this.Drawing.Blocks.FirstOrDefault(b => b.Name == cadBlockReference.ReferencedBlockName) == null)
      {
        // The block definition is added to the drawing first so the block table lookup below finds
        // it.
        this.Drawing.Blocks.Add(cadBlockReference.ReferencedBlock);
      }

      Point3d position = cadBlockReference.Position;
      double rotationZ = cadBlockReference.RotationZ;
      string contextLayerID = cadBlockReference.LayerID;

      Editor editor = _document.Editor;
      Database db = _document.Database;
      int osInitial = 0;

      // Register the preTranslateMessagegEventHandler to get the key state.
      Application.PreTranslateMessage += Application_PreTranslateMessage;

      // Snap handling is only enabled when a symbol direction is given; one extra snap mode bit is
      // OR-ed into OSMODE, and finally restores the value read here.
      if (symbolDirection.HasValue)
      {
        // #nearest to handle Point filter
        osInitial = Convert.ToInt32(Application.GetSystemVariable(OsmodeId));
        int os = osInitial | 512;
        Application.SetSystemVariable(OsmodeId, os);
        // register PointMontiorHandler for to handle PointFilter callbacks           
        editor.PointMonitor += PointMonitorHandler;
      }

      _insertToCurrentLayer = insertToCurrentLayer;

      try
      {
        // The transaction is kept in a field because PointMonitorHandler opens snapped entities
        // through it while the drag runs.
        using (_curTransaction = _document.TransactionManager.StartTransaction())
        {
          #region Get Current Space and Block Table

          BlockTable blockTable;
          blockTable = (BlockTable)_curTransaction.GetObject(db.BlockTableId, OpenMode.ForRead);

          // Check if block exists
          if (!blockTable.Has(cadBlockReference.ReferencedBlockName))
          {
            editor.WriteMessage("\nBlock " + "\"" + cadBlockReference.ReferencedBlockName + "\"" + " not found.");
            // Returning inside the using disposes the transaction without commit, so nothing
            // changed here is kept.
            return null;
          }

          BlockTableRecord currentSpace;
          currentSpace = (BlockTableRecord)_curTransaction.GetObject(db.CurrentSpaceId, OpenMode.ForWrite);

          #endregion Get Current Space and Block Table

          #region Copy block as attribute to current space

          BlockTableRecord aBlockTableRecord;
          aBlockTableRecord = (BlockTableRecord)_curTransaction.GetObject(blockTable[cadBlockReference.ReferencedBlockName], OpenMode.ForRead);

          // Scale  factor = Drawing Scale * Cad Block Reference Scale
          var scale = this._drawing.DrawingInfo.DrawingScale * cadBlockReference.Scale;

          SetPrompt(prompt);
          BlockReference newBlockReference;
          // Each pass builds a fresh reference with its attributes and drags it; a keyword result
          // discards it and starts another pass, OK leaves the loop and anything else cancels.
          while (true)
          {
            #region Prepare new Block Reference

            newBlockReference = new BlockReference(position, aBlockTableRecord.ObjectId);
            // RotationZ is stored in degrees and the entity needs radians, e.g. 90 becomes PI/2.
            newBlockReference.Rotation = rotationZ * Math.PI / 180.0;
            newBlockReference.ScaleFactors = new Scale3d(scale);
            if (!string.IsNullOrEmpty(contextLayerID))
            {
              newBlockReference.Layer = contextLayerID;
            }

            // The reference is appended to the current space inside the transaction so the jig can
            // show it; if the transaction ends without commit it is rolled back.
            currentSpace.AppendEntity(newBlockReference);
            _curTransaction.AddNewlyCreatedDBObject(newBlockReference, true);

            #endregion Prepare new Block Reference

            // Attribute erstellen
            Dictionary<ObjectId, AttInfo> attDictList = new Dictionary<ObjectId, AttInfo>();
            if (aBlockTableRecord.HasAttributeDefinitions)
            {
              // One attribute reference is created for every non-constant attribute definition;
              // constant ones stay part of the block definition.
              foreach (ObjectId id in aBlockTableRecord)
              {
                #region Copy attribute definition as attribute
                var attDef = _curTransaction.GetObject(id, OpenMode.ForRead) as AttributeDefinition;
                if (attDef == null || attDef.Constant)
                {
                  continue;
                }
                var attribute = new AttributeReference();
                // Attribut wird direkt aus dem Block erstellt, dadurch werden 
                // die Eigenschaften übernommen.
                attribute.SetAttributeFromBlock(attDef, newBlockReference.BlockTransform);
                // Position and, for justified text, the alignment point are moved from block
                // coordinates into the reference's transformed placement.
                attribute.Position = attDef.Position.TransformBy(newBlockReference.BlockTransform);

                // Korrektur ausrichtungspunkt
                if (attDef.Justify != AttachmentPoint.BaseLeft)
                {
                  attribute.AlignmentPoint = attDef.AlignmentPoint.TransformBy(newBlockReference.BlockTransform);
                }

                // Adjust position and alignment in case text is in MText format.
                if (attribute.IsMTextAttribute)
                {
                  attribute.UpdateMTextAttribute();
                }

                // Hier wird der Attributwert aus der Attributdefinitione zugewiesen. Bricscad schreibt den Wert nicht sofort in den Block
                attribute.TextString = attDef.TextString;

                // Append the attribute to the BlockReference
                ObjectId attId = newBlockReference.AttributeCollection.AppendAttribute(attribute);

                // Add the new object to the transaction
                _curTransaction.AddNewlyCreatedDBObject(attribute, true);

                // AttInfo records the definition's untransformed block coordinates, so the jig can
                // place each attribute again whenever the reference moves or turns.
                attDictList.Add(attId, new AttInfo(attDef.Position, attDef.AlignmentPoint, attDef.Justify != AttachmentPoint.BaseLeft));
                #endregion
              }
            }

            // The last argument tells the jig whether the drawing is of the schema type.
            _curBlockReferenceJig = new BlockReferenceJig(newBlockReference, rotationStepInDegree, _document, attDictList, _curTransaction, new bool?(this.Drawing.DrawingInfo.DrawingType == DrawingType.schema));

            var jigResult = _drawing.Document.Editor.Drag(_curBlockReferenceJig);
            if (jigResult.Status == PromptStatus.OK)
            {
              break;
            }
            // Any status other than OK or Keyword counts as a cancel; the reported key is the last
            // one captured, so an Up or Down press that sent Escape is reported as Up or Down.
            if (jigResult.Status != PromptStatus.Keyword)
            {
              _curBlockReferenceJig.DisposeEntity();
              cancelled = true;
              cancelKeyCode = KeyCode;
              _curBlockReferenceJig = null;
              return null;
            }
            _curBlockReferenceJig.DisposeEntity();
          }

          #endregion Copy block as attribute to current space

          // Drop the object on the screen.

          var rotation = _curBlockReferenceJig.RotationWcs * 180 / Math.PI;
          isLineAligned = _curBlockReferenceJig.IsLineAligned;
          // A line-aligned insertion stores the full jig transformation, scaled by 1/drawing scale
          // back to model units; otherwise only the position and Z rotation are written back.
          if (isLineAligned)
          {
            Matrix3d scalingMatrix = Matrix3d.Scaling(1 / this.Drawing.DrawingInfo.DrawingScale, Point3d.Origin);
            cadBlockReference.Matrix = scalingMatrix * _curBlockReferenceJig.TransformationMatrix;
          }
          else
          {
            position = _curBlockReferenceJig.Position;
            position = position.DivideBy(_drawing.DrawingInfo.DrawingScale);
            cadBlockReference.Position = position;
            cadBlockReference.RotationZ = rotation;
          }

          // Set the Layer. This may have changed when overwriting one layer object with another
          cadBlockReference.LayerID = this._curBlockReferenceJig.GetLayerName();
          if (insert)
          {
            // The commit comes before Append; the handle returned is the one Append reports.
            _curTransaction.Commit();
            return new CadHandle(_curBlockReferenceJig.Append());
          }

          ((DBObject)newBlockReference).Erase();
          _curBlockReferenceJig.DisposeEntity();
          _curBlockReferenceJig = null;

          _curTransaction.Commit();

          cancelKeyCode = Keys.Return;
          return new CadHandle(string.Empty);
        }
      }
      catch (Exception)
      {
        // Any exception ends the insertion with null, and the uncommitted transaction rolls back
        // its changes.
        return null;
      }
      finally
      {
        Application.PreTranslateMessage -= Application_PreTranslateMessage;
        // Clear added PointMonitorHandler
        if (symbolDirection.HasValue)
        {
          // #nearest to handle Point filter
          editor.PointMonitor -= PointMonitorHandler;
          // Restores the snap mode read before the drag, also after cancel or exception.
          Application.SetSystemVariable(OsmodeId, osInitial);
        }
      }
    }

    // PointMonitor event handler
    private void PointMonitorHandler(object sender, PointMonitorEventArgs e)
    {
      // Roll it back if jig has not initialiazed yet.
      if (_curBlockReferenceJig == null)
      { return; }
      // Get current input points context.
      InputPointContext contextInfo = e.Context;
      // Get current input point's raw input status.
      if ((contextInfo.History & InputHistoryBits.PointComputed) == InputHistoryBits.PointComputed)
      {
        // Input point is found from evaluating raw point value, instead of picking.

        // To find out if any geometric feature of entity has been snapped/aligned,
        // we must check which entity is picked.
        foreach (FullSubentityPath spath in contextInfo.GetPickedEntities())
        {
          foreach (ObjectId id in spath.GetObjectIds())
          {
            // Get all ObjectId values of the current subentity path, and 
            // open the objects for read, then check its relationship to 
            // the mouse pointer.

            if (id.IsNull)
            {
              continue;  // The entity is not visible/valid, cannot be snapped.
            }
            // Entities are opened through the insertion's transaction, so this handler must only
            // run while TryInsertBlockReference is in its drag.
            Entity entity = _curTransaction.GetObject(id, OpenMode.ForRead) as Entity;

            // If it is a visible line, we rely on the current input point
            // for direction. But not stop the process of the current PointMonitor
            // call, so that it can handle snap features from all picked entities.
            var line = entity as Line;
            if (line != null)
            {
              Point3d picked = contextInfo.ObjectSnappedPoint;

              LineSegment3d lineSeg = new LineSegment3d(line.StartPoint, line.EndPoint);
              // Every qualifying line is handed to the jig, so when several lines are picked the
              // last one processed decides.
              if (_allowedLayers == null || _allowedLayers.Contains(entity.Layer))
              {
                _curBlockReferenceJig.OnFoundOsnap(picked, lineSeg);
                if (_insertToCurrentLayer)
                {
                  _curBlockReferenceJig.SetLayer(entity.LayerId);
                }
              }
            }
          }
        }
        // A computed point always returns here, even when no allowed line was found, so
        // OnLostOsnap is not called in that case.
        return;
      }
      // No osnap point is found, update the flag in jig to use
      // raw point value.
      _curBlockReferenceJig.OnLostOsnap();
    }

    /// <summary>
    /// Records every key-down during an insert. Up or P and Down or T are reported as Up and Down
    /// and end the drag by sending Escape; Left and Right rotate the jig in place without ending
    /// it.
    /// </summary>
    private void Application_PreTranslateMessage(object sender, PreTranslateMessageEventArgs e)
    {
      if (e.Message.message != (int)WindowMessages.WM_KEYDOWN)
      {
        return;
      }

      // For key-down messages the wParam holds the virtual key code, which matches the Keys
      // values.
      KeyCode = (Keys)(int)e.Message.wParam;

      switch (KeyCode)
      {
        case Keys.Up:
        case Keys.P:
          KeyCode = Keys.Up;
          SendEsc();
          break;
        case Keys.Down:
        case Keys.T:
          KeyCode = Keys.Down;
          SendEsc();
          break;
        case Keys.Right:
          _curBlockReferenceJig.AddZRotation(true);
          break;
        case Keys.Left:
          _curBlockReferenceJig.AddZRotation(false);
          break;
      }

    }

    private void SendEsc()
    {
      // An Escape character sent to the command line interrupts the running drag, so the Drag call
      // returns a non-OK status.
      _drawing.Document.SendStringToExecute("\x1B", false, false, false);
    }




    #region Zooms

    public void ViewCenter(Point3d point)
    {
    }

    public void ViewCenter(CadHandleCollection cadHandleCollection)
    {
    }

    public void Zoom(CadHandle handle, double zoomFactor = 1, double minFactor = 0)
    {
    }

    public void Zoom(CadHandleCollection handlesToZoom, double zoomFactor = 1, double minFactor = 0, BoundingBox boundingBoxAllEntities = null)
    {
    }

    public void Zoom(Point3d center, double windowWidth)
    {
    }

    public void ZoomAll()
    {
      // Zooms so the window spans the document's whole extents from minimum to maximum point.
      Extents3d drawingExtents = _drawing.Document.GetDocumentExtents();
      _document.Editor.ZoomWindow(drawingExtents.MinPoint, drawingExtents.MaxPoint);
    }
    #endregion Zooms

    /// <summary>
    /// Attribute placement data taken from an attribute definition in block coordinates; IsAligned
    /// is true when the definition's justification is not BaseLeft, meaning its alignment point is
    /// used.
    /// </summary>
    public class AttInfo
    {
      public AttInfo(Point3d pos, Point3d aln, bool aligned)
      {
        Position = pos;
        Alignment = aln;
        IsAligned = aligned;
      }

      public Point3d Position { get; set; }
      public Point3d Alignment { get; set; }
      public bool IsAligned { get; set; }
    }

  }
}
