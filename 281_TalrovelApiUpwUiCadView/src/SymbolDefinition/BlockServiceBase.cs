/*
 * Abstract base for symbol block builders. GetPenColor picks the insert pen color from
 * hasPolyFaces: translucent light gray for 3D, black for 2D.
 */
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Api.Upw.Ui.CadView.SymbolDefinition;

internal abstract class BlockServiceBase : IComponentPositioningService
{
    /// <summary>
    /// Alpha 160 makes 3D inserts partly see-through.
    /// </summary>
    public static vdColor VdInsertPenColor3D = new vdColor(System.Drawing.Color.LightGray, 160);
    public static vdColor VdInsertPenColor2D = new vdColor(System.Drawing.Color.Black);

    public abstract vdHandle Build(UpwComponent upwComponent, UpwSymbolDefinition symbolDefinition,
        bool hasPolyFaces);

    protected vdColor GetPenColor(bool hasPolyFaces)
    {
        return hasPolyFaces ? VdInsertPenColor3D : VdInsertPenColor2D;
    }
}
