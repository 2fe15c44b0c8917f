/*
 * Builds storey section drawings in two ways. ErstelleSchemaEtagenBlockRef sorts the storeys by
 * floor number and stacks one band of lines per storey upward from y = 0. Each band builder draws
 * at the running y offset it receives by ref and then moves that offset to the band's top. The
 * collected objects go into one new block, referenced on SchnittLayer. ErstellePlanEtagen instead
 * erases every existing storey section entity and adds one section symbol per storey entity of the
 * drawn building. Level markers and storey labels come from shared helpers, and storey levels come
 * from summing storey heights relative to a reference storey.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.Services.XrefArrangement;

namespace Talrovel.Core.EntityModel.Pipework.Services.EtagenGenerator
{
    public class EtagenGeneratorService
    {
        /// <summary>
        /// Level-marker geometry used by DrawHöhenKote. The marker's apex sits this far right of
        /// the wall, its triangle is 0.300 wide and 0.200 tall, and its text line extends 0.300
        /// past the triangle's right corner.
        /// </summary>
        private readonly double _höhenKotenAbstandLinkeWand = 0.500;
        private readonly double _höhenKotenBreite = 0.300;
        private readonly double _höhenKotenHöhe = 0.200;
        private readonly double _höhenKotenTextLine = 0.300;
        /// <summary>
        /// Wall width that ErstelleSchemaEtagenBlockRef passes for the roof and every normal
        /// storey, so that path always takes the walled branch of GetEtagenCadGraphicObjects and
        /// always draws storey labels.
        /// </summary>
        private readonly double _wandBreite = 0.400;
        /// <summary>
        /// Layer assigned to the block reference returned by ErstelleSchemaEtagenBlockRef.
        /// </summary>
        public const string SchnittLayer = "DEND_Schnitt";

        /// <summary>
        /// Replaced at the start of each ErstelleSchemaEtagenBlockRef call, it collects that call's
        /// objects and afterwards still refers to the last section built.
        /// </summary>
        private List<CadGraphicObject> _graphicObjects;
        /// <summary>
        /// Erzeugt eine Schnitt aus der XRef-Datei und der Etagenansteuerung 
        /// </summary>
        public CadBlockReference ErstelleSchemaEtagenBlockRef(ICadEditor cadEditor, XRefSchemaArrangementData xRefWizardArrangementData, bool erzeugeDachUndErdreich)
        {
            _graphicObjects = new List<CadGraphicObject>();
            var yOffSet = 0.0;
            // Sorting by floor number makes the lowest storey the bottom band. When ground and
            // roof are requested, it also makes the first and last items the ground and the roof.
            // An empty list makes First and Last throw.
            var xrefItems =
                xRefWizardArrangementData.OrderedXRefItems.OrderBy(x => x.EtagenNr)
                    .ToArray();
            // Erstmal Erdreich und Dach ausschließen
            XRefEntityInfo erdreich = null;
            XRefEntityInfo dach = null;
            // With a single item, ground and roof are the same item; the loop tests for the ground
            // first, so that item is drawn only as ground.
            if (erzeugeDachUndErdreich)
            {
                erdreich = xrefItems.First();
                dach = xrefItems.Last();
            }

            // Each builder reads yOffSet as the bottom of its band and leaves it at the band's
            // top, so the order of this loop is the stacking order.
            foreach (var xrefItem in xrefItems)
            {
                IEnumerable<CadGraphicObject> graphicObjects;
                if (xrefItem == erdreich)
                {
                    graphicObjects = GetErdreichCadGraphicObjects(xRefWizardArrangementData.GeschossBreite, xrefItem.DeckenstärkeInMeter, ref yOffSet);
                }
                else if (xrefItem == dach)
                {
                    // The roof and the normal storeys call GetHoeheRohFussbodenOberkante, which
                    // throws when the reference storey or reference height is unset; the ground
                    // path never calls it.
                    var hoeheRohFussbodenOberkante = GetHoeheRohFussbodenOberkante(xRefWizardArrangementData, xrefItem.EtagenNr);
                    var okffb = hoeheRohFussbodenOberkante + xrefItem.FußbodenAufbauInMeter;
                    graphicObjects = GetDachCadGraphicObjects(xRefWizardArrangementData.GeschossBreite, xrefItem.FußbodenAufbauInMeter, _wandBreite, okffb, ref yOffSet);
                }
                else
                {
                    var geschossBezeichnung = xrefItem.Bezeichnung;
                    var hoeheRohFussbodenOberkante = GetHoeheRohFussbodenOberkante(xRefWizardArrangementData, xrefItem.EtagenNr);
                    var okffb = hoeheRohFussbodenOberkante + xrefItem.FußbodenAufbauInMeter;
                    graphicObjects = GetEtagenCadGraphicObjects(xrefItem.GeschossHöheInMeter, xRefWizardArrangementData.GeschossBreite, _wandBreite, xrefItem.FußbodenAufbauInMeter, xrefItem.DeckenstärkeInMeter, geschossBezeichnung, okffb, ref yOffSet);
                }
                _graphicObjects.AddRange(graphicObjects);
            }
            var block = new CadBlock();
            block.Add(_graphicObjects);
            cadEditor.Drawing.Blocks.Add(block);
            // The reference is placed at the origin with scale 1 / DrawingScale, e.g. 0.01 when
            // DrawingScale is 100.
            return new CadBlockReference(block, Teigha.Geometry.Point3d.Origin, 1 / cadEditor.Drawing.DrawingInfo.DrawingScale) { LayerID = SchnittLayer };
        }

        public void ErstellePlanEtagen(IDrawing drawing, BuildingData buildingData)
        {
            // The drawn building is disposed when the using block ends, and the lazy storey query
            // below is enumerated inside that block.
            using (var drawnBuilding = new DrawnBuilding(drawing))
            {
                var bezugsGeschossnummer = buildingData.BezugsGeschossnummer;
                var bezugsHoeheFussbodenOberkante = buildingData.BezugsHoeheFussbodenOberkante;

                // This check runs before the erase loop, so with no storey entities the existing
                // sections stay untouched.
                if (!drawnBuilding.EtagenEntities.Any())
                {
                    throw new InvalidUserOperationException("Die Gebäudedaten können nicht bearbeitet werden, da die Zeichnung keine Etagendaten enthält.", false);
                }

                // Vorhandene Etagenschnitte entfernen
                foreach (var etagenSchnittEntity in drawing.GetEntityRepository().GetEntities<EtagenSchnittEntity>())
                {
                    etagenSchnittEntity.Erase();
                }

                // Each storey's level comes from BuildingExtensions, using the building's
                // reference floor number and reference height. The anonymous items are only built
                // as the loop below enumerates them.
                var etagenData = drawnBuilding.EtagenEntities.Select(e => new { Etage = e, Okffb = BuildingExtensions.GetHoeheFussbodenOberkante(drawnBuilding, e.FloorNr, bezugsGeschossnummer, bezugsHoeheFussbodenOberkante), BoundingBox = e.GetBoundingBox() });
                foreach (var item in etagenData)
                {
                    var schnitt = new EtagenSchnittSymbol(item.BoundingBox, item.Etage.Hoehe, item.Etage.FussbodenAufbau, item.Etage.DeckenStaerke, item.Okffb);
                    schnitt.AddToDrawing(drawing, false);
                }
            }
        }

        /// <summary>
        /// Gibt <see cref="CadBlock"/>-Block aus Linien für Planschnitt-Etage zurück
        /// </summary>
        /// <param name="geschossHöhe"></param>
        /// <returns></returns>
        public IEnumerable<CadGraphicObject> GetEtagenCadGraphicObjects(double geschossHöhe, double geschossBreite, double wandbreite, double fussbodenAufbauhöhe, double deckenStärke, string geschossBezeichnung, double okffb, ref double yOffSet)
        {
            var graphicObject = new List<CadGraphicObject>();

            // X layout across the section: outer edge at 0, inner wall faces at wandbreite and
            // geschossBreite − wandbreite, and outer edge at geschossBreite. For example, width 10
            // with wall 0.4 gives 0, 0.4, 9.6 and 10.
            var geschossInnenbreite = geschossBreite - 2 * wandbreite;
            var xMin = 0;
            var xMaxWand = wandbreite;
            var xMaxFB = xMaxWand + geschossInnenbreite;
            var xMaxSchnitt = xMaxFB + wandbreite;
            // Y layout measured from the band bottom: top of the floor build-up, storey top and
            // ceiling underside. For example, yMin 0.3, height 3.0, build-up 0.1 and slab 0.25
            // give yFB 0.4, yMax 3.3 and yDezke 3.05.
            var yMin = yOffSet;
            var yFB = yMin + fussbodenAufbauhöhe;
            var yMax = yMin + geschossHöhe;
            var yDezke = yMax - deckenStärke;

            // With walls, the inner wall faces stop at the ceiling underside and the build-up line
            // runs only between them, eight lines in all. Without walls, six lines are drawn and
            // the build-up line spans the full width.
            if (wandbreite > 0)
            {
                var linieLinkeWand = new CadLine(new Teigha.Geometry.Point3d(xMaxWand, yMin, 0), new Teigha.Geometry.Point3d(xMaxWand, yDezke, 0));
                var linieRechteWand = new CadLine(new Teigha.Geometry.Point3d(xMaxFB, yMin, 0), new Teigha.Geometry.Point3d(xMaxFB, yDezke, 0));
                var linieLinkesEnde = new CadLine(new Teigha.Geometry.Point3d(xMin, yMin, 0), new Teigha.Geometry.Point3d(xMin, yMax, 0));
                var linieRechtesEnde = new CadLine(new Teigha.Geometry.Point3d(xMaxSchnitt, yMin, 0), new Teigha.Geometry.Point3d(xMaxSchnitt, yMax, 0));
                var linieUnten = new CadLine(new Teigha.Geometry.Point3d(xMin, yMin, 0), new Teigha.Geometry.Point3d(xMaxSchnitt, yMin, 0));
                var linieFB = new CadLine(new Teigha.Geometry.Point3d(xMaxWand, yFB, 0), new Teigha.Geometry.Point3d(xMaxFB, yFB, 0));
                var linieDecke = new CadLine(new Teigha.Geometry.Point3d(xMin, yDezke, 0), new Teigha.Geometry.Point3d(xMaxSchnitt, yDezke, 0));
                var linieOben = new CadLine(new Teigha.Geometry.Point3d(xMin, yMax, 0), new Teigha.Geometry.Point3d(xMaxSchnitt, yMax, 0));

                graphicObject.AddRange(new CadLine[] { linieLinkeWand, linieRechteWand, linieLinkesEnde, linieRechtesEnde, linieUnten, linieFB, linieDecke, linieOben });
            }
            else
            {
                var linieLinkeWand = new CadLine(new Teigha.Geometry.Point3d(xMin, yMin, 0), new Teigha.Geometry.Point3d(xMin, yMax, 0));
                var linieRechteWand = new CadLine(new Teigha.Geometry.Point3d(xMaxSchnitt, yMin, 0), new Teigha.Geometry.Point3d(xMaxSchnitt, yMax, 0));
                var linieUnten = new CadLine(new Teigha.Geometry.Point3d(xMin, yMin, 0), new Teigha.Geometry.Point3d(xMaxSchnitt, yMin, 0));
                var linieFB = new CadLine(new Teigha.Geometry.Point3d(xMin, yFB, 0), new Teigha.Geometry.Point3d(xMaxSchnitt, yFB, 0));
                var linieDecke = new CadLine(new Teigha.Geometry.Point3d(xMin, yDezke, 0), new Teigha.Geometry.Point3d(xMaxSchnitt, yDezke, 0));
                var linieOben = new CadLine(new Teigha.Geometry.Point3d(xMin, yMax, 0), new Teigha.Geometry.Point3d(xMaxSchnitt, yMax, 0));

                graphicObject.AddRange(new CadLine[] { linieLinkeWand, linieRechteWand, linieUnten, linieFB, linieDecke, linieOben });
            }

            // The offset advances by exactly the storey height, so the next band starts at this
            // band's top line.
            yOffSet += yMax - yMin;
            // The level marker stands on the build-up line. The label below is drawn only when
            // there is a wall strip to hold it.
            var höhenkote = DrawHöhenKote(okffb, yFB, wandbreite);
            graphicObject.AddRange(höhenkote);

            if (wandbreite > 0)
            {
                var geschossBezeichnungText = DrawGeschossbezeichung(geschossBezeichnung, wandbreite, yMin, yMax);
                graphicObject.Add(geschossBezeichnungText);
            }

            return graphicObject;
        }

        /// <summary>
        /// Draws the roof as a full-width rectangle as tall as the given build-up, with no inner
        /// walls, and puts the level marker on its upper edge.
        /// </summary>
        private IEnumerable<CadGraphicObject> GetDachCadGraphicObjects(double geschossBreite, double fussbodenAufbauhöhe, double wandBreite, double okffb, ref double yOffSet)
        {
            var graphicObject = new List<CadGraphicObject>();

            var xMin = 0;
            var xMax = xMin + geschossBreite;
            var yMin = yOffSet;
            var yMax = yMin + fussbodenAufbauhöhe;

            var linieDachoberkante = new CadLine(new Teigha.Geometry.Point3d(xMin, yMin, 0), new Teigha.Geometry.Point3d(xMax, yMin, 0));
            var linieDachunterkante = new CadLine(new Teigha.Geometry.Point3d(xMin, yMax, 0), new Teigha.Geometry.Point3d(xMax, yMax, 0));
            var linieLinkesEnde = new CadLine(new Teigha.Geometry.Point3d(xMin, yMin, 0), new Teigha.Geometry.Point3d(xMin, yMax, 0));
            var linieRechtesEnde = new CadLine(new Teigha.Geometry.Point3d(xMax, yMin, 0), new Teigha.Geometry.Point3d(xMax, yMax, 0));
            graphicObject.AddRange(new CadLine[] { linieDachoberkante, linieDachunterkante, linieLinkesEnde, linieRechtesEnde });

            yOffSet += yMax - yMin;
            var höhenkote = DrawHöhenKote(okffb, yMax, wandBreite);
            graphicObject.AddRange(höhenkote);

            return graphicObject;
        }

        /// <summary>
        /// Draws the ground as a full-width rectangle from the current offset up to y =
        /// deckenStärke.
        /// </summary>
        private IEnumerable<CadGraphicObject> GetErdreichCadGraphicObjects(double geschossBreite, double deckenStärke, ref double yOffSet)
        {
            var graphicObject = new List<CadGraphicObject>();

            var xMin = 0;
            var xMax = xMin + geschossBreite;
            var yMin = yOffSet;
            // yMax is the thickness itself, not yOffSet plus the thickness, and the offset then
            // becomes yMin + (yMax − yMin) = deckenStärke. Drawn first at yOffSet 0, a thickness
            // of 0.3 gives lines from 0 to 0.3 and leaves the offset at 0.3.
            var yMax = deckenStärke;

            // A zero or negative thickness draws nothing, but the offset is still set to that
            // thickness.
            if (deckenStärke > 0)
            {
                var linieErdreichoberkante = new CadLine(new Teigha.Geometry.Point3d(xMin, yMin, 0), new Teigha.Geometry.Point3d(xMax, yMin, 0));
                var linieErdreichunterkante = new CadLine(new Teigha.Geometry.Point3d(xMin, yMax, 0), new Teigha.Geometry.Point3d(xMax, yMax, 0));
                var linieLinkesEnde = new CadLine(new Teigha.Geometry.Point3d(xMin, yMin, 0), new Teigha.Geometry.Point3d(xMin, yMax, 0));
                var linieRechtesEnde = new CadLine(new Teigha.Geometry.Point3d(xMax, yMin, 0), new Teigha.Geometry.Point3d(xMax, yMax, 0));
                graphicObject.AddRange(new CadLine[] { linieErdreichoberkante, linieErdreichunterkante, linieLinkesEnde, linieRechtesEnde });
            }

            yOffSet = yOffSet + yMax - yMin;

            return graphicObject;
        }

        /// <summary>
        /// Zeichnet die Höhenkote ab Fußbodenhöhe in Y-Richtung nach oben. Wenn Wand noch nicht da ist, soll die Breite nur von x >=0 gehen
        /// </summary>
        /// <param name="höhenKote"></param>
        /// <param name="fussbodenHöhe"></param>
        /// <param name="wandBreite"></param>
        /// <returns></returns>
        private IEnumerable<CadGraphicObject> DrawHöhenKote(double höhenKote, double fussbodenHöhe, double wandBreite)
        {
            var graphicObjects = new List<CadGraphicObject>();
            // Zero gets '±' and positive values get '+'. Negative values get no prefix because the
            // number format already writes the minus sign, e.g. 0 → '±0.00', 2.5 → '+2.50', -3.1 →
            // '-3.10'.
            var höhentExt = (höhenKote == 0) ? "±" : (höhenKote > 0) ? "+" : string.Empty;
            var höhenKoteText = string.Format("{0}{1:#0.00}", höhentExt, höhenKote);
            // The marker's apex sits 0.5 to the right of the wall, e.g. at x 0.9 for a 0.4 wall.
            var höhenKoteX = wandBreite + _höhenKotenAbstandLinkeWand;
            // The text is left-aligned on its baseline at the left end of the horizontal line, so
            // it sits on that line above the triangle.
            var höhenKoteText_ = new CadText(höhenKoteText, new Teigha.Geometry.Point3d(höhenKoteX - _höhenKotenBreite / 2, fussbodenHöhe + _höhenKotenHöhe, 0), 0.175);
            höhenKoteText_.HorizontalAlignment = CadText.HorizontalJustify.Left;
            höhenKoteText_.VerticalAlignment = CadText.VerticalJustify.Baseline;

            // The two arms meet at the apex on the floor height and open 0.15 to each side at 0.2
            // above it, forming a downward-pointing triangle. The top line runs from x − 0.15 to x
            // + 0.45, e.g. from 0.75 to 1.35 for a 0.4 wall.
            var dreieckLinieLinks = new CadLine(new Teigha.Geometry.Point3d(höhenKoteX, fussbodenHöhe, 0), new Teigha.Geometry.Point3d(höhenKoteX - _höhenKotenBreite / 2, fussbodenHöhe + _höhenKotenHöhe, 0));
            var dreieckLinieRechts = new CadLine(new Teigha.Geometry.Point3d(höhenKoteX, fussbodenHöhe, 0), new Teigha.Geometry.Point3d(höhenKoteX + _höhenKotenBreite / 2, fussbodenHöhe + _höhenKotenHöhe, 0));
            var koteTextLine = new CadLine(new Teigha.Geometry.Point3d(höhenKoteX - _höhenKotenBreite / 2, fussbodenHöhe + _höhenKotenHöhe, 0), new Teigha.Geometry.Point3d(höhenKoteX + _höhenKotenTextLine + _höhenKotenBreite / 2, fussbodenHöhe + _höhenKotenHöhe, 0));

            graphicObjects.Add(dreieckLinieLinks);
            graphicObjects.Add(dreieckLinieRechts);
            graphicObjects.Add(koteTextLine);
            graphicObjects.Add(höhenKoteText_);
            return graphicObjects;
        }

        private CadGraphicObject DrawGeschossbezeichung(string geschossBezeichung, double wandBreite, double yMin, double yMax)
        {
            // The label is centred horizontally in the left wall strip and placed halfway up the
            // band, e.g. at x 0.2 and y 1.8 for a 0.4 wall and a band from 0.3 to 3.3.
            var geschossBezeichnungText_X = (wandBreite) / 2;
            var geschossBezeichnungText_Y = (yMax - yMin) / 2 + yMin;

            var geschossBezeichnungText_ = new CadText(geschossBezeichung, new Teigha.Geometry.Point3d(geschossBezeichnungText_X, geschossBezeichnungText_Y, 0), 0.175)
            {
                HorizontalAlignment = CadText.HorizontalJustify.Center,
                VerticalAlignment = CadText.VerticalJustify.Center
            };
            geschossBezeichnungText_.RotateZ(90);

            return geschossBezeichnungText_;
        }

        /// <summary>
        /// Gibt die HRO (Höhe-roh-Okffb) eines gegebene Etage (Geschoss)
        /// </summary>
        private double GetHoeheRohFussbodenOberkante(XRefSchemaArrangementData xRefWizardArrangementData, int etagenNr)
        {
            // Both reference values are required. A reference storey that is missing from the
            // items instead makes this method return 0, so the shown level is just the storey's
            // own build-up.
            if (!xRefWizardArrangementData.BezugsGeschossnummer.HasValue || !xRefWizardArrangementData.BezugsHoeheFussbodenOberkante.HasValue)
            {
                throw new InvalidOperationException("Bezugsgeschoss oder Bezugshöhe ist nicht gesetzt.");
            }

            var bezugsGeschossnummer = xRefWizardArrangementData.BezugsGeschossnummer.Value;
            var bezugsHoeheFussbodenOberkante = xRefWizardArrangementData.BezugsHoeheFussbodenOberkante.Value;
            // The items are sorted again on every call. The sums below do not depend on order, and
            // if floor numbers repeat, FirstOrDefault takes the first match.
            var xrefItems = xRefWizardArrangementData.OrderedXRefItems.OrderBy(x => x.EtagenNr).ToArray();

            var xrefBezugsItem = xrefItems.FirstOrDefault(e => e.EtagenNr == bezugsGeschossnummer);
            if (xrefBezugsItem == null)
            {
                return 0;
            }
            var xRefBezugsFussbodenAufbauInMeter = xrefBezugsItem.FußbodenAufbauInMeter;

            //Etage oberhalb gleich oder größer Bezugsetage
            if (etagenNr >= bezugsGeschossnummer)
            {
                return
                    bezugsHoeheFussbodenOberkante + // Absolute Höhe der Bezugsetage
                    xrefItems.Where(xrefItem => xrefItem.EtagenNr < etagenNr && xrefItem.EtagenNr >= bezugsGeschossnummer) // Alle relevanten übergeordneten Etagen
                        .Select(xrefItem => xrefItem.GeschossHöheInMeter)
                        .Sum()
                    - xRefBezugsFussbodenAufbauInMeter; // Fußbodenaufbau Bezugsetage rausrechnen, da wir die Oberkante des Rohfußbodens brauchen
            }
            //Etage unterhalb von Bezugsetage
            else
            {
                return
                    bezugsHoeheFussbodenOberkante - // Absolute Höhe der Bezugsetage
                    xrefItems.Where(xrefItem => xrefItem.EtagenNr >= etagenNr && xrefItem.EtagenNr < bezugsGeschossnummer) // Alle relevanten untergeordneten Etagen
                        .Select(xrefItem => xrefItem.GeschossHöheInMeter)
                        .Sum()
                    - xRefBezugsFussbodenAufbauInMeter; // Fußbodenaufbau Bezugsetage rausrechnen, da wir die Oberkante des Rohfußbodens brauchen
            }
        }
    }
}
