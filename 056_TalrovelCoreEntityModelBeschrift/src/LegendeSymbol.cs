/*
 * Builds a legend as a CAD block reference sized to a frame. Layout runs in a temporary box whose
 * shorter side is 10: column and row counts, row height, text scale and symbol space come from
 * item texts measured at height 0.175, then each item draws itself into its grid cell below an
 * optional title row. The block is scaled back onto the frame and inserted at its bottom-left
 * corner; CreateCadObject may rerun itself with one column less.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Beschriftung.Legende.Legende
{
    public class LegendeSymbol<T> : CadSymbol<T> where T : LegendeBaseEntity, new()
    {
        /// <summary>
        /// Fraction of a row height that text and insertion points sit above the row's bottom edge.
        /// </summary>
        private const double VertikalerVersatzSymbol = 0.4;

        private readonly BoundingBox _frame;
        private readonly List<LegendeItem> _legendeItems;

        private double _skalierungsfaktorSchrift;
        private readonly string _titel;

        private readonly string _layerId;
        private const string DefaultLayer = "DEND_Rahmen";
        private int _spaltenanzahl;
        private double _spaltenbreite;
        private int _zeilenanzahl;
        private double _zeilenhoehe;

        private double _skalierungsfaktorCadBlockReferenceLegende = 1.0;

        public LegendeSymbol(IDrawing cadDocument, string titel, IEnumerable<LegendeItem> legendeItems, BoundingBox frame,
            double boundingBoxScaleFactor, string layerId)
        {
            _titel = titel;
            _layerId = layerId;
            // All later sizing uses the frame inflated by the given factor.
            _frame = frame.GetInflatedBoundingBox(boundingBoxScaleFactor);

            cadDocument.GetEntityRepository();
            _legendeItems = legendeItems.ToList();
        }

        private bool HasTitel => !string.IsNullOrEmpty(_titel);

        private int ZeilenAnzahlMitTitel => HasTitel ? _zeilenanzahl + 1 : _zeilenanzahl;

        /// <summary>
        /// Rows are items over columns, rounded up; if the last row leaves more empty cells than
        /// there are other rows, a column is dropped and the count redone. Example: 5 items in 4
        /// columns give 2 rows and 3 empty cells, so 3 columns; then 1 empty cell stops it.
        /// </summary>
        private void BestimmeZeilenUndSpaltenanzahl()
        {
            _zeilenanzahl = (int) Math.Ceiling((decimal) _legendeItems.Count / (decimal) _spaltenanzahl);
            var möglicheElemente = _spaltenanzahl * _zeilenanzahl;
            var leereElemente = möglicheElemente - _legendeItems.Count;
            if (möglicheElemente > _legendeItems.Count && _zeilenanzahl - 1 < leereElemente)
            {
                _spaltenanzahl--;
                BestimmeZeilenUndSpaltenanzahl();
            }
        }

        protected override CadGraphicObject CreateCadObject()
        {
            var legendeBlock = new CadBlock();

            // E.g. a 200 by 50 frame gives a 40 by 10 box, keeping the frame's ratio.
            var temporaryBoundingBox = _frame.Width > _frame.Height
                ? new BoundingBox(10 * _frame.Width / _frame.Height, 10)
                : new BoundingBox(10, 10 * _frame.Height / _frame.Width);

            if (_legendeItems.Any())
            {
                // A recursive call keeps its reduced column count instead of rederiving it.
                if (_spaltenanzahl == 0)
                {
                    _spaltenanzahl = GetSpaltenanzahl(temporaryBoundingBox);
                }

                BestimmeZeilenUndSpaltenanzahl();

                _zeilenhoehe = GetZeilenhoehe(temporaryBoundingBox);
                _spaltenbreite = temporaryBoundingBox.Width / _spaltenanzahl;

                var hatLegendeMitSymbolItem = _legendeItems.OfType<ILegendeMitSymbolItem>().Any();

                double? widthSymbol = null;
                double spaceFürSchrift;
                // Text scale and symbol space depend on each other: the first pass reserves 20% of
                // the column, later ones at least twice the symbol size, until that space holds
                // 1.99 symbol sizes; without symbol items one pass reserves nothing.
                do
                {
                    spaceFürSchrift = hatLegendeMitSymbolItem
                        ? widthSymbol.HasValue
                            ? Math.Max(_spaltenbreite * 0.2, 2 * widthSymbol.Value)
                            : _spaltenbreite * 0.2
                        : 0;

                    var widthText = _spaltenbreite - spaceFürSchrift;

                    // The 1.2 factor leaves a 20% margin beside the widest item text.
                    _skalierungsfaktorSchrift = widthText / (GetMaxWidthCadText() * 1.2);

                    if (HasTitel)
                    {
                        KorrigiereSkalierungsFaktorFürTitel(temporaryBoundingBox);
                    }

                    // Symbol size is the tallest item text at the current scale.
                    widthSymbol = _skalierungsfaktorSchrift * GetCadTextHeight();
                } while (hatLegendeMitSymbolItem && !(spaceFürSchrift >= 1.99 * widthSymbol));

                // If over 40 symbol heights fit vertically and more than one column is used, the
                // layout is redone with one column less and this block is discarded.
                var track = temporaryBoundingBox.Height / widthSymbol;

                if (track > 40 && _spaltenanzahl > 1)
                {
                    _spaltenanzahl--;
                    return CreateCadObject();
                }

                CreateLegendeTabelle(legendeBlock, temporaryBoundingBox, _spaltenanzahl, _zeilenanzahl, spaceFürSchrift);
            }
            else if (HasTitel)
            {
                // With no items, MaxValue lets the title width alone set the scale.
                _skalierungsfaktorSchrift = double.MaxValue;
                _zeilenhoehe = GetZeilenhoehe(temporaryBoundingBox);
                KorrigiereSkalierungsFaktorFürTitel(temporaryBoundingBox);
            }


            if (HasTitel)
            {
                AddTitelCadText(temporaryBoundingBox, legendeBlock);
            }

            SetSkalierungsfaktorCadBlockReferenceLegende(temporaryBoundingBox);

            legendeBlock.Add(temporaryBoundingBox.AsPolyLine());

            // The block is in temporary-box units; the scale maps it onto the frame.
            var legend = new CadBlockReference(legendeBlock, _frame.BottomLeft, _skalierungsfaktorCadBlockReferenceLegende)
            {
                LayerID = DefaultLayer
            };

            if (!string.IsNullOrEmpty(_layerId))
            {
                legend.LayerID = _layerId;
            }

            return legend;
        }

        private void KorrigiereSkalierungsFaktorFürTitel(BoundingBox temporaryBoundingBox)
        {
            var scalingWidth = temporaryBoundingBox.Width / (GetTitelBreite() * 1.2);
            // The smaller scale wins, so the title also fits the box width with a 20% margin.
            _skalierungsfaktorSchrift = Math.Min(_skalierungsfaktorSchrift, scalingWidth);
        }

        private void AddTitelCadText(BoundingBox temporaryBoundingBox, CadBlock legendeBlock)
        {
            var yPos = temporaryBoundingBox.Height - _zeilenhoehe + _zeilenhoehe * VertikalerVersatzSymbol;
            var xPos = (temporaryBoundingBox.Width / 2) - GetTitelBreite() / 2 * _skalierungsfaktorSchrift;
            var cadText = new CadText(_titel,
                new Point3d(xPos, yPos, 0),
                0.175 * _skalierungsfaktorSchrift);
            legendeBlock.Add(cadText);
        }

        private double GetTitelBreite()
        {
            return new CadText(_titel, Point3d.Origin, 0.175).GetBoundingBox().Width;
        }

        private void CreateLegendeTabelle(CadBlock legendeBlock, BoundingBox tmporaryBoundingBox, int spaltenanzahl,
            int zeilenanzahl, double spaltenbreiteSymbol)
        {
            // Cells fill row by row, left to right; the counter advances past the last item,
            // leaving the remaining cells empty.
            var zaehler1 = 0;
            for (var zeile = 0; zeile < zeilenanzahl; zeile++)
            {
                for (var spalte = 0; spalte < spaltenanzahl; spalte++)
                {
                    if (zaehler1 < _legendeItems.Count)
                    {
                        var einfuegepunktLegendeItem = GetEinfuegepunktLegendeItem(tmporaryBoundingBox, zeile, spalte);
                        _legendeItems[zaehler1].CreateGraphicObjects(legendeBlock, _zeilenhoehe, spaltenbreiteSymbol,
                            einfuegepunktLegendeItem, _skalierungsfaktorSchrift);
                    }

                    zaehler1++;
                }
            }
        }

        private double GetCadTextHeight()
        {
            // Callers use this only when items exist, since Max throws on an empty sequence.
            return GetCadTexts().Max(l => l.GetBoundingBox().Height);
        }

        private IEnumerable<CadText> GetCadTexts()
        {
            return _legendeItems.Select(item => new CadText(item.Text, Point3d.Origin, 0.175));
        }

        private Point3d GetEinfuegepunktLegendeItem(BoundingBox tmporaryBoundingBox, int zeilenIndex, int spaltenIndex)
        {
            // The title row shifts every item down one row.
            if (HasTitel)
            {
                zeilenIndex += 1;
            }

            var xPos = spaltenIndex * _spaltenbreite;
            // Example: box height 10 with a title and 2 item rows gives row height 10/3, so the
            // first item row sits at 10 − 20/3 + 4/3 ≈ 4.67.
            var yPos = tmporaryBoundingBox.Height - _zeilenhoehe * (zeilenIndex + 1) + _zeilenhoehe * VertikalerVersatzSymbol;

            return new Point3d(xPos, yPos, 0);
        }

        private double GetMaxWidthCadText()
        {
            return GetCadTexts().Max(l => l.GetBoundingBox().Width);
        }

        private int GetSpaltenanzahl(BoundingBox tmporaryBoundingBox)
        {
            // As many widest texts as fit side by side, at least one.
            var spaltenanzahl = (int) Math.Floor(tmporaryBoundingBox.Width / GetMaxWidthCadText());

            if (spaltenanzahl == 0)
            {
                spaltenanzahl = 1;
            }

            return spaltenanzahl;
        }

        private double GetZeilenhoehe(BoundingBox temporaryBoundingBox)
        {
            var zeilenhoehe = temporaryBoundingBox.Height / ZeilenAnzahlMitTitel;

            return zeilenhoehe;
        }

        private void SetSkalierungsfaktorCadBlockReferenceLegende(BoundingBox boundingbox)
        {
            // The temporary box shares the frame's ratio, so either side gives the same scale; the
            // longer one is used.
            if (_frame.Width > _frame.Height)
            {
                _skalierungsfaktorCadBlockReferenceLegende = _frame.Width / boundingbox.Width;
            }
            else
            {
                _skalierungsfaktorCadBlockReferenceLegende = _frame.Height / boundingbox.Height;
            }
        }
    }
}
