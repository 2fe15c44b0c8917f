/*
 * Builds a bypass vent for a drainage stack as a list of CAD entity actions: new pipes to add,
 * plus existing connection pipes to stretch, move, merge or delete. TryToConstructUmgehungsLüftung
 * is the entry point. It finds the stack's X position and the collecting line, derives a ±0.2 m
 * horizontal offset from the collecting line's flow direction, checks the 2 m zone above the stack
 * exit, collects the side connections in that zone and then emits the bypass route pipe by pipe.
 * Every action goes into the shared _actions list, which is cleared at the start of each call and
 * copied out at the end. Any failed check throws UmgehungsLüftungsGenerierungsException, so no
 * actions are returned in that case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Pipework.WorkingModel.Actions;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Teigha.Geometry;
using Point3d = Teigha.Geometry.Point3d;
using Vector3d = Teigha.Geometry.Vector3d;


namespace Talrovel.Core.QuickFixes.CadApi.QuickFixes.CreateBypass
{
    /// <summary>
    /// Holds per-call state in _actions, so one instance must not run two constructions at the same
    /// time.
    /// </summary>
    internal class UmgehungsLüftungsGenerierungsService
    {
        /// <summary>
        /// Symbol IDs that IsÜbersprungOderTeilstreckenTrenner treats as section separators; they
        /// end or skip pipe segment collection.
        /// </summary>
        public const string S_UEBERSPRUNG_GROSS = "UEBERSPRUNG_GROSS";
        public const string S_UEBERSPRUNG_KLEIN = "UEBERSPRUNG_KLEIN";
        public const string S_UNTERBRECHUNG_KLEIN = "UNTERBRECHUNG_KLEIN";

        /// <summary>
        /// Passed to each AnbindungToStretch.StretchAnbindung as the length of the offset bend it
        /// creates when a connection is stretched.
        /// </summary>
        private const double ÜberbogenLengthInMeter = 0.1;
        /// <summary>
        /// Height of the checked zone above the stack exit and of the point where the bypass vent
        /// leaves the stack; it also scales the vertical offset, since 2.0 * 0.1 = 0.2 m.
        /// </summary>
        private const double UmlüftungsAnschlussHöheAnFallleitungInMeter = 2.0;

        /// <summary>
        /// Collects actions in the order they must be applied: generated pipes first, then stretch,
        /// delete and merge actions from StretcheAnbindungen.
        /// </summary>
        private readonly List<EntityAction> _actions;
        private readonly Point3dComparer _pointComparer = new Point3dComparer();
        /// <summary>
        /// 0.001 tolerance used by IsOn when testing whether the computed entry point lies on a
        /// horizontal collecting line segment.
        /// </summary>
        private readonly Tolerance _tolerance = new Tolerance(0.001, 0.001);

        internal UmgehungsLüftungsGenerierungsService()
        {
            _actions = new List<EntityAction>();
        }

        /// <summary>
        /// Returns an empty array when no side connection lies in the zone and
        /// fehlendeUmgehungsleitung is false. With fehlendeUmgehungsleitung true, only a pure air
        /// (Luft) bypass is drawn, with no height or collecting line checks and no stretching. The
        /// last element of abwasserTeilstrecken is taken as the stack, and the first element
        /// supplies the medium for waste-water pipes.
        /// </summary>
        internal EntityAction[] TryToConstructUmgehungsLüftung(Teilstrecke[] abwasserTeilstrecken, Länge längeParalleleSammelLtgIn, bool fehlendeUmgehungsleitung)
        {
            // Clearing here keeps actions from an earlier call, including one that threw halfway,
            // out of this result.
            _actions.Clear();
            var medium = abwasserTeilstrecken.First().Medium;

            var fallleitung = abwasserTeilstrecken.Last();
            // The collecting line is the stack's first outgoing section. It must be an
            // AbwasserTeilstrecke, because the flow direction and chain walks need that type.
            var sammelLtgIn = fallleitung.AuslegungsFall.AbgehendeTeilstrecken.FirstOrDefault() as AbwasserTeilstrecke;
            if (sammelLtgIn == null)
            {
                throw new UmgehungsLüftungsGenerierungsException("Fallleitung hat keine Vorgängerteilstrecke");
            }

            // The X of the first vertical pipe segment is used as the stack axis for all generated
            // geometry.
            double? fallleitungsXPosition = TryErmittleFallleitungsXPosition(fallleitung);
            if (!fallleitungsXPosition.HasValue)
            {
                throw new UmgehungsLüftungsGenerierungsException("Keine Fallleitungs X-Position ermittelbar");
            }

            var fallX = fallleitungsXPosition.Value;

            // nehmen erstmal die erste abgehende Sammelleitung nach der Fallleitung
            var abgehendeSammelleitungNachFallleitung = fallleitung.AuslegungsFall.AbgehendeTeilstrecken.FirstOrDefault();
            if (abgehendeSammelleitungNachFallleitung == null)
            {
                throw new UmgehungsLüftungsGenerierungsException("Keine abgehende Leitung (z.B. Sammelleitung nach Fallleitung");
            }

            // The stack's exit height (model Z), used as the Y of the drawing plane in all
            // generated points.
            var fallleitungPositionAusgang = fallleitung.AusgangsPosition.Z;

            // Yields (+0.2, 0, 0) or (-0.2, 0, 0), depending on which side of the stack the
            // collecting line starts.
            Vector3D vecVerschiebungAxisX = BestimmeHorizontalenVerschiebungsVectorNachFließrichtungSammelleitung(fallX, sammelLtgIn);
            // Signed offset: +0.2 when the collecting line runs to the right of the stack, -0.2
            // when it runs to the left.
            var stretchVerschiebungAxisX = vecVerschiebungAxisX.Length * Math.Sign(vecVerschiebungAxisX.X);
            var stretchMaxVerschiebungAxisY = new Vector3d(0, UmlüftungsAnschlussHöheAnFallleitungInMeter * 0.1, 0);
            // Always +0.2, because the vector is fixed at (0, 0.2, 0).
            var stretchVerschiebungAxisY = stretchMaxVerschiebungAxisY.Length * Math.Sign(stretchMaxVerschiebungAxisY.Y);

            // Signed horizontal run left for the parallel collecting pipe after two 0.2 m offsets
            // are removed. Example: a length of 1.0 m and offset +0.2 give (1.0 - 0.4) * 1 = +0.6;
            // with offset -0.2 the result is -0.6.
            var verbindungAusHorzPipeLängeVonSammelleitungAbziehenVorBypassGenerierung = (längeParalleleSammelLtgIn.InMeter - 2 * vecVerschiebungAxisX.Length) * Math.Sign(vecVerschiebungAxisX.X);

            // Punkt PSammelLtgCatchingPoint
            var sammelLtgOutCatchingPoint = fallleitung.AusgangsPosition.AsSwitchYZPoint3d();

            // Punkt FallLtgCatchingPoint
            var startPointFallleitungUmlüftungsanbindungsPunkt = new Point3d(fallX, sammelLtgOutCatchingPoint.Y, 0);

            // Punkt FallLtgCatchingPoint
            var maxPointFallleitungUmlüftungsanbindungsPunkt = new Point3d(fallX, sammelLtgOutCatchingPoint.Y + UmlüftungsAnschlussHöheAnFallleitungInMeter, 0);

            // Runs before the early return, so an existing vent in the zone throws even when there
            // is nothing to stretch.
            ValidiereVorhadeneLüftungsAnbindungen(abwasserTeilstrecken, startPointFallleitungUmlüftungsanbindungsPunkt.Y, maxPointFallleitungUmlüftungsanbindungsPunkt.Y, abgehendeSammelleitungNachFallleitung, medium);

            // Side connections whose stack crossing lies in the inclusive height range from the
            // exit to exit + 2 m.
            AnbindungToStretch[] anbindungenToStretch = BestimmeStretchableAnbindungen(
                    abwasserTeilstrecken,
                    startPointFallleitungUmlüftungsanbindungsPunkt.Y,
                    maxPointFallleitungUmlüftungsanbindungsPunkt.Y,
                    medium)
                .ToArray();

            if (!anbindungenToStretch.Any() && !fehlendeUmgehungsleitung)
            {
                return Array.Empty<EntityAction>();
            }

            // X of the vertical bypass pipe, 0.2 m beside the stack, on the side toward the
            // collecting line.
            var fallleitungsPosX = fallX + stretchVerschiebungAxisX;

            // Exit + 0.2 is the height of the sloped-to-horizontal transition of the parallel
            // collecting pipe; exit + 0.3 (0.2 + 0.1) is where the vertical bypass pipe ends.
            var fallleitungsAnbindungsHöherePosY = fallleitungPositionAusgang + stretchVerschiebungAxisY;
            var fallleitungsAnbindungsDeutlichHöherePosY = fallleitungsAnbindungsHöherePosY +
                                                   stretchVerschiebungAxisY * 0.5;

            // Side multiplier, -1 or +1, used to mirror the fixed arch offsets of 0.125 and 0.075.
            var fallleitungsSeitePipeLauf = Math.Sign(vecVerschiebungAxisX.X); // -1, 1

            // Sammelanbindungsleitung generieren

            if (!fehlendeUmgehungsleitung)
            {
                // The array is never empty here, because the early return above covers the empty
                // case whenever fehlendeUmgehungsleitung is false, so Max cannot throw.
                var fallleitungsMaxPosAnbindung = anbindungenToStretch.Max(a => a.OriginalFalleitungsCrossingPoint.Y);

                if (fallleitungPositionAusgang > fallleitungsMaxPosAnbindung)
                {
                    throw new UmgehungsLüftungsGenerierungsException("Sammelleitung liegt höher als Sammelanschlussleitung");
                }

                // The highest side connection must sit at least 0.395 m above the stack exit to
                // leave room for the parallel collecting pipe below it.
                var höhenDifferenz = fallleitungsMaxPosAnbindung - fallleitungPositionAusgang;
                if (höhenDifferenz < 0.395)
                {
                    throw new UmgehungsLüftungsGenerierungsException("Kein Platz für parallele Sammelleitung (8) vorhanden");
                }

                // Throws if any crossing point is more than 0.01 away from the stack axis, or lies
                // within 0.01 of the 2 m vent entry height.
                ValidiereStretchableAnbindungenKoordinaten(
                    anbindungenToStretch,
                    maxPointFallleitungUmlüftungsanbindungsPunkt,
                    fallX);

                // The point where the last generated pipe reaches the collecting line. For offset
                // +0.2 it is fallX + 0.2 + 0.2 + (L - 0.4) = fallX + L at exit height; for offset
                // -0.2 it is fallX - L.
                var anbindungsPosition = new Point3d(
                    fallleitungsPosX + stretchVerschiebungAxisX +
                    verbindungAusHorzPipeLängeVonSammelleitungAbziehenVorBypassGenerierung, fallleitungPositionAusgang,
                    0);
                // Throws unless that point lies on a horizontal pipe segment of the collecting
                // line chain, so the bypass end always meets an existing pipe.
                ValidiereSammelleitungsAnbindungsMöglichkeit(
                    sammelLtgIn,
                    anbindungsPosition,
                    medium);

                // Fallleitungs-UmlüftungsAnbindungsUeberbogen generieren
                var line1 = GeneratePipe(
                    new Point3d(fallX, maxPointFallleitungUmlüftungsanbindungsPunkt.Y, 0),
                    new Point3d(fallleitungsPosX - fallleitungsSeitePipeLauf * 0.125,
                        maxPointFallleitungUmlüftungsanbindungsPunkt.Y + 0.075, 0),
                    Medium.Luft);

                // Horizontal top of the arch, 0.05 m long, between the two sloped legs.
                var line2 = GeneratePipe(
                    line1.EndPoint,
                    new Point3d(fallleitungsPosX - fallleitungsSeitePipeLauf * 0.075,
                        maxPointFallleitungUmlüftungsanbindungsPunkt.Y + 0.075, 0),
                    Medium.Luft);

                var line3 = GeneratePipe(
                    line2.EndPoint,
                    new Point3d(fallleitungsPosX,
                        maxPointFallleitungUmlüftungsanbindungsPunkt.Y, 0),
                    Medium.Luft);

                // Vertical air pipe down to the highest side connection height, where the vent
                // part ends and the waste-water part begins.
                var line4 = GeneratePipe(
                    line3.EndPoint,
                    new Point3d(fallleitungsPosX, fallleitungsMaxPosAnbindung, 0),
                    Medium.Luft);

                // Sammelüberbogen.
                var line5 = GeneratePipe(
                    line4.EndPoint,
                    new Point3d(fallleitungsPosX, fallleitungsAnbindungsDeutlichHöherePosY, 0),
                    medium);

                // Sammelüberbogen.
                var line6 = GeneratePipe(
                    line5.EndPoint,
                    new Point3d(line5.EndPoint.X + stretchVerschiebungAxisX * 0.5, fallleitungsAnbindungsHöherePosY, 0),
                    medium);

                // Horizontal run measured from line5's X, not line6's, so its end is posX + (L -
                // 0.4) whatever the sloped leg adds.
                var line7 = GeneratePipe(
                    line6.EndPoint,
                    new Point3d(line5.EndPoint.X + verbindungAusHorzPipeLängeVonSammelleitungAbziehenVorBypassGenerierung, fallleitungsAnbindungsHöherePosY, 0),
                    medium);

                // Final sloped leg of one full offset horizontally and 0.2 m down, ending exactly
                // at anbindungsPosition on the collecting line.
                GeneratePipe(
                    line7.EndPoint,
                    new Point3d(line7.EndPoint.X + stretchVerschiebungAxisX, fallleitungPositionAusgang, 0),
                    medium);
                // Side connections are moved only after all bypass pipes are queued, so their
                // actions follow the pipe additions in the result.
                StretcheAnbindungen(anbindungenToStretch, vecVerschiebungAxisX, abwasserTeilstrecken);
            }
            else
            {
                // Fallleitungs-UmlüftungsAnbindungsUeberbogen generieren
                var line1 = GeneratePipe(
                    new Point3d(fallX, maxPointFallleitungUmlüftungsanbindungsPunkt.Y, 0),
                    new Point3d(fallleitungsPosX - fallleitungsSeitePipeLauf * 0.125,
                        maxPointFallleitungUmlüftungsanbindungsPunkt.Y + 0.075, 0),
                    Medium.Luft);

                var line2 = GeneratePipe(
                    line1.EndPoint,
                    new Point3d(fallleitungsPosX - fallleitungsSeitePipeLauf * 0.075,
                        maxPointFallleitungUmlüftungsanbindungsPunkt.Y + 0.075, 0),
                    Medium.Luft);

                var line3 = GeneratePipe(
                    line2.EndPoint,
                    new Point3d(fallleitungsPosX,
                        maxPointFallleitungUmlüftungsanbindungsPunkt.Y, 0),
                    Medium.Luft);

                // Sammelüberbogen.
                var line5 = GeneratePipe(
                    line3.EndPoint,
                    new Point3d(fallleitungsPosX, fallleitungsAnbindungsDeutlichHöherePosY, 0),
                    Medium.Luft);

                // Sammelüberbogen.
                var line6 = GeneratePipe(
                    line5.EndPoint,
                    new Point3d(line5.EndPoint.X + stretchVerschiebungAxisX * 0.5, fallleitungsAnbindungsHöherePosY, 0),
                    Medium.Luft);

                var line7 = GeneratePipe(
                    line6.EndPoint,
                    new Point3d(line5.EndPoint.X + verbindungAusHorzPipeLängeVonSammelleitungAbziehenVorBypassGenerierung, fallleitungsAnbindungsHöherePosY, 0),
                    Medium.Luft);

                GeneratePipe(
                    line7.EndPoint,
                    new Point3d(line7.EndPoint.X + stretchVerschiebungAxisX, fallleitungPositionAusgang, 0),
                    Medium.Luft);
            }

            // ToArray hands out a copy, so the next call's Clear does not change a returned
            // result.
            return _actions.ToArray();
        }

        /// <summary>
        /// Returns null when no vertical pipe segment exists or its first connection has no
        /// position; only the first vertical segment is ever examined.
        /// </summary>
        private double? TryErmittleFallleitungsXPosition(Teilstrecke fallleitug)
        {

            foreach (var pipeSegment in fallleitug.Bauteile.OfType<PipeSegment>())
            {
                if (pipeSegment.IsVertical)
                {
                    return pipeSegment.Anschluss1.TryGetAnschlussPosition()?.X;
                }
            }

            return null;

        }

        /// <summary>
        /// Both checks use a 0.01 tolerance. A connection crossing exactly at the vent entry height
        /// would collide with the arch that starts there.
        /// </summary>
        private void ValidiereStretchableAnbindungenKoordinaten(AnbindungToStretch[] anbindungenToStretch, Point3d fallleitungsMaxPositionEinleitung, double fallleitungXcoordinate)
        {
            // Only the stack crossing points matter for these checks, not the connection geometry.
            var stretchableFallAnbindungsPositionvonAnbindungToStretchyPunkten =
                anbindungenToStretch.Select(a => a.OriginalFalleitungsCrossingPoint).ToArray();

            if (!stretchableFallAnbindungsPositionvonAnbindungToStretchyPunkten.All(
                    a => Math.Abs(a.X - fallleitungXcoordinate) < 0.01))
            {
                throw new UmgehungsLüftungsGenerierungsException("Anbindungspunkte an Falleitung haben unterschiedliche X-Koordinaten");
            }

            if (stretchableFallAnbindungsPositionvonAnbindungToStretchyPunkten.Any(a => Math.Abs(a.Y - fallleitungsMaxPositionEinleitung.Y) < 0.01))
            {
                throw new UmgehungsLüftungsGenerierungsException("Anbindungspunkte an Falleitung genau auf dem Punkt der Umgehungslüftungseinleitung");
            }
        }

        /// <summary>
        /// Throws if any given section has an air section at its entry or exit node within the
        /// inclusive height range, or if any section in the downstream collecting chain touches an
        /// air section at either node.
        /// </summary>
        private void ValidiereVorhadeneLüftungsAnbindungen(Teilstrecke[] teilstrecken, double minYCoordinate, double maxYCoordinate, Teilstrecke sammelleitung, Medium medium)
        {
            // Check for existing "Umgehungslüftung" a.k.a. AbwasserAbwasserLüftungen at new anbindungPosition
            foreach (var anbindungsTeilstrecke in teilstrecken)
            {
                // When both nodes carry air, the entry position overwrites the exit position, so
                // only the entry height is range-checked.
                Point3d? falleitungsEingangKnotenPos3d = null;

                var ausgangsKnoten = anbindungsTeilstrecke.GetAusgangsKnoten();
                if (ausgangsKnoten.Teilstrecken.Any(t=> t.Medium == Medium.Luft))
                {
                    falleitungsEingangKnotenPos3d =  anbindungsTeilstrecke.AusgangsPosition.AsSwitchYZPoint3d();
                }

                var eingangsKnoten = anbindungsTeilstrecke.GetEingangsKnoten();
                if (eingangsKnoten.Teilstrecken.Any(t => t.Medium == Medium.Luft))
                {
                    falleitungsEingangKnotenPos3d = anbindungsTeilstrecke.EingangsPosition.AsSwitchYZPoint3d();
                }

                if (falleitungsEingangKnotenPos3d == null)
                {
                    continue;
                }

                // Values outside the range pass; values equal to a bound are inside and throw.
                if (falleitungsEingangKnotenPos3d.Value.Y < minYCoordinate)
                {
                    continue;
                }

                if (falleitungsEingangKnotenPos3d.Value.Y > maxYCoordinate)
                {
                    continue;
                }

                throw new UmgehungsLüftungsGenerierungsException("An der Falleitung ist im 2 Meter Bereich bereits eine Lüftung angebunden");
            }

            // A non-Abwasser collecting line becomes null after the cast and yields an empty
            // chain, so this loop then checks nothing.
            foreach (var sammelleitungsTeilstrecke in GetTeilstreckenKettenBisAbzweigInFließRichtung(sammelleitung as AbwasserTeilstrecke, medium).ToArray())
            {
                if (!sammelleitungsTeilstrecke.StartNode.Teilstrecken.Any(t => t.Medium == Medium.Luft) &&
                    !sammelleitungsTeilstrecke.EndNode.Teilstrecken.Any(t => t.Medium == Medium.Luft))
                {
                    continue;
                }

                throw new UmgehungsLüftungsGenerierungsException("An der abgehenden Sammelleitung wurde bereits eine Lüftung angeschlossen");
            }
        }

        /// <summary>
        /// Collects horizontal segments across the whole downstream chain, so the entry point may
        /// lie on any section before the next junction.
        /// </summary>
        private void ValidiereSammelleitungsAnbindungsMöglichkeit(Teilstrecke sammelleitung, Point3d verbindungsPunktZurSammelLtg, Medium medium)
        {
            var zusammenhängendeSammelleitungsTeilstrecken = GetTeilstreckenKettenBisAbzweigInFließRichtung(sammelleitung as AbwasserTeilstrecke, medium).ToArray();

            var horzPipeSegmente = GetPipeSegments(zusammenhängendeSammelleitungsTeilstrecken)
                .Where(pipeSegment => pipeSegment.IsHorizontal);
            if (horzPipeSegmente.Any(pipeSegment => IsOn(pipeSegment, verbindungsPunktZurSammelLtg, _tolerance)))
            {
                return;
            }

            throw new UmgehungsLüftungsGenerierungsException("Sammelleitung hat keinen Schnittpunkt für Umgehungsleitungseinführung");
        }

        /// <summary>
        /// Builds a Teigha line segment from the pipe's end points and applies the given tolerance.
        /// </summary>
        private bool IsOn(PipeSegment pipeSegment, Point3d verbindungsPunktZurSammelLtg, Tolerance tolerance)
        {
            var c = new LineSegment3d(pipeSegment.StartPoint().AsPoint3d(), pipeSegment.EndPoint().AsPoint3d());
            return c.IsOn(verbindungsPunktZurSammelLtg, tolerance);
        }

        /// <summary>
        /// First lets each connection append its own stretch actions. Then the merge service, given
        /// the original stack crossing points, reports pipe entities to delete and merged lines to
        /// reshape. Deletes are queued before the end point changes of merged lines.
        /// </summary>
        private void StretcheAnbindungen(IEnumerable<AnbindungToStretch> anbindungenToStretch, Vector3D horzVerschiebungsVector, IEnumerable<Teilstrecke> teilstrecken)
        {
            // Materializes the sequence once, so the stretch loop and the crossing point query see
            // the same items.
            var anbindungenToStretchArray = anbindungenToStretch as AnbindungToStretch[] ?? anbindungenToStretch.ToArray();
            foreach (var anbindung in anbindungenToStretchArray)
            {
                anbindung.StretchAnbindung(
                    _actions,
                    horzVerschiebungsVector,
                    ÜberbogenLengthInMeter);
            }

            var originalCrossingPoints =
                anbindungenToStretchArray.Select(a => a.OriginalFalleitungsCrossingPoint).ToArray();
            var mergeableLines = TeilstreckenPipeSegmentVereinigungsService.CalculateMergeableLines(
                teilstrecken,
                originalCrossingPoints,
                out var deletedEntitites);

            foreach (var awfPipeSegmentEntityHandle in deletedEntitites)
            {
                _actions.Add(
                    new DeleteEntityAction(awfPipeSegmentEntityHandle));
            }

            foreach (var mergedLine in mergeableLines)
            {
                _actions.Add(
                    new ChangePipeEntityAction(
                        mergedLine.Handle,
                        mergedLine.StartPoint.AsPoint3d(),
                        mergedLine.EndPoint.AsPoint3d()));
            }
        }

        /// <summary>
        /// For each given section, checks incoming sections that are not themselves in the set,
        /// such as side branches joining the stack. A connection is kept if its exit height lies in
        /// the inclusive range, and is then classified as horizontal (stretched at the crossing) or
        /// sloped (first segment moved, second stretched at their shared point). A vertical first
        /// segment, a sloped one with no successor, or one with no shared point throws.
        /// </summary>
        private IEnumerable<AnbindungToStretch> BestimmeStretchableAnbindungen(Teilstrecke[] teilstrecken, double minYCoordinate, double maxYCoordinate, Medium medium)
        {
            var result = new List<AnbindungToStretch>();
            foreach (var teilstrecke in teilstrecken)
            {
                // Except leaves out sections that belong to the given set itself, leaving only
                // branches joining from outside.
                foreach (var anbindungsTeilstrecke in teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Except(teilstrecken))
                {
                    if (!(anbindungsTeilstrecke is AbwasserTeilstrecke anbindungsAwfTeilstrecke))
                    {
                        continue;
                    }

                    // The exit of the joining section is where it meets the stack; swapping puts
                    // its height into Y for the range check.
                    var falleitungsEingangsPosition = SwitchYZPoint3D(anbindungsTeilstrecke.AusgangsPosition);
                    if (falleitungsEingangsPosition.Y < minYCoordinate)
                    {
                        continue;
                    }

                    if (falleitungsEingangsPosition.Y > maxYCoordinate)
                    {
                        continue;
                    }
                    
                    // Walks upstream from the joining section. The walk adds the start itself when
                    // it has inputs, so Distinct removes the duplicate from tmpList.
                    var abzweigkettenTeilstrecken = GetTeilstreckenKettenBisAbzweigGegenFließRichtung(
                        anbindungsAwfTeilstrecke,
                        medium).ToList();
                    var tmpList = new List<AbwasserTeilstrecke>(){ anbindungsAwfTeilstrecke };
                    tmpList.AddRange(abzweigkettenTeilstrecken);
               
                    var allTeilstrecken = tmpList.Distinct();
                    var falleitungsTeilstreckenPipeSegmente = GetVerkettetePipeSegmente(allTeilstrecken).ToArray();

                    // This return ends the whole method with no connections, dropping any already
                    // added to result.
                    if (!falleitungsTeilstreckenPipeSegmente.Any())
                    {
                        return Enumerable.Empty<AnbindungToStretch>();
                    }

                    var anbindungToStretch = new AnbindungToStretch
                    {
                        OriginalFalleitungsCrossingPoint = falleitungsEingangsPosition
                    };
                    // The first collected segment is the one nearest the stack, as later steps use
                    // it for the stretch point.
                    var seg1 = falleitungsTeilstreckenPipeSegmente.First();
                    if (seg1.IsVertical)
                    {
                        throw new UmgehungsLüftungsGenerierungsException(
                            "Anbindungssegment an Fallleitung darf nicht vertikal sein.");
                    }

                    if (seg1.IsHorizontal)
                    {
                        anbindungToStretch.LineToStretch = seg1;
                        anbindungToStretch.LineToMove = null;
                        anbindungToStretch.StretchPoint = falleitungsEingangsPosition;
                    }
                    else
                    {
                        // A sloped first segment needs a second segment that can be stretched
                        // after the sloped one is moved.
                        if (falleitungsTeilstreckenPipeSegmente.Length <= 1)
                        {
                            throw new UmgehungsLüftungsGenerierungsException(
                                "Eine nicht horizontale Anbindung an die Fallleitung muss ein nachfolgendes Pipesegment haben, damit die Verbidnung 'gestretcht' werden kann.");
                        }

                        var seg2 = falleitungsTeilstreckenPipeSegmente.ElementAtOrDefault(1);
                        anbindungToStretch.LineToMove = seg1;
                        anbindungToStretch.LineToStretch = seg2;
                        var sharedPoint = TryFindSharedPoint(seg1, seg2);
                        if (!sharedPoint.HasValue)
                        {
                            throw new UmgehungsLüftungsGenerierungsException(
                                "Eine nicht horizontale Anbindung an die Fallleitung muss einen gemeinsammen Punkt mit der Folgeleitung in Richtung Verbraucher haben.");
                        }

                        anbindungToStretch.StretchPoint = sharedPoint.Value;
                    }

                    result.Add(anbindungToStretch);
                }
            }

            return result;
        }

        /// <summary>
        /// Swaps Y and Z, so the model height becomes the Y used throughout the drawing plane.
        /// </summary>
        private static Point3D SwitchYZPoint3D(Point3D point)
        {
            return new Point3D(point.X, point.Z, point.Y);
        }

        /// <summary>
        /// True for the listed symbol IDs or any TeilstreckenTrenner; a true result ends the run in
        /// GetVerkettetePipeSegmente and skips the part in GetPipeSegments.
        /// </summary>
        internal static bool IsÜbersprungOderTeilstreckenTrenner(IRohrnetzBauteil rohrnetzEntity)
        {
            var id = rohrnetzEntity.BauteilSymbolId;
            return id == S_UEBERSPRUNG_GROSS || 
                   id == S_UEBERSPRUNG_KLEIN ||
                   id == S_UNTERBRECHUNG_KLEIN || 
                   id == "AUTO_DURCHGEZOGEN" || 
                   id == "AUTO_UEBERBOGEN" || 
                   id == "AUTO_UNTERBROCHEN" ||
                   id == S_UEBERSPRUNG_KLEIN ||
                   rohrnetzEntity is TeilstreckenTrenner;
        }

        /// <summary>
        /// Queues the pipe and returns the action, so the next pipe can start at its EndPoint and
        /// the route stays connected.
        /// </summary>
        private AddPipeEntityAction GeneratePipe(Point3d startPoint, Point3d endPoint, Medium medium)
        {
            var action = new AddPipeEntityAction(startPoint, endPoint, "", medium);
            _actions.Add(action);
            return action;
        }

        /// <summary>
        /// Follows the first outgoing section of the given medium. It stops when none exists, when
        /// that section is not an AbwasserTeilstrecke, or when it has more than one incoming
        /// section of that medium. In the last two cases the next section is not added. A null
        /// start yields an empty list.
        /// </summary>
        private IEnumerable<AbwasserTeilstrecke> GetTeilstreckenKettenBisAbzweigInFließRichtung(
            AbwasserTeilstrecke startTeilstrecke, 
            Medium abzweigMedium)
        {
            var tsKette = new List<AbwasserTeilstrecke>();
            if (startTeilstrecke == null)
            {
                return tsKette;
            }

            var ts = startTeilstrecke;
            while (true)
            {
                tsKette.Add(ts);

                var eingangsHook = ts.AuslegungsFall.AbgehendeTeilstrecken.FirstOrDefault(t => t.Medium == abzweigMedium);
                
                if (eingangsHook == null)
                {
                    break;
                }

                ts = eingangsHook as AbwasserTeilstrecke;
                if (ts == null)
                {
                    return tsKette;
                }

                // More than one incoming section of the same medium marks a junction, which ends
                // the chain before that section.
                if (ts.AuslegungsFall.EingehendeTeilstrecken.Count(t => t.Medium == abzweigMedium) > 1)
                {
                    break;
                }
            }

            return tsKette;
        }

        /// <summary>
        /// Walks against flow through the first incoming section, which is not filtered by medium.
        /// Each section is added only if it has any inputs, so a section with none ends the walk
        /// without being added. The walk also stops at more than one same-medium input, at a
        /// non-Abwasser predecessor, or at a type mismatch when teilstreckentyp is given. The start
        /// is read without a null check; the one caller passes a non-null section.
        /// </summary>
        private IEnumerable<AbwasserTeilstrecke> GetTeilstreckenKettenBisAbzweigGegenFließRichtung(
            AbwasserTeilstrecke startTeilstrecke,
            Medium abzweigMedium,
            TeilstreckenTyp? teilstreckentyp = null)
        {
            var tsKette = new List<AbwasserTeilstrecke>();

            var ts = startTeilstrecke;
            while (ts.AuslegungsFall.EingehendeTeilstrecken.Any())
            {
                tsKette.Add(ts);

                var tsArray = ts.AuslegungsFall.EingehendeTeilstrecken.ToArray();
                if (tsArray.Count(t => t.Medium == abzweigMedium) > 1)
                {
                    break;
                }

                ts = tsArray.First() as AbwasserTeilstrecke;
                if (ts == null)
                {
                    break;
                }

                if (teilstreckentyp.HasValue && ts.Merkmale.TeilstreckenTyp != teilstreckentyp.Value)
                {
                    break;
                }
            }

            return tsKette;
        }

        /// <summary>
        /// Collects one unbroken run of pipe segments, visiting the non-generated parts of each
        /// section in reverse of their stored order. The whole collection stops at the first part
        /// that is not a pipe segment or that is a separator, even when later sections remain.
        /// </summary>
        private IEnumerable<PipeSegment> GetVerkettetePipeSegmente(IEnumerable<Teilstrecke> teilstrecken)
        {
            var result = new List<PipeSegment>();
            foreach (var t in teilstrecken)
            {
                foreach (var bauteil in t.Bauteile.Where(b => !b.IstGeneriertesBauteil).Reverse())
                {
                    if (!(bauteil is PipeSegment pipeSegment))
                    {
                        return result;
                    }

                    if (IsÜbersprungOderTeilstreckenTrenner(bauteil))
                    {
                        return result;
                    }

                    result.Add(pipeSegment);
                }
            }

            return result;
        }

        /// <summary>
        /// Unlike GetVerkettetePipeSegmente, this skips non-pipe parts and separators and keeps
        /// going, so every plain pipe segment of every section is returned.
        /// </summary>
        private IEnumerable<PipeSegment> GetPipeSegments(AbwasserTeilstrecke[] teilstrecken)
        {
            var result = new List<PipeSegment>();
            foreach (var t in teilstrecken)
            {
                foreach (var bauteil in t.Bauteile.Where(b => !b.IstGeneriertesBauteil).Reverse())
                {
                    if (!(bauteil is PipeSegment pipeSegment))
                    {
                        continue;
                    }

                    if (IsÜbersprungOderTeilstreckenTrenner(bauteil))
                    {
                        continue;
                    }

                    result.Add(pipeSegment);
                }
            }

            return result;
        }

        /// <summary>
        /// ermittelt basierend auf Fließrichtung der Sammelleitung in welche Richtung im Grundriss die Umgehungslüftungsleitung zu verlaufen hat
        /// </summary>
        private Vector3D BestimmeHorizontalenVerschiebungsVectorNachFließrichtungSammelleitung(double fallleitungsXCoordinate, AbwasserTeilstrecke sammelLtg)
        {
            // Uses the collecting line's entry point in the drawing plane; its X relative to the
            // stack decides the side.
            var sammelLtgEingangsPunktTS = sammelLtg.EingangsPosition.AsSwitchYZPoint3d();

            // An entry point within 0.01 of the stack axis gives no side to choose, so the method
            // throws.
            if (Math.Abs(sammelLtgEingangsPunktTS.X - fallleitungsXCoordinate) < 0.01)
            {
                throw new UmgehungsLüftungsGenerierungsException("SammelleitungsEndPunkt.X in Fließrichtung darf nicht identisch mit der FallleitungsX-Koordinate sein");
            }

            if (sammelLtgEingangsPunktTS.X > fallleitungsXCoordinate)
            {
                return new Vector3D(0.2, 0, 0);
            }

            return new Vector3D(-0.2, 0, 0);
        }

        /// <summary>
        /// Tries all four end point pairings with the comparer and returns the matching point of
        /// the first segment, or null when none match.
        /// </summary>
        private Point3D? TryFindSharedPoint(PipeSegment pipeSegment1, PipeSegment pipeSegment2)
        {
            if (_pointComparer.Equals(pipeSegment1.StartPoint().AsPoint3d(), pipeSegment2.StartPoint().AsPoint3d()))
            {
                return pipeSegment1.StartPoint();
            }

            if (_pointComparer.Equals(pipeSegment1.EndPoint().AsPoint3d(), pipeSegment2.StartPoint().AsPoint3d()))
            {
                return pipeSegment1.EndPoint();
            }

            if (_pointComparer.Equals(pipeSegment1.StartPoint().AsPoint3d(), pipeSegment2.EndPoint().AsPoint3d()))
            {
                return pipeSegment1.StartPoint();
            }

            if (_pointComparer.Equals(pipeSegment1.EndPoint().AsPoint3d(), pipeSegment2.EndPoint().AsPoint3d()))
            {
                return pipeSegment1.EndPoint();
            }

            return null;
        }
    }
}
