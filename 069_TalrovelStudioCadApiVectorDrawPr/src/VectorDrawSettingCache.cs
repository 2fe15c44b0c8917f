/*
 * Takes a snapshot of a vdDocument's display and editing settings (palette background, grid, snap,
 * osnap, ortho, limits, zoom scale, chamfer, block colour, lens angle, viewport line-type scale)
 * and writes them back on demand. Create the cache before settings are changed, then call Restore
 * to put the document back into the state it had at construction. The values are read once in the
 * constructor, so changes made after that point are not captured, and Restore always returns to
 * the same snapshot.
 */
using VectorDraw.Professional.vdObjects;
using System.Drawing;
using VectorDraw.Render;
using VectorDraw.Geometry;

namespace Talrovel.Studio.CadApi.VectorDrawProvider;

public class VectorDrawSettingCache
{
    /// <summary>
    /// The same document instance that was read from is the one Restore writes to, so a cache
    /// cannot be applied to a different document.
    /// </summary>
    private readonly vdDocument _vdDocument;
    private readonly Color _backgroundColor;
    private readonly Color _gridColor;
    private readonly int _axisSize;
    private readonly int _pickSize;
    private readonly OsnapMode _osnapMode;
    private readonly bool _snapMode;
    private readonly bool _gridMode;
    private readonly bool _orthoMode;
    private readonly bool _lineWeightDisplay;
    private readonly bool _osnapModePreserve;
    private readonly Color _osnapColor;
    private readonly double _mouseWheelZoomScale;
    private readonly double _gridSpaceX;
    private readonly double _gridSpaceY;
    private readonly Box _limits;
    private readonly double _snapSpaceX;
    private readonly double _snapSpaceY;
    private readonly double _chamferDistance;
    private readonly double _chamferDistance2;
    private readonly vdDocument.BlockColorOperEnum _blockColorOper;
    private readonly double _lensAngle;
    private vdRender.ViewportLTScaleFlag _viewportLTScale;

    /// <summary>
    /// Reads every setting from the document at this moment; the grid, osnap and pick properties
    /// come from GlobalRenderProperties, the background from the palette.
    /// </summary>
    public VectorDrawSettingCache(vdDocument vdDocument)
    {
        _vdDocument = vdDocument;
        _backgroundColor = _vdDocument.Palette.Background;
        _gridColor = _vdDocument.GlobalRenderProperties.GridColor;
        _axisSize = _vdDocument.GlobalRenderProperties.AxisSize;
        _pickSize = _vdDocument.GlobalRenderProperties.PickSize;
        _gridSpaceX = _vdDocument.GridSpaceX;
        _gridSpaceY = _vdDocument.GridSpaceY;
        _osnapMode = _vdDocument.osnapMode;
        _snapMode = _vdDocument.SnapMode;
        _gridMode = _vdDocument.GridMode;
        _orthoMode = _vdDocument.OrthoMode;
        _lineWeightDisplay = _vdDocument.LineWeightDisplay;
        _osnapModePreserve = _vdDocument.OsnapModePreserve;
        _osnapColor = _vdDocument.GlobalRenderProperties.OsnapColor;
        _mouseWheelZoomScale = _vdDocument.MouseWheelZoomScale;
        // Both chamfer distances are captured, and Restore writes each one back.
        _chamferDistance = _vdDocument.ChamferSettings.Distance1;
        _chamferDistance2 = _vdDocument.ChamferSettings.Distance2;
        _limits = _vdDocument.Limits;
        _snapSpaceX = _vdDocument.SnapSpaceX;
        _snapSpaceY = _vdDocument.SnapSpaceY;
        _blockColorOper = _vdDocument.BlockColorOper;
        _lensAngle = _vdDocument.LensAngle;
        _viewportLTScale = _vdDocument.ViewportLTScale;
    }

    /// <summary>
    /// Writes each captured value back onto the document; calling it several times is harmless
    /// because every call applies the same construction-time values.
    /// </summary>
    internal void Restore()
    {
        _vdDocument.Palette.Background = _backgroundColor;
        _vdDocument.GlobalRenderProperties.GridColor = _gridColor;
        _vdDocument.GlobalRenderProperties.AxisSize = _axisSize;
        _vdDocument.GlobalRenderProperties.PickSize = _pickSize;
        _vdDocument.GridSpaceX = _gridSpaceX;
        _vdDocument.GridSpaceY = _gridSpaceY;
        _vdDocument.osnapMode = _osnapMode;
        _vdDocument.SnapMode = _snapMode;
        _vdDocument.GridMode = _gridMode;
        _vdDocument.OrthoMode = _orthoMode;
        _vdDocument.LineWeightDisplay = _lineWeightDisplay;
        _vdDocument.OsnapModePreserve = _osnapModePreserve;
        _vdDocument.GlobalRenderProperties.OsnapColor = _osnapColor;
        _vdDocument.MouseWheelZoomScale = _mouseWheelZoomScale;
        _vdDocument.ChamferSettings.Distance1 = _chamferDistance;
        _vdDocument.ChamferSettings.Distance2 = _chamferDistance2;
        _vdDocument.Limits = _limits;
        _vdDocument.SnapSpaceX = _snapSpaceX;
        _vdDocument.SnapSpaceY = _snapSpaceY;
        _vdDocument.BlockColorOper = _blockColorOper;
        _vdDocument.LensAngle = _lensAngle;
        _vdDocument.ViewportLTScale = _viewportLTScale;

        // Redraws after all values are written so the restored colours, grid and other display
        // settings appear together in the view.
        _vdDocument.Redraw(false);
    }
}
