/*
 * Connects the platform-neutral CadUserActions contract to the BricsCAD editor: prompts,
 * selections, jigs and scripted LISP commands (COPY, MOVE, STRETCH, XLINE). Points cross between
 * two unit systems. Callers work in drawing units, while the CAD database holds internal units
 * equal to drawing units times Drawing.DrawingInfo.DrawingScale. So every point sent to the editor
 * is multiplied by that factor, and every point read back is divided by it after converting from
 * the user coordinate system to world coordinates. For example, with a scale of 100, a caller
 * point (1, 2) becomes (100, 200) in the database.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Bricscad.ApplicationServices;
using Bricscad.EditorInput;

using BricscadApp;

using Talrovel.Core.CadApi.BricsCad.EntityJigs;
using Talrovel.Core.CadApi.BricsCad.Sections;
using Talrovel.Core.CadApi.BricsCad.Tools;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Services.Trace;

using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.Runtime;

using Application = Bricscad.ApplicationServices.Application;
using CadLine = Talrovel.Core.CadApi.GraphicPrimitives.CadLine;
using Database = Teigha.DatabaseServices.Database;

using Document = Bricscad.ApplicationServices.Document;

namespace Talrovel.Core.CadApi.BricsCad
{
	public partial class BricsCadUserActions : CadUserActions
	{
		#region Fields
		/// <summary>
		/// Live BricsCAD document; its Editor runs all prompts and scripted commands, and its
		/// Database and TransactionManager back every object read and write.
		/// </summary>
		private readonly Document _bricscadDocument;
		/// <summary>
		/// Editor abstraction that carries out block insertion jigs and owns the Drawing handed to
		/// the base class.
		/// </summary>
		private readonly ICadEditor _cadEditor;
		/// <summary>
		/// Registered application name for the temporary extended data that StartCopyHandles uses
		/// to match each original entity with its copy.
		/// </summary>
		private const string XdataName = "$DEND_HANDLE";
		#endregion

		#region CTOR
		/// <summary>
		/// The base class receives cadEditor.Drawing, and other members read
		/// Drawing.DrawingInfo.DrawingScale from it for every unit conversion.
		/// </summary>
		public BricsCadUserActions(ICadEditor cadEditor, Document bricscadDocument) : base(cadEditor.Drawing)
		{
			_cadEditor = cadEditor;
			_bricscadDocument = bricscadDocument;
		}
		#endregion

		#region Implementation of CadUserActions
		public override bool CreateExternalBlock(string path)
		{
			Database acCurDb = _bricscadDocument.Database;
			Bricscad.EditorInput.Editor acDoc = _bricscadDocument.Editor;

			// Request for objects to be selected in the drawing area
			PromptSelectionResult acSSPrompt = acDoc.GetSelection();

			// If the prompt status is OK, objects were selected
			if (acSSPrompt.Status != PromptStatus.OK)
				return false;

			// Runs only after a non-empty selection; cancelling either this point prompt or the
			// selection makes the method return false and write no file.
			PromptPointResult pPtRes = acDoc.GetPoint("Basispunkt wählen:");

			if (pPtRes.Status != PromptStatus.OK)
				return false;

			// The picked point is in the user coordinate system; converting it to world
			// coordinates keeps it consistent with the copied entities.
			var basePt = pPtRes.Value.TransformBy(acDoc.CurrentUserCoordinateSystem);

			ObjectIdCollection acObjIdColl = new ObjectIdCollection();

			foreach (ObjectId acObjId in acSSPrompt.Value.GetObjectIds())
			{
				acObjIdColl.Add(acObjId);
			}

			using (Database acDbNew = new Database(true, false))
			{
				// Copies the selection into the new database with no displacement, so the entities
				// keep their world positions until the transform below.
				acCurDb.Wblock(acDbNew, acObjIdColl, Point3d.Origin, DuplicateRecordCloning.Ignore); // blöcke in themen brauchen ignore

				using (Transaction acTr = acDbNew.TransactionManager.StartTransaction())
				{
					using (BlockTableRecord acCurSpaceBlkTblRec = (BlockTableRecord)acTr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(acDbNew), OpenMode.ForRead))
					{
						var displacementMatrix = Matrix3d.Displacement(basePt.GetAsVector().Negate());
						var zoom = Matrix3d.Scaling(1 / Drawing.DrawingInfo.DrawingScale, Point3d.Origin);
						// The product applies the displacement first, then the scaling. Example
						// with basePt (500, 200) and scale 100: an entity at (600, 200) moves to
						// (100, 0), then scales to (1, 0), so the base point becomes the block
						// origin in drawing units.
						var transformMatrix = zoom * displacementMatrix;

						foreach (var item in acCurSpaceBlkTblRec)
						{
							using (var entity = (Entity)acTr.GetObject(item, OpenMode.ForWrite))
							{
								entity?.TransformBy(transformMatrix);
							}
						}

						// Commits before SaveAs so the transformed geometry is what gets written
						// to the file.
						acTr.Commit();
					}

					acDbNew.SaveAs(path, DwgVersion.AC1032);
					return true;
				}
			}

		}
		/// <summary>
		/// The box arrives in drawing units and is scaled to internal units before the window
		/// query. Cancellation or an empty result both give an empty array, never null.
		/// </summary>
		public override CadHandle[] GetWindowSelection(BoundingBox boundingBox, bool crossingMode)
		{
			var ed = _bricscadDocument.Editor;
			var factor = Drawing.DrawingInfo.DrawingScale;
			var acPt1 = boundingBox.BottomLeft.MultiplyBy(factor);
			var acPt2 = boundingBox.TopRight.MultiplyBy(factor);

			// Clears any pre-selected objects so they do not mix into the window selection.
			ed.SetImpliedSelection(Array.Empty<ObjectId>());

			var acSSPrompt = crossingMode ? ed.SelectCrossingWindow(acPt1, acPt2) : ed.SelectWindow(acPt1, acPt2);

			if (acSSPrompt.Status is PromptStatus.OK)
			{
				var value = acSSPrompt.Value;

				if (value.Count > 0)
				{
					return value.GetObjectIds().Select(acObjId => new CadHandle(acObjId.Handle.ToString())).ToArray();
				}
			}

			return Array.Empty<CadHandle>();
		}
		/// <summary>
		/// The user first draws the frame with StartFrameCreation, which returns it in drawing
		/// units. The frame is then scaled back up for the window query, the same way
		/// GetWindowSelection does it.
		/// </summary>
		public override CadHandle[] GetUserWindowSelection(string prompt1, string prompt2, bool crossingMode)
		{
			var ed = _bricscadDocument.Editor;
			var frame = StartFrameCreation(prompt1, prompt2);

			if (frame is null)
			{
				return Array.Empty<CadHandle>();
			}

			ed.SetImpliedSelection(Array.Empty<ObjectId>());

			// The selection runs inside this section, and the section is disposed however the
			// block is left.
			using (new IgnorePerspectiveSelectionHandlingSection(_cadEditor))
			{
				var factor = Drawing.DrawingInfo.DrawingScale;
				var acPt1 = frame.BottomLeft.MultiplyBy(factor);
				var acPt2 = frame.TopRight.MultiplyBy(factor);

				var acSSPrompt = crossingMode ? ed.SelectCrossingWindow(acPt1, acPt2) : ed.SelectWindow(acPt1, acPt2);

				if (acSSPrompt.Status is PromptStatus.OK)
				{
					SelectionSet value = acSSPrompt.Value;

					if (value.Count > 0)
					{
						return value.GetObjectIds().Select(acObjId => new CadHandle(acObjId.Handle.ToString())).ToArray();
					}
				}

				return Array.Empty<CadHandle>();
			}
		}
		/// <summary>
		/// Delegates to the seven-argument InsertBlockReference. It then takes the most recently
		/// created entity as the inserted reference and returns its handle string, or null on
		/// cancellation or when no last object is found.
		/// </summary>
		public override string TryInsertBlockReference(string prompt, CadBlockReference cadBlockReference, out Keys cancelKeyCode, double rotationStepInDegree = 0, bool insert = true, bool isMirrored = false, bool disableUndo = true)
		{
			var success = InsertBlockReference(prompt, cadBlockReference, out var cancelKey, rotationStepInDegree, insert, isMirrored, disableUndo);
			cancelKeyCode = cancelKey;

			if (!success)
			{
				return null;
			}

			var ed = _bricscadDocument.Editor;
			var promptSelectionResult = ed.SelectLast();

			if (promptSelectionResult.Status != PromptStatus.OK)
				return null;

			var objectIds = promptSelectionResult.Value.GetObjectIds();

			if (objectIds[0] == ObjectId.Null)
				return null;

			return objectIds[0].Handle.ToString();
		}
		/// <summary>
		/// The rotation out value is always 0 here. The two trailing false arguments sit in the
		/// positions that the seven-argument overload fills with isMirrored and disableUndo.
		/// </summary>
		public override bool InsertBlockReference(string prompt, CadBlockReference cadBlockReference, out double rotation, out Keys cancelKeyCode, double rotationStepInDegree = 0, bool insert = true)
		{
			rotation = default;

			_cadEditor.TryInsertBlockReference(prompt,
											   cadBlockReference,
											   out var cancel,
											   out var cencalKey,
											   out var _,
											   rotationStepInDegree,
											   insert,
											   false,
											   false);

			cancelKeyCode = cencalKey;

			return !cancel;
		}
		/// <summary>
		/// Unlike the other overloads, this one passes the symbol direction, allowed layers and
		/// current-layer flag through. It also reports whether the insertion snapped to a line
		/// object; the rotation in the result is fixed at 0.
		/// </summary>
		public override InsertBlockReferenceResult InsertBlockReferenceAutoAlign(string prompt, CadBlockReference cadBlockReference, double rotationStepInDegree = 0, bool insert = true, Vector3d? symbolDirection = null, IEnumerable<string> allowedLayers = null, bool insertToCurrentLayer = false)
		{
			_cadEditor.TryInsertBlockReference(prompt,
											   cadBlockReference,
											   out var cancel,
											   out var cencalKey,
											   out var isLineObjectHandleSnapped,
											   rotationStepInDegree,
											   insert,
											   false,
											   false,
											   symbolDirection,
											   allowedLayers,
											   insertToCurrentLayer);

			return new InsertBlockReferenceResult(!cancel, 0d, cencalKey, isLineObjectHandleSnapped);
		}
		/// <summary>
		/// Success means the editor returned a non-null result; the cancel key and snap information
		/// are discarded.
		/// </summary>
		public override bool InsertBlockReference(string prompt, CadBlockReference cadBlockReference, double rotationStepInDegree = 0, bool insert = true)
		{
			return _cadEditor.TryInsertBlockReference(prompt,
													  cadBlockReference,
													  out var _,
													  out var _,
													  out var _,
													  rotationStepInDegree,
													  insert) != null;
		}
		public override bool InsertBlockReference(string prompt, CadBlockReference cadBlockReference, out Keys cancelKeyCode, double rotationStepInDegree = 0, bool insert = true, bool isMirrored = false, bool disableUndo = true)
		{
			_cadEditor.TryInsertBlockReference(prompt,
											   cadBlockReference,
											   out var cancel,
											   out var cencalKey,
											   out var _,
											   rotationStepInDegree,
											   insert,
											   isMirrored,
											   disableUndo);

			cancelKeyCode = cencalKey;

			return !cancel;
		}
		/// <summary>
		/// Ortho insertion is delegated entirely to the editor; a null result from it counts as
		/// failure.
		/// </summary>
		public override bool InsertBlockReferenceOrtho(string prompt, CadBlockReference cadBlockReference, Point3d orthobasePoint, bool insert = true)
		{
			return _cadEditor.TryInsertBlockReferenceOrtho(prompt, cadBlockReference, orthobasePoint, insert) != null;
		}

		/// <summary>
		/// Chains line segments: each accepted drag's end point becomes the next start, and the
		/// loop ends at the first drag that is not OK.
		/// </summary>
		public override void InsertLine()
		{
			var option1 = new PromptPointOptions("\nStartpunkt: ");
			var result1 = _bricscadDocument.Editor.GetPoint(option1);

			if (result1.Status != PromptStatus.OK)
				return;

			var ed = _bricscadDocument.Editor;
			var startPoint = result1.Value.TransformBy(ed.CurrentUserCoordinateSystem);

			while (true)
			{
				// The temporary line starts one unit long along X so the jig never begins with a
				// zero-length line.
				using (var line = new Line(startPoint, startPoint + Vector3d.XAxis))
				{
					var jig = new LineJig(line, _bricscadDocument, null);
					if (ed.Drag(jig).Status == PromptStatus.OK)
					{
						startPoint = jig.LineEndPoint;
					}
					else
					{
						// Only the cancelled jig's entity is disposed here; the accepted segments
						// are left to the jig.
						jig.DisposeEntity();
						break;
					}
				}
			}
		}
		/// <summary>
		/// TraceHelper derives the layers and offset distances from the route items. The leader
		/// layer becomes active before the user draws, and each resulting line is added to the
		/// drawing model. A cancelled first point yields an empty sequence.
		/// </summary>
		public override IEnumerable<CadLine> InsertMultiline(string firstPrompt, string nextPrompts, IEnumerable<TrassenItem> trassenItems, GetElevationDelegate getElevation)
		{
			var traceHelper = new TraceHelper(Drawing);
			traceHelper.Init(trassenItems);
			var leaderLayer = traceHelper.LeaderLayer;
			var trasenLayerArray = traceHelper.TrassenLayerArray;
			var distances = traceHelper.Distances;
			Drawing.Layers.ActiveLayer = leaderLayer;
			var insertedMultiline = CreateMultiline(firstPrompt, nextPrompts, trasenLayerArray, distances, getElevation);

			if (insertedMultiline is null)
			{
				return Enumerable.Empty<CadLine>();
			}

			// Reuses the array when CreateMultiline already returned one, so the sequence is
			// enumerated only once.
			var result = insertedMultiline is CadLine[] resultArray ? resultArray : insertedMultiline.ToArray();

			foreach (var line in result)
			{
				Drawing.CadObjects.Add(line, true);
			}

			return result;
		}
		/// <summary>
		/// Returns null when the first point is cancelled. Otherwise each accepted drag closes the
		/// current segment, and StatNextLine supplies the base point for the next one. Layer
		/// colours and ids are passed as parallel arrays in cadLayers order, matching distances.
		/// </summary>
		private IEnumerable<CadLine> CreateMultiline(string firstPrompt, string nextPrompts, ICadLayer[] cadLayers, double[] distances, GetElevationDelegate getElevation)
		{
			var ed = _bricscadDocument.Editor;

			var pPtOpts = new PromptPointOptions(firstPrompt) { AllowNone = true };
			var result = ed.GetPoint(pPtOpts);

			if (result.Status != PromptStatus.OK)
				return null;

			var colors = cadLayers.Select(l => l.Format.Color.SystemColor).ToArray();
			var layerIds = cadLayers.Select(l => l.LayerId).ToArray();
			var basePoint = result.Value.TransformBy(ed.CurrentUserCoordinateSystem);

			var creationService = new MultiLineCreationService(basePoint, layerIds, distances, colors, getElevation);
			var lineTypeObjectId = _bricscadDocument.Database.ContinuousLinetype;

			var polyline = new MultiLineJig(creationService, ed.CurrentUserCoordinateSystem, basePoint, lineTypeObjectId);

			while (ed.Drag(polyline).Status == PromptStatus.OK)
			{
				var nextBasePoint = creationService.StatNextLine();
				polyline.BasePoint3d = nextBasePoint;
			}

			var factor = Drawing.DrawingInfo.DrawingScale;

			//strette die linien auf Documentmaßstab
			return creationService.GetCadLinesToInsert(factor);
		}
		/// <summary>
		/// Maps each original handle to the handle of its copy. Before the copy, each source entity
		/// is tagged with extended data holding its handle plus a random suffix (e.g. "2A3" + tag).
		/// The copied entities carry the same data, so they can be found in model space afterwards.
		/// Without a start point nothing is copied and the method returns true with an empty
		/// dictionary.
		/// </summary>
		public override bool StartCopyHandles(IEnumerable<string> handles, out Dictionary<string, string> resultDict, Point3d? startPointInWorldCoordinates = null)
		{
			var handlesArray = handles as string[] ?? handles.ToArray();
			// The random suffix keeps tags from this call apart from tags left by any other copy
			// run; removing the dot leaves only letters and digits.
			var newObjectsTag = "_" + Path.GetRandomFileName().Replace(".", "");
			var handledNewObjects = new HashSet<string>();
			resultDict = new Dictionary<string, string>();

			var database = _bricscadDocument.Database;

			if (startPointInWorldCoordinates.HasValue)
			{
				try
				{
					// Handles that cannot be resolved are simply absent from objectIds, so they
					// get no tag and no entry in the result.
					var objectIds = BricsCadBlockTableTools.TryGetObjectIdsFromHandles(handlesArray, _bricscadDocument).ToArray();

					using (var acTrans = _bricscadDocument.TransactionManager.StartTransaction())
					{
						var acRegAppTbl = (RegAppTable)acTrans.GetObject(database.RegAppTableId,
																			  OpenMode.ForRead);

						// Check to see if the xdata name is already in the table
						// and only if it isn't
						if (!acRegAppTbl.Has(XdataName))
						{
							using (var acRegAppTblRec = new RegAppTableRecord())
							{
								acRegAppTblRec.Name = XdataName;

								// Upgrade the Symbol Table for write
								acRegAppTbl.UpgradeOpen();

								// Add the record the RegApp Table.
								acRegAppTbl.Add(acRegAppTblRec);

								// Downgrade the symbol table.
								acRegAppTbl.DowngradeOpen();

								// Add to the transaction manager
								acTrans.AddNewlyCreatedDBObject(acRegAppTblRec, true);
							}
						}

						foreach (var objectId in objectIds)
						{
							var acEnt = acTrans.GetObject(objectId, OpenMode.ForWrite) as Entity;

							if (acEnt is null)
							{
								continue;
							}

							acEnt.AddStringXData(XdataName, objectId.Handle.ToString() + newObjectsTag);
						}

						// Commit and end the transaction
						acTrans.Commit();
					}

					foreach (var objectId in objectIds)
					{
						// Holds the tag values still waiting for a copy; each is removed once
						// matched, so every original is mapped at most once and resultDict.Add
						// never sees a duplicate key.
						handledNewObjects.Add(objectId.Handle.ToString() + newObjectsTag);
					}

					var lispHandlesFromObjectIds = GetLispHandlesFromObjectIds(objectIds);
					var factor = Drawing.DrawingInfo.DrawingScale;
					var startPoint = startPointInWorldCoordinates.Value;
					var lispPoint = GetLispPoint(startPoint.MultiplyBy(factor));
					// The trailing PAUSE hands the destination point to the user, and the command
					// blocks until it finishes, so the scan below sees the copies.
					var tmpCommand = $"(command \"_COPY\"{lispHandlesFromObjectIds}\"\" {lispPoint} PAUSE)(princ) ";

					try
					{
						_bricscadDocument.Editor.Command(tmpCommand);
					}
					catch
					{
						// Returning here still runs the finally block, so the source entities lose
						// their tags even when the command fails.
						return false;
					}

					using (var acTrans = _bricscadDocument.TransactionManager.StartTransaction())
					{
						var modelSpaceRecord = acTrans.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(database), OpenMode.ForRead) as BlockTableRecord;

						foreach (var objectId in modelSpaceRecord)
						{
							if (!(acTrans.GetObject(objectId, OpenMode.ForRead) is Entity acEnt))
							{
								continue;
							}

							var value = acEnt.TryGetExtendedDataString(XdataName);

							if (string.IsNullOrEmpty(value))
							{
								continue;
							}

							var handle = acEnt.Handle.ToString();

							// Originals carry the same tag as their copies, so they are skipped by
							// handle.
							if (handlesArray.Contains(handle))
							{
								continue;
							}

							if (!handledNewObjects.Contains(value))
							{
								continue;
							}

							handledNewObjects.Remove(value);

							// Stripping the suffix restores the original handle used as the
							// dictionary key.
							var cleanHandle = value.Replace(newObjectsTag, "");
							resultDict.Add(cleanHandle, handle);
						}
					}
				}
				finally
				{
					{
						// Re-resolves the handles rather than reusing the earlier ids, because
						// that variable belongs to the try block.
						var objectIds = BricsCadBlockTableTools.TryGetObjectIdsFromHandles(handlesArray, _bricscadDocument).ToArray();

						using (var acTrans = _bricscadDocument.TransactionManager.StartTransaction())
						{
							foreach (var objectId in objectIds)
							{
								var acEnt = acTrans.GetObject(objectId, OpenMode.ForWrite) as Entity;

								if (!(acEnt is null) && acEnt.GetXDataForApplication(XdataName) != null)
								{
									acEnt.UpgradeOpen();
									// A buffer holding only the application name removes that
									// application's extended data from the entity and leaves data
									// from other applications in place.
									acEnt.XData = new ResultBuffer(new TypedValue((int)DxfCode.ExtendedDataRegAppName, XdataName));
									acEnt.DowngradeOpen();
								}
							}
							acTrans.Commit();
						}
					}
				}
			}

			return true;

		}
		/// <summary>
		/// Same frame-then-query flow as GetUserWindowSelection, but always a crossing window and
		/// without clearing pre-selected objects. A cancelled frame returns an empty collection.
		/// </summary>
		public override CadHandleCollection StartCrossingBoxSelection(string prompt1, string prompt2)
		{
			var collection = new CadHandleCollection(Drawing);

			var ed = _bricscadDocument.Editor;
			var frame = StartFrameCreation(prompt1, prompt2);

			if (frame is null)
			{
				return collection;
			}

			var factor = Drawing.DrawingInfo.DrawingScale;
			var acPt1 = frame.BottomLeft.MultiplyBy(factor);
			var acPt2 = frame.TopRight.MultiplyBy(factor);

			var acSSPrompt = ed.SelectCrossingWindow(acPt1, acPt2);

			if (acSSPrompt.Status is PromptStatus.OK)
			{
				var value = acSSPrompt.Value;

				if (value.Count > 0)
				{
					var handles = value.GetObjectIds().Select(acObjId => new CadHandle(acObjId.Handle.ToString())).ToArray();
					collection.Add(handles);
				}
			}

			return collection;
		}
		/// <summary>
		/// The second prompt rubber-bands a rectangle from the first pick. Both corners go from UCS
		/// to world and are then divided into drawing units; cancelling either prompt returns null.
		/// </summary>
		public override BoundingBox StartFrameCreation(string prompt1, string prompt2)
		{
			var ed = _bricscadDocument.Editor;
			var option1 = new PromptPointOptions(prompt1) { AllowNone = true };
			var result1 = ed.GetPoint(option1);

			if (result1.Status != PromptStatus.OK)
				return null;

			ed.WriteMessage("\n");

			var result2 = ed.GetCorner(prompt2, result1.Value);

			ed.WriteMessage("\n");

			if (result2.Status != PromptStatus.OK)
				return null;

			var acPt1 = result1.Value.TransformBy(ed.CurrentUserCoordinateSystem);
			var acPt2 = result2.Value.TransformBy(ed.CurrentUserCoordinateSystem);

			var factor = Drawing.DrawingInfo.DrawingScale;
			return new BoundingBox(acPt1.DivideBy(factor), acPt2.DivideBy(factor));
		}
		/// <summary>
		/// Lets the user draw a construction line with the XLINE command, reads it back as the last
		/// created object, and then erases it. Only the geometry survives, as a CadInfiniteLine in
		/// drawing units.
		/// </summary>
		public override CadInfiniteLine StartInfiniteLine(string prompt)
		{
			var tmpCommand = $"(command \"_.XLINE\" PAUSE PAUSE \"\")(princ) ";

			try
			{
				_bricscadDocument.Editor.Command(tmpCommand);
			}
			catch
			{
				return null;
			}

			var promptSelectionResult = _bricscadDocument.Editor.SelectLast();

			if (promptSelectionResult.Status != PromptStatus.OK)
				return null;

			var objectIds = promptSelectionResult.Value.GetObjectIds();

			if (objectIds[0] == ObjectId.Null)
				return null;

			CadInfiniteLine cadInfiniteLine = null;

			var objectId = objectIds[0];

			using (var transaction = _bricscadDocument.TransactionManager.StartTransaction())
			{
				if (transaction.GetObject(objectId, OpenMode.ForRead) is Entity entity && entity is Xline xline)
				{
					var basePoint = xline.BasePoint;
					var unitDir = xline.UnitDir;
					// The second point lies one internal unit along the direction. With scale 100
					// and base (100, 0) along X, the line passes through (1, 0) and (1.01, 0).
					var secondPoint = basePoint + unitDir;

					var p1 = basePoint.DivideBy(Drawing.DrawingInfo.DrawingScale);
					var p2 = secondPoint.DivideBy(Drawing.DrawingInfo.DrawingScale);

					cadInfiniteLine = new CadInfiniteLine(p1, p2);

					xline.UpgradeOpen();
					xline.Erase();
				}

				transaction.Commit();
			}

			return cadInfiniteLine;
		}
		/// <summary>
		/// Builds a MOVE command from the resolved handles and a base point in internal units; the
		/// user supplies the destination through PAUSE. Returns false without a start point or when
		/// the command throws.
		/// </summary>
		public override bool StartMoveHandles(IEnumerable<string> handles, Point3d? startPointInWorldCoordinates = null)
		{
			if (startPointInWorldCoordinates.HasValue)
			{
				var lispHandlesFromObjectIds =
					GetLispHandlesFromObjectIds(
					BricsCadBlockTableTools.TryGetObjectIdsFromHandles(handles, _bricscadDocument).ToArray());
				var factor = Drawing.DrawingInfo.DrawingScale;
				var lispPoint = GetLispPoint(startPointInWorldCoordinates.Value.MultiplyBy(factor));

				var tmpCommand = $"(command \"_MOVE\"{lispHandlesFromObjectIds}\"\" {lispPoint} PAUSE)(princ) ";

				try
				{
					_bricscadDocument.Editor.Command(tmpCommand);
				}
				catch
				{
					return false;
				}

				return true;
			}

			return false;
		}
		/// <summary>
		/// Stretches everything crossing the window. The "non" option turns off object snap for the
		/// base point, and the empty string ends the selection before it.
		/// </summary>
		public override bool StartCrossingWindowStretch(IEnumerable<string> handlesToStretch, BoundingBox crossingWindow, Point3d startPointInWorldCoordinates)
		{
			var factor = Drawing.DrawingInfo.DrawingScale;
			var pt1 = crossingWindow.BottomLeft.MultiplyBy(factor);
			var pt2 = crossingWindow.TopRight.MultiplyBy(factor);
			var sp = startPointInWorldCoordinates.MultiplyBy(factor);

			var lispPt1 = GetLispPoint(pt1);
			var lispPt2 = GetLispPoint(pt2);
			var lispSP = GetLispPoint(sp);

			var tmpCommand = $"(command \"_STRETCH\" \"_C\" {lispPt1} {lispPt2} \"non\" \"\" {lispSP} PAUSE) ";

			try
			{
				_bricscadDocument.Editor.Command(tmpCommand);
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Builds one box enclosing every joint point, in both drawing units and internal units. An
		/// empty joints collection returns false.
		/// </summary>
		public override bool StartJointStretchHandles(IEnumerable<string> handlesToStretch, IEnumerable<Point3d[]> joints, Point3d? startPointInWorldCoordinates = null)
		{
			BoundingBox crossingBBoxInternalUnits = null;
			BoundingBox crossingBBox = null;
			var factor = Drawing.DrawingInfo.DrawingScale;

			foreach (var jnts in joints)
			{
				foreach (var jnt in jnts)
				{
					if (crossingBBoxInternalUnits is null)
					{
						crossingBBox = new BoundingBox(jnt);
						crossingBBoxInternalUnits = new BoundingBox(jnt.MultiplyBy(factor));
					}
					else
					{
						crossingBBox.Add(jnt);
						crossingBBoxInternalUnits.Add(jnt.MultiplyBy(factor));
					}
				}
			}

			if (crossingBBoxInternalUnits is null)
			{
				return false;
			}

			//dieser code wird ausgeführt weil beim stretsch die handles verändert werden können
			//daher ist es besser die fremden handles zu merken un hinterher die häufig der
			//objectIds aufzulösen
			var selectionResult2 = GetWindowSelection(crossingBBox, true);
			// These are the entities crossing the box that are not meant to stretch; the _R option
			// below removes them from STRETCH's crossing selection.
			var handlesArray = selectionResult2.Select(h => h.ToString()).Except(handlesToStretch).ToArray();
			var objectIds = BricsCadBlockTableTools.TryGetObjectIdsFromHandles(handlesArray, _bricscadDocument).ToArray();

			var lispPt1 = GetLispPoint(crossingBBoxInternalUnits.BottomLeft);
			var lispPt2 = GetLispPoint(crossingBBoxInternalUnits.TopRight);
			var lispHandlesFromObjectIds = GetLispHandlesFromObjectIds(objectIds);

			string tmpCommand;
			object osMode = null;

			if (startPointInWorldCoordinates.HasValue)
			{
				var lispSP = GetLispPoint(startPointInWorldCoordinates.Value.MultiplyBy(factor));
				tmpCommand = $"(command \"_STRETCH\" \"_C\" {lispPt1} {lispPt2} \"_R\" {lispHandlesFromObjectIds} \"\" {lispSP} PAUSE) ";
			}
			else
			{
				// Without a start point the user picks both the base point and the second point.
				tmpCommand = $"(command \"_STRETCH\" \"_C\" {lispPt1} {lispPt2} \"_R\" {lispHandlesFromObjectIds} \"\" PAUSE PAUSE) ";
			}

			try
			{
				var application = (AcadApplication)Application.AcadApplication;
				var document = application.ActiveDocument;
				// Running object snap is switched off during the stretch and restored afterwards;
				// it is only restored if it was read successfully.
				osMode = document.GetVariable("OSMODE");
				document.SetVariable("OSMODE", 0);
				_bricscadDocument.Editor.Command(tmpCommand);
				return true;
			}
			catch
			{
				return false;
			}
			finally
			{
				if (osMode != null)
				{
					var application = (AcadApplication)Application.AcadApplication;
					application.ActiveDocument.SetVariable("OSMODE", osMode);
				}
			}

		}

		/// <summary>
		/// Produces a space-separated run of (handent "H") expressions, one per id, for splicing
		/// into a command string.
		/// </summary>
		private static string GetLispHandlesFromObjectIds(ObjectId[] objectIds)
		{
			var selectionSet = SelectionSet.FromObjectIds(objectIds);
			var lispHandlesFromObjectIds = string.Empty;

			foreach (var objectId in selectionSet.GetObjectIds())
			{
				var handle = objectId.Handle.ToString();
				var lispHandle = $"(handent \"{handle}\")";
				lispHandlesFromObjectIds += $"{lispHandle} ";
			}
			return lispHandlesFromObjectIds;
		}

		/// <summary>
		/// A fixed culture guarantees a dot as the decimal separator. F10 gives ten decimals, so
		/// (1.5, 2, 0) becomes '(1.5000000000 2.0000000000 0.0000000000).
		/// </summary>
		private static string GetLispPoint(Point3d worldPoint)
		{
			return string.Format(new CultureInfo("en-GB"), "'({0:F10} {1:F10} {2:F10})", worldPoint.X, worldPoint.Y, worldPoint.Z);
		}

		/// <summary>
		/// Adds a green polyline through the given points to the drawing, making a joint area
		/// visible.
		/// </summary>
		private void DebugShowJointRect(Point3d[] joints)
		{
			var poly = new CadPolyLine(joints);
			poly.Format = new GraphicPrimitives.CadFormat(CadColors.Green, null, null);
			Drawing.CadObjects.Add(poly, true);
		}

		/// <summary>
		/// Allows several objects to be picked; a cancelled selection leaves the collection empty.
		/// </summary>
		public override CadHandleCollection StartMultipleSelection(string prompt)
		{
			return new CadHandleCollection(_cadEditor.Drawing) { GetUserSelection(prompt, false) };
		}
		/// <summary>
		/// Returns the picked point converted from UCS to world coordinates and divided into
		/// drawing units, or null if the prompt is not OK.
		/// </summary>
		public override Point3d? StartOnePointSelection(string prompt1)
		{
			var ed = _bricscadDocument.Editor;
			var pPtOpts = new PromptPointOptions(prompt1);
			var result = ed.GetPoint(pPtOpts);

			if (result.Status != PromptStatus.OK)
				return null;

			var pt = result.Value.TransformBy(ed.CurrentUserCoordinateSystem);
			return pt.DivideBy(Drawing.DrawingInfo.DrawingScale);
		}
		/// <summary>
		/// Forces nearest-point object snap while the entity is picked, so the pick point lands on
		/// the entity. OSMODE is read beforehand and restored in finally, even if the prompt
		/// throws.
		/// </summary>
		public override Point3d? StartNearestPointEntitySelection(string prompt1, out string handleOnPoint)
		{
			var ed = _bricscadDocument.Editor;
			var pPtOpts = new PromptEntityOptions(prompt1) { AllowNone = true };

			Point3d? point3 = null;
			handleOnPoint = null;

			// buggfix
			var osMode = Convert.ToInt32(Application.GetSystemVariable("OSMODE"));

			try
			{
				Application.SetSystemVariable("OSMODE", (int)OSnapType.NearestTo);

				var result = ed.GetEntity(pPtOpts);

				if (result.Status == PromptStatus.OK)
				{
					using (var transaction = _bricscadDocument.TransactionManager.StartTransaction())
					{
						if (transaction.GetObject(result.ObjectId, OpenMode.ForRead) is Entity entity)
						{
							var point = result.PickedPoint.TransformBy(ed.CurrentUserCoordinateSystem);

							if (entity is Line line)
							{
								// For lines the point is also projected onto the segment itself
								// (no extension), correcting any remaining offset.
								point = line.GetClosestPointTo(point, false);
							}

							point3 = point.DivideBy(Drawing.DrawingInfo.DrawingScale);

							handleOnPoint = entity.Handle.ToString();
						}

						transaction.Commit();
					}
				}
			}
			finally
			{
				// buggfix
				Application.SetSystemVariable("OSMODE", osMode);
			}

			return point3;
		}
		/// <summary>
		/// Returns null on cancellation; otherwise returns the picked entity's handle and the pick
		/// point in drawing units.
		/// </summary>
		public override PickBoxSelectionResult StartPickBoxSelection(string prompt)
		{
			var ed = _bricscadDocument.Editor;
			var pPtOpts = new PromptEntityOptions(prompt) { AllowNone = true };

			var result = ed.GetEntity(pPtOpts);

			if (result.Status != PromptStatus.OK)
				return null;

			var handle = result.ObjectId.Handle.ToString();
			var pt = result.PickedPoint.TransformBy(ed.CurrentUserCoordinateSystem);
			var pick = pt.DivideBy(Drawing.DrawingInfo.DrawingScale);

			return new PickBoxSelectionResult(handle, pick, Drawing);
		}
		/// <summary>
		/// Builds a polyline from successive two-point picks. Each segment is briefly added to the
		/// drawing as visual feedback and erased before returning. Picking the first point again
		/// ends the loop. Otherwise, with two or more segments, the first point is appended to
		/// close the outline, so picks A, B, C then cancel give A, B, C, A.
		/// </summary>
		public override CadPolyLine StartPolyLineCreation(string promptFirstPoint, string promptNextPoint)
		{
			var firstPoint = StartOnePointSelection(promptFirstPoint);
			if (!firstPoint.HasValue)
				return null;

			var polyPoints = new List<Point3d>();
			var newLines = new List<CadLine>();
			var lastPoint = new Point3d(firstPoint.Value.X, firstPoint.Value.Y, firstPoint.Value.Z);
			polyPoints.Add(lastPoint);

			while (true)
			{
				var fn = StartTwoConnectedPointSelection(promptNextPoint, "0", lastPoint);
				if (fn == null)
					break;
				// Zero-length segments are ignored and the same point is offered again.
				if (fn.EndPoint == fn.StartPoint)
					continue;
				Drawing.CadObjects.Add(fn, true);
				newLines.Add(fn);
				lastPoint = fn.EndPoint;
				polyPoints.Add(lastPoint);

				if (fn.EndPoint == firstPoint)
					break;
			}

			// No accepted segment means no polyline.
			if (!newLines.Any())
				return null;

			if (newLines.Count > 1 && !firstPoint.Value.IsEqualTo(lastPoint, Tolerance.Global))
			{
				polyPoints.Add(firstPoint.Value);
			}

			foreach (var item in newLines)
			{
				Drawing.CadObjects.Erase(item.Handle);
			}

			return new CadPolyLine(polyPoints.ToArray());
		}
		/// <summary>
		/// Single-pick selection; returns null when nothing was selected.
		/// </summary>
		public override CadHandle StartSingleSelection(string prompt)
		{
			return GetUserSelection(prompt, true).FirstOrDefault();
		}
		/// <summary>
		/// Returns the end point in drawing units with false, or null with true when the cancel
		/// delegate stopped the jig. Cancelling the drag itself gives null with false.
		/// </summary>
		public override (Point3d?, bool) StartConnectedPointSelection(string prompt, Color color, Point3d startPointInWorldCoordinates, CancelDelegate cancelDelegate = null)
		{
			var startPoint = startPointInWorldCoordinates.MultiplyBy(Drawing.DrawingInfo.DrawingScale);
			var ed = _bricscadDocument.Editor;

			using (var line = new Line(startPoint, startPoint + Vector3d.XAxis))
			{
				line.Layer = "0";
				line.Color = Teigha.Colors.Color.FromRgb(color.R, color.G, color.B);
				var jig = new LineJig(line, _bricscadDocument, cancelDelegate);
				if (ed.Drag(jig).Status == PromptStatus.OK)
				{
					if (jig.BreakByDelegate)
					{
						return (null, jig.BreakByDelegate);
					}

					var startPointInWorldCoordinatesPoint3d = jig.LineEndPoint;

					var start = startPointInWorldCoordinatesPoint3d.DivideBy(Drawing.DrawingInfo.DrawingScale);
					jig.DisposeEntity();
					return (start, false);
				}

				return (null, false);
			}
		}
		/// <summary>
		/// Asks for a start point first when none is given. The preview line goes on layerId when
		/// it is non-empty, and the result is returned as a CadLine in drawing units; it is not
		/// added to the drawing.
		/// </summary>
		public override CadLine StartTwoConnectedPointSelection(string prompt, string layerId = null, Point3d? startPoint = null)
		{
			if (!startPoint.HasValue)
			{
				startPoint = StartOnePointSelection("Startpunkt?");
				if (!startPoint.HasValue)
					return null;
			}

			var sp = startPoint.Value.MultiplyBy(Drawing.DrawingInfo.DrawingScale);
			var ed = _bricscadDocument.Editor;

			using (var line = new Line(sp, sp + Vector3d.XAxis))
			{
				if (!string.IsNullOrEmpty(layerId))
					line.Layer = layerId;

				var jig = new LineJig(line, _bricscadDocument, null);
				if (ed.Drag(jig).Status == PromptStatus.OK)
				{
					var result = jig.LineEndPoint;

					// The start is scaled up and back down, so it equals the caller's point up to
					// rounding.
					var start = sp.DivideBy(Drawing.DrawingInfo.DrawingScale);
					var end = result.DivideBy(Drawing.DrawingInfo.DrawingScale);
					var fn = new CadLine(start, end) { LayerID = layerId };

					if (layerId != null)
					{
						fn.LayerID = layerId;
					}

					jig.DisposeEntity();
					return fn;
				}
			}
			return null;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Both cancellation and a missing selection value yield an empty array; the newline keeps
		/// later command-line messages on their own line.
		/// </summary>
		private CadHandle[] GetUserSelection(string message, bool singleOnly)
		{
			var ed = _bricscadDocument.Editor;
			var ss = new PromptSelectionOptions();
			ss.MessageForAdding = message;
			ss.SingleOnly = singleOnly;
			using (new IgnorePerspectiveSelectionHandlingSection(_cadEditor))
			{
				var selResult = ed.GetSelection(ss);
				ed.WriteMessage("\n");
				if (selResult.Status == PromptStatus.Cancel)
					return new CadHandle[0];

				if (selResult.Value == null)
					return new CadHandle[0];

				return selResult.Value.GetObjectIds().Select(o => new CadHandle(o.Handle.ToString())).ToArray();
			}
		}
		#endregion
	}
}
