/*
 * Gives handle-based access to the figures of a VectorDraw drawing for the generic object
 * repository. Each operation turns a CadHandle string into a vdHandle, looks the figure up in the
 * document and works on the VectorDraw object directly. Erasing only flags a figure as deleted.
 * Attribute calls require the handle to resolve to an insert, and picking converts a drawing
 * position into screen pixels before asking the active layout for the entity under it.
 */
namespace Talrovel.Core.CadApi.VectorDraw;

using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Core.CadApi.TeighaExtensions;
using System;
using System.Collections.Generic;
using System.Drawing;
using Teigha.Geometry;

using global::VectorDraw.Professional.vdFigures;
using global::VectorDraw.Professional.vdObjects;
using global::VectorDraw.Professional.vdPrimaries;

internal class VectorDrawCadObjectRepository : CadObjectRepository
{

    /// <summary>
    /// Null when the drawing is not a VectorDrawDrawing, in which case every member below throws
    /// NullReferenceException.
    /// </summary>
    public VectorDrawDrawing CadDocument
    {
        get
        {
            return this.Drawing as VectorDrawDrawing;
        }
    }

    private const string XdataName = "$DEND_STRG";

    public VectorDrawCadObjectRepository(IDrawing drawing)
        : base(drawing)
    {
    }

    /// <summary>
    /// A handle that resolves to nothing, or to something that is not a figure, is silently
    /// ignored.
    /// </summary>
    public override void Erase(CadHandle handle)
    {
        var figure = this.CadDocument.VdDocument.FindFromHandle(new vdHandle((string)handle), typeof(vdFigure)) as vdFigure;

        this.EraseFigure(figure);
    }

    public override void Erase(IEnumerable<CadHandle> handles)
    {
        foreach (var handle in handles)
        {
            this.Erase(handle);
        }
    }

    /// <summary>
    /// Tag names match case-insensitively under the invariant culture, so "type" finds an attribute
    /// tagged "TYPE". A handle that is not an insert throws ArgumentException.
    /// </summary>
    public override bool HasAttribute(CadBlockReference cadBlockReference, string tagText)
    {
        var insert = this.CadDocument.VdDocument.FindFromHandle(new vdHandle((string)cadBlockReference.Handle), typeof(vdFigure)) as vdInsert;
        if (insert == null)
        {
            throw new ArgumentException("cadBlockReference ungültig");
        }

        foreach (var attribObject in insert.Attributes)
        {
            if (string.Equals(((vdAttrib)attribObject).TagString, tagText, StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }
        }

        return false;
    }

    public override void SetAttribute(CadBlockReference cadBlockReference, string tagText, string valueText)
    {
        var insert = this.CadDocument.VdDocument.FindFromHandle(new vdHandle((string)cadBlockReference.Handle), typeof(vdFigure)) as vdInsert;
        if (insert == null)
        {
            throw new ArgumentException("cadBlockReference ungültig");
        }

        // A false result, for example when the insert has no attribute with this tag, is turned
        // into an ArgumentException. Update runs only after a successful change.
        bool result = insert.SetAttribValue(tagText, valueText);
        if (!result)
        {
            throw new ArgumentException($"Attribut kann nicht gesetzt werden: (\"{tagText}\", \"{valueText}\")");
        }

        insert.Update();
    }

    public override CadGraphicObject TryGetCadObject(Point3d position)
    {
        // pick entity at position
        // first, convert position like SetPosition (without PixToWorld)
        var vdPosition = position.MultiplyBy(this.CadDocument.DrawingInfo.DrawingScale).AsVdrawPoint();

        // ... then PixToWorld
        var actionRender = this.CadDocument.VdDocument.ActionLayout.ActiveActionRender;
        // Convert.ToInt32 rounds half to even, so a pixel x of 2.5 becomes 2 and 3.5 becomes 4.
        var pixPosition = actionRender.World2Pixelmatrix.Transform(vdPosition);
        var pickPoint = new System.Drawing.Point(Convert.ToInt32(pixPosition.x), Convert.ToInt32(pixPosition.y));
        // The hit test uses the pick size of the active layout's render. Null is returned when
        // nothing lies within it.
        var figure = this.CadDocument.VdDocument.ActionLayout.GetEntityFromPoint(
            pickPoint,
            this.CadDocument.VdDocument.ActiveLayOut.ActiveActionRender.GlobalProperties.PickSize);
        if (figure == null)
        {
            return null;
        }

        return base.TryGetCadObject((CadHandle)figure.Handle.ToStringValue());
    }

    /// <summary>
    /// Lazy iterator: nothing is looked up until it is enumerated. Null handles, handles of deleted
    /// or unknown figures, and figures with no CAD equivalent are all skipped. Each result carries
    /// its source figure.
    /// </summary>
    public override IEnumerable<CadGraphicObject> TryGetCadObjects(IEnumerable<CadHandle> handles)
    {
        foreach (var handle in handles)
        {
            if (handle == null)
            {
                continue;
            }

            var figure = this.CadDocument.FindFigureFromUndeletedHandle(handle.ToString());
            if (figure != null)
            {
                var cadGraphicObject = this.CadDocument.TryCreateCadObjectFromFigure(figure, false);

                if (cadGraphicObject != null)
                {
                    cadGraphicObject.Figure = figure;
                    yield return cadGraphicObject;
                }
            }
        }
    }

    /// <summary>
    /// The figure stays in the document flagged as Deleted rather than being removed. Lookups
    /// through FindFigureFromUndeletedHandle, and the insert scan in the block collection, skip
    /// such figures.
    /// </summary>
    private void EraseFigure(vdFigure figure)
    {
        if (figure != null)
        {
            figure.Invalidate();
            figure.Deleted = true;
            figure.Update();
        }
    }
}
