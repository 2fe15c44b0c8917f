/*
 * Base legend row that carries only text and draws it into the legend block.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Teigha.DatabaseServices;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Beschriftung.Legende.Legende {
    public class LegendeItem {
        public string Text { get; set; }

        protected internal virtual void CreateGraphicObjects(CadBlock legendeBlock, double zeilenhoehe, double spaltenbreiteSymbol, Point3d einfuegePunkt, double skalierungsfaktorSchrift)
        {
            // The text sits one symbol column to the right of the insertion point and 0.1 below
            // it, with height 0.175 times the font scale, so a scale of 2 gives height 0.35.
            var zeilenhoeheText = new CadText(Text, einfuegePunkt.Add(new Vector3d(spaltenbreiteSymbol, -0.1, 0)), 0.175 * skalierungsfaktorSchrift);
            legendeBlock.Add(zeilenhoeheText);
        }
    }
}
