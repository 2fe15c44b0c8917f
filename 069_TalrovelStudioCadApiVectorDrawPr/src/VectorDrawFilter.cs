/*
 * Collects object-type, layer and XData-type criteria and runs them against either the active
 * layout or the entities of one named block definition. In the layout path, VectorDraw's filter
 * object does the type and layer matching, optionally inside a crossing window from the search
 * box. In the block path those criteria are re-checked in memory. The XData criterion is checked
 * in code by MatchesXDataFilter in both paths. Each matching figure is converted through the
 * document, and figures that convert to null are dropped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;

namespace Talrovel.Studio.CadApi.VectorDrawProvider
{
	internal class VectorDrawFilter : CadFilter
	{
		private readonly VectorDraw.Professional.vdObjects.vdFilterObject _vdFilter = new vdFilterObject();
		/// <summary>
		/// Holds XData type values. An empty list places no XData constraint.
		/// </summary>
		protected List<string> _XDataFilters = new List<string>();

		public VectorDrawFilter(IDrawing drawing)
			: base(drawing)
		{
			_vdFilter.Deleted = 0;
			_vdFilter.Visible = 1;
		}


		internal VectorDrawDocument Document
		{
			get { return (VectorDrawDocument) Drawing; }
		}

		/// <summary>
		/// Fügt den Filter hinzu, der nach einem bestimmten Objekt- typ filtert.
		/// </summary>
		/// <param name="cadObjectFilter">Objekttyp. Vom Typ <see cref="CadObjectTypeFilter"/>.</param>
		protected override void AddObjectTypeFilter(CadObjectTypeFilter cadObjectFilter)
		{

			// Maps each enum value to a VectorDraw class name. The block path compares these
			// against figure.GetType().Name, so they must match the class names exactly. Values
			// not listed here throw.
			switch (cadObjectFilter)
			{
				case CadObjectTypeFilter.BlockReference:
					_vdFilter.Types.AddItem("vdInsert");
					break;

				case CadObjectTypeFilter.Line:
					_vdFilter.Types.AddItem("vdLine");
					break;

				case CadObjectTypeFilter.Circle:
					_vdFilter.Types.AddItem("vdCircle");
					break;

				case CadObjectTypeFilter.Ellipse:
					_vdFilter.Types.AddItem("vdEllipse");
					break;

				case CadObjectTypeFilter.Polyline:
					_vdFilter.Types.AddItem("vdPolyline");
					break;

				case CadObjectTypeFilter.Text:
					_vdFilter.Types.AddItem("vdText");
					break;

				case CadObjectTypeFilter.Leader:
					_vdFilter.Types.AddItem("vdLeader");
					break;

				case CadObjectTypeFilter.MText:
					_vdFilter.Types.AddItem("vdMText");
					break;

				case CadObjectTypeFilter.Rectangle:
					_vdFilter.Types.AddItem("vdRect");
					break;

				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		public override void AddLayerFilter(string layerName)
		{
			_vdFilter.Layers.AddItem(layerName);
		}

		public override void AddXDataTypeFilter(string xDataType)
		{
			_XDataFilters.Add(xDataType);
		}

		/// <summary>
		/// Filtert alle Objekte innerhalb eines Blocks (Inhalt einer Definition) nach einem beliebigen Kriterium.
		/// </summary>
		private void ApplyBlockFilter()
		{
			using (var selectedObjects = new vdSelection())
			{
				selectedObjects.SetUnRegisterDocument(Document.vdDocument);

				// An unknown block name leaves the results empty without raising an error.
				var block = Document.vdDocument.Blocks.FindName(_BlocknameFilter);

				if (block != null)
				{
					var blockFigures = block.Entities.OfType<vdFigure>()
					                        .Where(figure =>
					                               {
						                               // Empty layer or type lists match everything. Layers
						                               // are compared by name and types by runtime class
						                               // name, and only figures passing both reach the
						                               // XData check.
						                               if (_vdFilter.Layers.Count == 0 || _vdFilter.Layers.Cast<string>().Contains(figure.Layer.Name))
						                               {
							                               if (_vdFilter.Types.Count == 0 || _vdFilter.Types.Cast<string>().Contains(figure.GetType().Name))
							                               {
								                               return MatchesXDataFilter(figure);
							                               }
						                               }

						                               return false;
					                               });

					foreach (var figure in blockFigures)
					{
						var foundCadObject = Document.TryCreateCadObjectFromFigure(figure, true);

						if (foundCadObject != null)
						{
							Results.Add(foundCadObject);
						}
					}
				}

			}
		}

		private void AddAllObjectsInSearchRadiusToSelection(vdSelection selectedObjects)
		{
			var points = new gPoints();
			// Both corners are converted from world to view coordinates, because the
			// crossing-window selection takes view points and picks objects inside or touching the
			// window.
			points.Add(SearchBoundingBox.BottomLeft.AsVdrawPoint().FromWorldToViewCoordinate(Document.vdDocument));
			points.Add(SearchBoundingBox.TopRight.AsVdrawPoint().FromWorldToViewCoordinate(Document.vdDocument));
			selectedObjects.Select(RenderSelect.SelectingMode.CrossingWindow, points);
		}


		/// <summary>
		/// Filtert alle Objekte des aktiven Layouts innerhalb von <see cref="CadFilter.SearchBoundingBox"/> nach einem beliebigen Kriterium.
		/// </summary>
		private void ApplyFilter()
		{
			using (var selectedObjects = new vdSelection())
			{
				selectedObjects.SetUnRegisterDocument(Document.vdDocument);

				if (SearchBoundingBox == null)
				{
					// Resets the layout list to the active layout on every run, so repeated calls
					// follow the current layout instead of accumulating names.
					_vdFilter.LayOuts.RemoveAll();
					_vdFilter.LayOuts.AddItem(Document.vdDocument.ActiveLayOut.Name);
					selectedObjects.FilterSelect(_vdFilter);
				}
				else
				{
					AddAllObjectsInSearchRadiusToSelection(selectedObjects);
					// The window selection comes first, and the type and layer filter then narrows
					// it.
					selectedObjects.ApplyFilter(_vdFilter);
				}

				foreach (vdFigure figure in selectedObjects)
				{
					if (MatchesXDataFilter(figure))
					{
						var foundCadObject = Document.TryCreateCadObjectFromFigure(figure, false);
						if (foundCadObject != null)
						{
							Results.Add(foundCadObject);
						}
					}
				}
			}
		}

		protected override CadGraphicObjectCollection GetResults()
		{
			// A fresh collection per call keeps earlier runs from leaking into the results.
			_Results = new CadGraphicObjectCollection();

			// A non-empty block name selects the block path, and the search box is then not
			// consulted.
			if (String.IsNullOrEmpty(_BlocknameFilter))
			{
				ApplyFilter();
			}
			else
			{
				ApplyBlockFilter();
			}

			return _Results;
		}

		private bool MatchesXDataFilter(vdFigure figure)
		{
			if (_XDataFilters.Count == 0)
			{
				return true;
			}

			// With XData filters set, a figure without properties never matches.
			if (figure.XProperties.Count == 0)
			{
				return false;
			}

			// Only the first non-deleted property whose name is a known XData id decides the
			// result. For example, with filter {"A"}, a first such property holding "B" returns
			// false even if a later one holds "A".
			foreach (vdXProperty xProperty in figure.XProperties)
			{
				if (xProperty.Deleted)
				{
					continue; // Löschmarkierte XData überspringen;
				}

				// Filtert alle Entities auf dessen Xdata - das ist das Gerüst:
				if (CadGraphicObject.XDataIdList.Values.Contains(xProperty.Name))
				{
					string xDataValue = xProperty.PropValue.ToString();
					return _XDataFilters.Contains(xDataValue); // Es wird nur ausgelesen um wenn es irgendwo XData-Informationen gibt, die interessant sind.
				}
			}

			return false;
		}
	}
}
