/*
 * Collects drawing objects that match layer, object-type, XData and optional block-name or
 * search-box conditions, and returns them as a CadGraphicObjectCollection. The Add methods build a
 * vdFilterObject for layers and types and a separate list of XData type values. GetResults then
 * runs one of two searches. With a block name, that block's entities are matched in memory.
 * Otherwise the document is searched through a vdSelection, in model space or within the search
 * box, and the vdFilterObject is applied. In both searches each hit must pass the XData check and
 * is turned into a CAD object by the drawing; figures it cannot convert are dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;

namespace Talrovel.Core.CadApi.VectorDraw
{
  /// <summary>
  /// Diese Klasse kapselt den Filter der auf die vdObjects angewendet wird.
  /// </summary>
  public class VectorDrawFilter : CadFilter
  {
    #region Other fields
    /// <summary>
    /// Holds the layer and type conditions across calls; the constructor sets its Deleted and
    /// Visible settings once.
    /// </summary>
    private readonly vdFilterObject _vdFilter = new vdFilterObject();
    /// <summary>
    /// Values compared against a figure's XData type value; an empty list means no XData
    /// restriction.
    /// </summary>
    protected List<string> _XDataFilters = new List<string>();
    #endregion Other fields

    #region Constructors and Destructors

    /// <summary>
    /// Erstellt eine neue Instanz der <see cref="VectorDrawFilter" /> Klasse, die <param name="drawing" />
    /// wird als ursprung benutzt.
    /// </summary>
    /// <param name="drawing">Die zu durchsuchende Zeichnung.</param>
    public VectorDrawFilter(IDrawing drawing)
      : base(drawing)
    {
      _vdFilter.Deleted = 0;
      _vdFilter.Visible = 1;
    }
    #endregion Constructors and Destructors

    #region Other Properties
    /// <summary>
    /// Throws InvalidCastException when the filter was built for a drawing that is not a
    /// VectorDrawDrawing.
    /// </summary>
    internal VectorDrawDrawing Document => (VectorDrawDrawing)Drawing;
    #endregion Other Properties

    #region Public Methods and Operators
    /// <inheritdoc />
    public override void AddLayerFilter(string layerName)
    {
      _vdFilter.Layers.AddItem(layerName);
    }

    /// <inheritdoc />
    /// <param name="xDataType">Typ der gefiltert werden soll.</param>
    public override void AddXDataTypeFilter(string xDataType)
    {
      _XDataFilters.Add(xDataType);
    }
    #endregion Public Methods and Operators

    #region Overridden Methods

    /// <inheritdoc />
    protected override void AddObjectTypeFilter(CadObjectTypeFilter cadObjectFilter)
    {
      // Only these nine filter kinds are supported; any other value throws. The names come from
      // nameof, so they equal GetType().Name, which the block search compares against.
      switch (cadObjectFilter)
      {
        case CadObjectTypeFilter.BlockRef:
          _vdFilter.Types.AddItem(nameof(vdInsert)); break;

        case CadObjectTypeFilter.Line:
          _vdFilter.Types.AddItem(nameof(vdLine)); break;

        case CadObjectTypeFilter.Circ:
          _vdFilter.Types.AddItem(nameof(vdCircle)); break;

        case CadObjectTypeFilter.Ellipse:
          _vdFilter.Types.AddItem(nameof(vdEllipse)); break;

        case CadObjectTypeFilter.Polyline:
          _vdFilter.Types.AddItem(nameof(vdPolyline)); break;

        case CadObjectTypeFilter.Text:
          _vdFilter.Types.AddItem(nameof(vdText)); break;

        case CadObjectTypeFilter.Leader:
          _vdFilter.Types.AddItem(nameof(vdLeader)); break;

        case CadObjectTypeFilter.MText:
          _vdFilter.Types.AddItem(nameof(vdMText)); break;

        case CadObjectTypeFilter.Rect:
          _vdFilter.Types.AddItem(nameof(vdRect)); break;

        default:
          throw new ArgumentOutOfRangeException();
      }
    }
    /// <summary>
    /// Only layer, type and XData are checked here, and an empty layer or type list lets every
    /// figure through on that condition. An unknown block name adds no results. Hits are converted
    /// with doNotUseScaleFactor set to true.
    /// </summary>
    private void ApplyBlockFilter()
    {
      using (vdSelection selectedObjects = new vdSelection())
      {
        selectedObjects.SetUnRegisterDocument(Document.VdDocument);

        vdBlock block = Document.VdDocument.Blocks.FindName(_BlocknameFilter);

        if (block != null)
        {
          IEnumerable<vdFigure> figures = block.Entities.OfType<vdFigure>().Where(figure =>
          {
            return (_vdFilter.Layers.Count == 0 || _vdFilter.Layers.Cast<string>().Contains(figure.Layer.Name)) &&
                   (_vdFilter.Types.Count == 0 || _vdFilter.Types.Cast<string>().Contains(figure.GetType().Name)) &&
                   MatchesXDataFilter(figure);
          });
          foreach (vdFigure figure in figures)
          {
            CadGraphicObject cadGraphicObject = Document.TryCreateCadObjectFromFigure(figure, true);
            if (cadGraphicObject != null)
              Results.Add(cadGraphicObject);
          }
        }
      }
    }

    /// <summary>
    /// The search box corners go in bottom-left, top-left, top-right, bottom-right order, each
    /// converted from world to view coordinates before selecting with IntersectCotained.
    /// </summary>
    private void AddAllObjectsInSearchRadiusToSelection(vdSelection selectedObjects)
    {
      gPoints polygon = new gPoints();
      polygon.Add(SearchBoundingBox.BottomLeft.AsVdrawPoint().FromWorldToViewCoordinate(Document.VdDocument));
      polygon.Add(SearchBoundingBox.TopLeft.AsVdrawPoint().FromWorldToViewCoordinate(Document.VdDocument));
      polygon.Add(SearchBoundingBox.TopRight.AsVdrawPoint().FromWorldToViewCoordinate(Document.VdDocument));
      polygon.Add(SearchBoundingBox.BottomRight.AsVdrawPoint().FromWorldToViewCoordinate(Document.VdDocument));
      selectedObjects.Select(RenderSelect.SelectingMode.IntersectCotained, polygon);
    }
    private void ApplyFilter()
    {
      using (vdSelection selectedObjects = new vdSelection())
      {
        selectedObjects.SetUnRegisterDocument(Document.VdDocument);
        // The layout restriction is cleared first, so a search-box run after a run without a box
        // does not stay limited to model space.
        _vdFilter.LayOuts.RemoveAll();
        if (SearchBoundingBox == null)
        {
          // Without a search box, the search is limited to model space. The layout restriction
          // is reset on each run, so it holds the model name only once and only for this case.
          _vdFilter.LayOuts.AddItem(Document.VdDocument.Model.Name);
          selectedObjects.FilterSelect(_vdFilter);
        }
        else
        {
          AddAllObjectsInSearchRadiusToSelection(selectedObjects);
          // Here the layer and type conditions are applied to the figures already selected by the
          // box.
          selectedObjects.ApplyFilter(_vdFilter);
        }
        foreach (vdFigure figure in selectedObjects)
        {
          if (MatchesXDataFilter(figure))
          {
            CadGraphicObject cadGraphicObject = Document.TryCreateCadObjectFromFigure(figure, false);

            if (cadGraphicObject != null)
              Results.Add(cadGraphicObject);
          }
        }
      }
    }

    /// <inheritdoc />
    protected override CadGraphicObjectCollection GetResults()
    {
      // A new collection is created on each call, so repeated calls do not pile up earlier
      // results.
      _Results = new CadGraphicObjectCollection();
      if (string.IsNullOrEmpty(_BlocknameFilter))
        ApplyFilter();
      else
        ApplyBlockFilter();
      return _Results;
    }
    #endregion Constructors and Destructors
    #region Overridden Methods
    #endregion Overridden Methods

    /// <summary>
    /// Passes every figure when no XData filter is set. Otherwise the first undeleted property that
    /// meets both name checks decides: a null value fails, and any other value passes only if its
    /// string form is in the list. Example: filters {"A"} and value "A" pass, but value "B" fails.
    /// Figures without such a property fail.
    /// </summary>
    private bool MatchesXDataFilter(vdFigure figure)
    {
      if (_XDataFilters.Count == 0)
        return true;

      // Figures without any XData do not pass an XData filter.
      if (figure.XProperties.Count == 0)
        return false;

      foreach (vdXProperty property in figure.XProperties)
      {
        if (!property.Deleted && property.Name == CadGraphicObject.XDataValue && CadGraphicObject.XDataIdList.Values.Contains(property.Name))
        {
          if (property.PropValue == null)
            return false;

          string xDataTypeValue = property.PropValue.ToString();
          return _XDataFilters.Contains(xDataTypeValue);
        }
      }

      return false;
    }

    #region Other Methods

    #endregion Other Methods
  }
}
