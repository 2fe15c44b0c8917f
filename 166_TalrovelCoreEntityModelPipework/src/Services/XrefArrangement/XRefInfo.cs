using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;


using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.Services.XrefArrangement;

/// <summary>
/// Information for the given XRef.
/// </summary>
internal class XRefInfo
{
    /// <summary>
    /// Ctor for an empty XRef without any boundary box.
    /// </summary>
    public XRefInfo(XRefEntityInfo xRefEntityInfo)
    {
        // With this constructor BoundingBox stays null, InsBase stays the default point and
        // ScaleToMeters stays 0, so callers must check HasXRef first.
        XRefEntityInfo = xRefEntityInfo;
        HasXRef = false;
    }

    /// <summary>
    /// Ctor for an XRef with BoundaryBox information. This ctor can only be used if the XRef is loaded.
    /// </summary>
    public XRefInfo(BoundingBox boundingBox, XRefEntityInfo xRefEntityInfo, double scaleToMeters, Point3d insBase)
    {
        InsBase = insBase;
        BoundingBox = boundingBox;
        XRefEntityInfo = xRefEntityInfo;
        ScaleToMeters = scaleToMeters;
        HasXRef = true;
    }

    /// <summary>
    /// Is set, if an XRef is in the Drawing
    /// </summary>
    public bool HasXRef { get; }
    /// <summary>
    /// Insertion base point of the loaded XRef; meaningful only when HasXRef is true.
    /// </summary>
    public Point3d InsBase { get; }
    /// <summary>
    /// BoundingBox of the XRef. Is null, if there is no XRef.
    /// </summary>
    public BoundingBox BoundingBox { get; }
    /// <summary>
    /// Information about an XRef.
    /// </summary>
    public XRefEntityInfo XRefEntityInfo { get; }
    /// <summary>
    /// Settable after construction and not touched by either constructor, so it is null until a
    /// caller assigns it.
    /// </summary>
    public CadHandle CadHandle { get; set; }
    /// <summary>
    /// Factor from the XRef's drawing units to meters; it is 0 when the empty-XRef constructor was
    /// used.
    /// </summary>
    public double ScaleToMeters { get; set; }
}
