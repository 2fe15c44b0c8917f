/*
 * Legend row drawn as its text plus a solid square filled in Color. The square's side equals the
 * scaled text height, and it sits 30 percent of the symbol column width to the right of the
 * insertion point.
 */
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.DatabaseServices;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Beschriftung.Legende.Legende {
    public class LegendeMitBulletItem : LegendeItem, ILegendeMitSymbolItem {
        public CadColor Color { get; set; }

        protected internal override void CreateGraphicObjects(CadBlock legendeBlock, double zeilenhoehe,
            double spaltenbreiteSymbol, Point3d einfuegePunkt, double skalierungsfaktorSchrift) {
            base.CreateGraphicObjects(legendeBlock, zeilenhoehe, spaltenbreiteSymbol, einfuegePunkt,
                skalierungsfaktorSchrift);
            // This CadText is never added to the block; its Height is only read and multiplied by
            // the font scale to size the square.
            var cadText = new CadText(Text, Point3d.Origin, 0.175);
            var textHeight = skalierungsfaktorSchrift * cadText.Height;
            // Example: if Height reads back 0.175 and the scale is 2, the side is 0.35. The top
            // edge is then 0.25 above the insertion point and the bottom edge 0.1 below it,
            // matching the text's 0.1 downward offset.
            var startPunkt = einfuegePunkt + new Vector3d(spaltenbreiteSymbol * 0.3, (textHeight - 0.1), 0);
            // The outline is closed by repeating the start point at the end.
            var cadHatch = new CadHatch(new[] {
                    startPunkt,
                    startPunkt + new Vector3d(0, -textHeight, 0),
                    startPunkt + new Vector3d(textHeight, -textHeight, 0),
                    startPunkt + new Vector3d(textHeight, 0, 0),
                    startPunkt
                }) { HatchPattern = "SOLID", HatchScale = 1 };
            cadHatch.Format = new CadFormat(Color);
            legendeBlock.Add(cadHatch);
        }
    }
}
