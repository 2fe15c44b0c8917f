/*
 * Legend row whose symbol is a reference to a CadBlock, scaled to fit the row and centred in the
 * symbol column. Setting CadBlock creates an unscaled reference at the origin, which IsHochkant
 * and the scale calculation measure. CreateGraphicObjects rebuilds that reference, scales and
 * moves it, adds the row text, and then adds the reference to the legend block.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.DatabaseServices;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Beschriftung.Legende.Legende
{
    public class LegendeMitCadBlockItem : LegendeItem, ILegendeMitSymbolItem
    {
        /// <summary>
        /// Replaced on every CreateGraphicObjects call, so the item keeps only the reference it
        /// placed last.
        /// </summary>
        private CadBlockReference _cadBlockRef;
        private const double BegrenzungZeilenhoehe = 0.9;
        private const double BegrenzungSpaltenbreite = 0.8;

        private CadBlock _cadBlock;
        public CadBlock CadBlock
        {
            get => _cadBlock;
            set
            {
                _cadBlock = value;
                _cadBlockRef = new CadBlockReference(_cadBlock, Point3d.Origin, 1);
            }
        }

        /// <summary>
        /// True when the symbol's bounding box is taller than it is wide. CadBlock must be set
        /// first, because the reference only exists after that.
        /// </summary>
        public bool IsHochkant => _cadBlockRef.GetBoundingBox().Height / _cadBlockRef.GetBoundingBox().Width > 1;

        private void SetScaledSymbol(Point3d position, double zeilenhoehe, double spaltenbreiteSymbol)
        {
            // A fresh unscaled reference at the origin makes the scale and centre come from the
            // block's own extents, not from a previous placement.
            _cadBlockRef = new CadBlockReference(CadBlock, Point3d.Origin, 1);
            _cadBlockRef.Scale = GetSkalierungsfaktor(zeilenhoehe, spaltenbreiteSymbol);
            // Subtracting the bounding-box centre, taken while the reference is still at the
            // origin, moves that centre to half a column width right of the insertion point at the
            // same Y.
            _cadBlockRef.Position = position - GetVerschiebungsvektor(spaltenbreiteSymbol);
        }

        private Vector3d GetVerschiebungsvektor(double spaltenbreiteSymbol)
        {
            var center = _cadBlockRef.GetBoundingBox().CenterPoint;
            return new Vector3d(center.X - spaltenbreiteSymbol / 2, center.Y, 0);
        }

        /// <summary>
        /// Fits the symbol's longer side, which is its height if upright and its width otherwise.
        /// When the column is wider than the row is tall, the limit is the row height times 0.9;
        /// otherwise it is the column width times 0.8. Example: row 1, column 2 and a non-upright
        /// block 4 wide give 1 * 0.9 / 4 = 0.225.
        /// </summary>
        private double GetSkalierungsfaktor(double zeilenhoehe, double spaltenbreiteSymbol)
        {
            var skalierungsfaktor = 0d;
            if (spaltenbreiteSymbol > zeilenhoehe)
            {
                skalierungsfaktor = GetValue(zeilenhoehe, BegrenzungZeilenhoehe,
                    IsHochkant
                        ? _cadBlockRef.GetBoundingBox().Height
                        : _cadBlockRef.GetBoundingBox().Width);
            }
            else
            {
                skalierungsfaktor = IsHochkant
                    ? GetValue(spaltenbreiteSymbol, BegrenzungSpaltenbreite, _cadBlockRef.GetBoundingBox().Height)
                    : GetValue(spaltenbreiteSymbol, BegrenzungSpaltenbreite, _cadBlockRef.GetBoundingBox().Width);
            }
            return skalierungsfaktor;
        }

        private double GetValue(double mass, double begrenzungsfaktor, double boundingBoxBreite)
        {
            return mass * begrenzungsfaktor / boundingBoxBreite;
        }


        protected internal override void CreateGraphicObjects(CadBlock legendeBlock, double zeilenhoehe,
            double spaltenbreiteSymbol, Point3d einfuegePunkt, double skalierungsfaktorSchrift)
        {
            // The symbol is placed first, the base call then adds only the text, and the scaled
            // reference is added last.
            SetScaledSymbol(einfuegePunkt, zeilenhoehe, spaltenbreiteSymbol);
            base.CreateGraphicObjects(legendeBlock, zeilenhoehe, spaltenbreiteSymbol, einfuegePunkt,
                skalierungsfaktorSchrift);
            legendeBlock.Add(_cadBlockRef);
        }
    }
}
