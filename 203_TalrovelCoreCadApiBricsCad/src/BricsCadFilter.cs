/*
 * Selects the model-space entities of a BricsCad drawing that pass every configured check and
 * turns them into a CadGraphicObjectCollection. The Add* methods fill three sets: layer names,
 * xdata type strings and object kinds. GetResults walks model space in one read transaction and
 * tests each entity for layer, xdata, object kind and bounding box, in that order, stopping at the
 * first failure. Within one set a match with any entry is enough, but an entity must pass all four
 * checks. An empty set, or a null SearchBoundingBox, lets its check pass everything.
 */
using System.Collections.Generic;
using System.Linq;
using Bricscad.ApplicationServices;
using Bricscad.EditorInput;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.BricsCad.Tools;
using Talrovel.Core.CadApi.BricsCad.Exceptions;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using CadFilter = Talrovel.Core.CadApi.CadFilter;
using Talrovel.Core.CadApi.BricsCad.Adapters;

namespace Talrovel.Core.CadApi.BricsCad
{
	public class BricsCadFilter : CadFilter
	{
		/// <summary>
		/// Registered application name whose extended-data string MatchXDataFilter compares with
		/// _objectTypesToFilter.
		/// </summary>
		private const string RegAppNameObjectType = "DEND";

		private readonly HashSet<CadObjectTypeFilter> _cadObjectTypesToFilter;

		private readonly Document _document;
		private readonly HashSet<string> _layerNamesToFilter;

		private readonly HashSet<string> _objectTypesToFilter;

		public BricsCadFilter(BricsCadDrawing drawing)
			: base(drawing)
		{
			this._document = drawing.Document;
			this._layerNamesToFilter = new HashSet<string>();
			this._objectTypesToFilter = new HashSet<string>();
			this._cadObjectTypesToFilter = new HashSet<CadObjectTypeFilter>();
		}

		/// <summary>
		/// Replaces _Results on every call, so results from an earlier call are dropped, not
		/// merged. An entity that passes all checks is converted with the drawing scale, and a null
		/// from the converter drops it silently.
		/// </summary>
		protected override CadGraphicObjectCollection GetResults()
		{
			this._Results = new CadGraphicObjectCollection();
			// The id is recorded before conversion, so an entity whose conversion returns null
			// still counts as handled.
			var addedObjectIdsInResultCollection = new HashSet<ObjectId>();
			using (var transaction = this._document.Database.TransactionManager.StartTransaction())
			{
				using (var bt = transaction.GetObject(this._document.Database.BlockTableId, OpenMode.ForRead) as BlockTable)
				{
					if (bt == null)
						throw new BricsCadOpenTableException(BricsCadOpenTableException.BricsCadTable.BlockTable);

					using (var btr = transaction.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord)
					{
						if (btr == null)
							throw new BricsCadOpenTableException(BricsCadOpenTableException.BricsCadTable.ModelSpaceTable);

						// The last argument forces entities on locked layers open, so they are
						// filtered like any other. Ids that do not open as an Entity give null and
						// are skipped.
						foreach (var blockTableRecordObjectId in btr)
							using (var entityOpenForRead =
							       transaction.GetObject(blockTableRecordObjectId, OpenMode.ForRead, false, true) as Entity)
							{
								if (entityOpenForRead == null)
									continue;

								if (!MatchLayerFilter(entityOpenForRead))
									continue;
								if (!MatchXDataFilter(entityOpenForRead))
									continue;
								if (!MatchCadObjectFilter(entityOpenForRead, transaction))
									continue;
								if (!MatchBoundingBoxFilter(entityOpenForRead))
									continue;
								if (addedObjectIdsInResultCollection.Contains(blockTableRecordObjectId))
									continue;

								addedObjectIdsInResultCollection.Add(blockTableRecordObjectId);
								var resultCadObject =
								BricsCadCadObjectRepository.TryCreateCadObjectFromBricsCadCurve(Drawing.DrawingInfo.DrawingScale, entityOpenForRead, false, transaction, this._document);
								if (resultCadObject != null)
									this._Results.Add(resultCadObject);
							}
					}
				}
			}

			return this._Results;
		}

		/// <summary>
		/// Example: with the filter {"Walls","Doors"}, an entity on "Walls" passes and one on "0"
		/// fails. The HashSet's default comparer makes this a case-sensitive comparison.
		/// </summary>
		private bool MatchLayerFilter(Entity entityOpenForRead)
		{
			if (!this._layerNamesToFilter.Any())
				return true;

			return this._layerNamesToFilter.Contains(entityOpenForRead.Layer);
		}

		/// <summary>
		/// Once a type filter is set, an entity with no extended-data string under
		/// RegAppNameObjectType is rejected outright.
		/// </summary>
		private bool MatchXDataFilter(Entity entityOpenForRead)
		{
			if (!this._objectTypesToFilter.Any())
				return true;

			var objectType = BricsCadXDatenTool.TryGetExtendedDataString(entityOpenForRead, RegAppNameObjectType);
			if (objectType == null)
				return false;

			return this._objectTypesToFilter.Contains(objectType);
		}

		/// <summary>
		/// Ten entity classes are recognised, and any other class returns false even when no kind
		/// filter is set. Polyline and Polyline3d both map to CadObjectTypeFilter.Polyline.
		/// </summary>
		private bool MatchCadObjectFilter(Entity entityOpenForRead, Transaction transaction)
		{
			var noTypeFilter = !this._cadObjectTypesToFilter.Any();
			if (entityOpenForRead is Line)
			{
				if (noTypeFilter)
					return true;
				return this._cadObjectTypesToFilter.Contains(CadObjectTypeFilter.Line);
			}
			// Unlike the other kinds, a block reference whose name IsValidBlockName rejects is
			// excluded even when no kind filter is set.
			if (entityOpenForRead is BlockReference blockReference)
			{
				if (!BricsCadBlockReference.IsValidBlockName(blockReference.Name))
					return false;
				if (noTypeFilter)
					return true;
				return this._cadObjectTypesToFilter.Contains(CadObjectTypeFilter.BlockRef);
			}
			if (entityOpenForRead is Polyline)
			{
				if (noTypeFilter)
					return true;
				return this._cadObjectTypesToFilter.Contains(CadObjectTypeFilter.Polyline);
			}
			if (entityOpenForRead is Polyline3d)
			{
				if (noTypeFilter)
					return true;
				return this._cadObjectTypesToFilter.Contains(CadObjectTypeFilter.Polyline);
			}
			if (entityOpenForRead is Circle)
			{
				if (noTypeFilter)
					return true;
				return this._cadObjectTypesToFilter.Contains(CadObjectTypeFilter.Circ);
			}
			if (entityOpenForRead is Ellipse)
			{
				if (noTypeFilter)
					return true;
				return this._cadObjectTypesToFilter.Contains(CadObjectTypeFilter.Ellipse);
			}
			// This test comes before DBText because AttributeDefinition derives from DBText. With
			// the two blocks swapped, attribute definitions would be classed as Text.
			if (entityOpenForRead is AttributeDefinition)
			{
				if (noTypeFilter)
					return true;
				return this._cadObjectTypesToFilter.Contains(CadObjectTypeFilter.Attribute);
			}
			if (entityOpenForRead is DBText)
			{
				if (noTypeFilter)
					return true;
				return this._cadObjectTypesToFilter.Contains(CadObjectTypeFilter.Text);
			}
			if (entityOpenForRead is Arc)
			{
				if (noTypeFilter)
					return true;
				return this._cadObjectTypesToFilter.Contains(CadObjectTypeFilter.Arc);
			}
			if (entityOpenForRead is Solid)
			{
				if (noTypeFilter)
					return true;
				return this._cadObjectTypesToFilter.Contains(CadObjectTypeFilter.Solid);
			}
			return false;
		}

		/// <summary>
		/// Tests the entity's geometric extents against SearchBoundingBox in three stages, and
		/// returns true at the first stage that succeeds. The stages are an extents corner inside
		/// the search box, a search-box corner inside the extents, and then any crossing between
		/// the two outlines. Entities without bounds are excluded.
		/// </summary>
		private bool MatchBoundingBoxFilter(Entity entityOpenForRead)
		{
			if (SearchBoundingBox == null)
				return true;
			if (!entityOpenForRead.Bounds.HasValue) return false;
			
			var entityExtents = entityOpenForRead.GeometricExtents;
			// Catches extents that lie partly or wholly in the search box. For search box
			// (0,0)-(10,10) and extents (5,5)-(20,20), the corner (5,5) is inside. The corners
			// built here take Z = 0.
			var containsAnyEntityExtentsCorner =
				SearchBoundingBox.IsPointInside(entityExtents.MinPoint) ||
				SearchBoundingBox.IsPointInside(new Point3d(entityExtents.MinPoint.X,entityExtents.MaxPoint.Y,0)) ||
				SearchBoundingBox.IsPointInside(entityExtents.MaxPoint) ||
				SearchBoundingBox.IsPointInside(new Point3d(entityExtents.MaxPoint.X,entityExtents.MinPoint.Y,0));
			
			if (containsAnyEntityExtentsCorner == true)
				return true;
			
			// Catches a search box lying wholly inside large extents. For extents (-5,-5)-(20,20),
			// no extents corner is inside (0,0)-(10,10), but the search-box corner (0,0) lies
			// inside the extents.
			var searchBoxExtents = new BoundingBox(entityExtents.MinPoint, entityExtents.MaxPoint);
			var containsAnySearchBoxCorner = 
				searchBoxExtents.IsPointInside(SearchBoundingBox.BottomLeft)  ||
				searchBoxExtents.IsPointInside(SearchBoundingBox.TopLeft) ||
				searchBoxExtents.IsPointInside(SearchBoundingBox.TopRight) ||
				searchBoxExtents.IsPointInside(SearchBoundingBox.BottomRight);
			
			if (containsAnySearchBoxCorner == true)
				return true;

			// Catches a cross shape in which neither box has a corner inside the other. Extents
			// (-5,2)-(15,8) fail both earlier stages against (0,0)-(10,10), but their top edge
			// from (-5,8) to (15,8) meets the search box's left edge at (0,8).
			var entityExtentsLineSegments = new[]
			{
				new LineSegment3d(entityExtents.MinPoint, new Point3d(entityExtents.MinPoint.X, entityExtents.MaxPoint.Y, 0)),
				new LineSegment3d(new Point3d(entityExtents.MinPoint.X, entityExtents.MaxPoint.Y, 0), entityExtents.MaxPoint),
				new LineSegment3d(entityExtents.MaxPoint, entityExtents.MinPoint),
				new LineSegment3d(entityExtents.MinPoint, new Point3d(entityExtents.MaxPoint.X, entityExtents.MinPoint.Y, 0)),
			};
			
			var searchBoundingBoxLineSegments = new[]
			{
				new LineSegment3d(SearchBoundingBox.BottomLeft, SearchBoundingBox.TopLeft),
				new LineSegment3d(SearchBoundingBox.TopLeft, SearchBoundingBox.TopRight),
				new LineSegment3d(SearchBoundingBox.TopRight, SearchBoundingBox.BottomRight),
				new LineSegment3d(SearchBoundingBox.BottomRight, SearchBoundingBox.BottomLeft)
			};

			foreach (var entityExtentsLineSegment in entityExtentsLineSegments)
			foreach (var searchBoundingBoxLineSegment in searchBoundingBoxLineSegments)
			{
				// A non-null result means the segments meet, so the search ends at the first
				// crossing found.
				var intersection = entityExtentsLineSegment.IntersectWith(searchBoundingBoxLineSegment);
				if(intersection != null) 
					return true;
			}
			
			return false;
		}

		private bool MatchBoundingBoxFilterAlternativ1(Entity entityOpenForRead)
		{
			if (SearchBoundingBox == null)
				return true;
			if (!entityOpenForRead.Bounds.HasValue) return false;
			
			var entityExtents = entityOpenForRead.GeometricExtents;
			var selectedObjects = _document.Editor.SelectCrossingWindow(entityExtents.MinPoint, entityExtents.MaxPoint);
			if (selectedObjects == null)
				return false;
			var selectionSet = selectedObjects.Value;
			if (selectionSet == null)
				return false;

			foreach (SelectedObject selectedObject in selectionSet)
				if (selectedObject.ObjectId == entityOpenForRead.Id)
					return true;

			return false;
		}

		private bool MatchBoundingBoxFilterAlternativ2(Entity entityOpenForRead)
		{
			if (SearchBoundingBox == null)
				return true;
			if (!entityOpenForRead.Bounds.HasValue) return false;
			
			var entityExtents = entityOpenForRead.GeometricExtents;

			var searchBoxExtents = new Extents3d(SearchBoundingBox.BottomLeft, SearchBoundingBox.TopRight);
			return ExtentsOverlap(searchBoxExtents, entityExtents) || ExtentsContained(searchBoxExtents, entityExtents);
		}

		/// <summary>
		/// Compares inclusive intervals on X, Y and Z, so boxes that only touch count as
		/// overlapping. For example, X ranges 0..10 and 10..20 give 0 &lt;= 20 and 10 &gt;= 10.
		/// Swapping the arguments gives the same result.
		/// </summary>
		public static bool ExtentsOverlap(Extents3d box1, Extents3d box2)
		{
			return (box1.MinPoint.X <= box2.MaxPoint.X && box1.MaxPoint.X >= box2.MinPoint.X) &&
			       (box1.MinPoint.Y <= box2.MaxPoint.Y && box1.MaxPoint.Y >= box2.MinPoint.Y) &&
			       (box1.MinPoint.Z <= box2.MaxPoint.Z && box1.MaxPoint.Z >= box2.MinPoint.Z);
		}

		/// <summary>
		/// The bounds are inclusive, so a box counts as contained in an identical box. Unlike
		/// ExtentsOverlap, swapping the arguments changes the result.
		/// </summary>
		public static bool ExtentsContained(Extents3d inner, Extents3d outer)
		{
			// Prüfe, ob die innere Box vollständig innerhalb der äußeren Box liegt
			return (inner.MinPoint.X >= outer.MinPoint.X && inner.MaxPoint.X <= outer.MaxPoint.X) &&
			       (inner.MinPoint.Y >= outer.MinPoint.Y && inner.MaxPoint.Y <= outer.MaxPoint.Y) &&
			       (inner.MinPoint.Z >= outer.MinPoint.Z && inner.MaxPoint.Z <= outer.MaxPoint.Z);
		}

		/// <summary>
		/// A repeated name is ignored. Each new name widens the layer check rather than narrowing
		/// it.
		/// </summary>
		public override void AddLayerFilter(string layerName)
		{
			if (!this._layerNamesToFilter.Contains(layerName)) this._layerNamesToFilter.Add(layerName);
		}

		/// <summary>
		/// Once any kind is present, entities of all other kinds are rejected.
		/// </summary>
		protected override void AddObjectTypeFilter(CadObjectTypeFilter cadObjectFilter)
		{
			if (!this._cadObjectTypesToFilter.Contains(cadObjectFilter))
				this._cadObjectTypesToFilter.Add(cadObjectFilter);
		}

		public override void AddXDataTypeFilter(string xDataType)
		{
			if (!this._objectTypesToFilter.Contains(xDataType)) this._objectTypesToFilter.Add(xDataType);
		}
	}
}
