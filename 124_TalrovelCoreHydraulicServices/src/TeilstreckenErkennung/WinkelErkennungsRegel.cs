/*
 * Counts the drawn bends inside each section and measures angles where sections meet. Within a
 * section, connection points between adjacent two-connection components are paired, and the angle
 * between the two components is measured at the shared point. Each result is sorted into 45° and
 * 90° counters on the section's Merkmale. The static methods measure the angle between the
 * outermost eligible components of two sections by finding which of their end points coincide.
 * Every angle is the deviation from a straight run, so 0° means the line continues unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using NetworkNode = Talrovel.Core.PipeNetwork.Model.NetworkNode;

namespace Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung
{
    public class WinkelErkennungsRegel
    {
        public void ErkenneTeilstreckenWinkel(IEnumerable<Teilstrecke> teilstrecken)
        {
            // Each section is handled independently, and its counts are written only to that
            // section's Merkmale.
            foreach (var teilstrecke in teilstrecken)
            {
                ErkenneTeilstreckenWinkel(teilstrecke);
            }
        }

        private void ErkenneTeilstreckenWinkel(Teilstrecke teilstrecke)
        {
            // Counters are reset first, so running again over the same section recounts from zero
            // instead of adding.
            teilstrecke.Merkmale.ResetGezeichneteAnzahlWinkel();

            // 0m Rohre enthalten oft falsche Winkel und werden nicht gezeichnet
            if (teilstrecke.Länge == Länge.Zero)
                return;

            // Candidates are only connections at positioned nodes that join exactly two
            // two-connection components, which leaves out branch nodes and open ends. Components
            // that themselves replace an angle are excluded.
            var angeschlosseneAnschlüsseAllerZweiBauteile =
                teilstrecke.Bauteile.OfType<BauteilMitZweiAnschlüssen>()
                    .Where(r => !(r is IEinbauteilErsetztWinkel))
                    .SelectMany(p => new[] { p.Anschluss1, p.Anschluss2 })
                    .Where(p => p.Node?.Position != null && p.Node.AngeschlosseneEinbauteile.OfType<BauteilMitZweiAnschlüssen>().Count() == 2)
                    .ToList();

            // Each pass consumes one connection and, if its counterpart is also in the list, that
            // counterpart too, so each joint inside the section is measured once.
            while (angeschlosseneAnschlüsseAllerZweiBauteile.Any())
            {
                var anschlussBauteil1 = angeschlosseneAnschlüsseAllerZweiBauteile.First();
                angeschlosseneAnschlüsseAllerZweiBauteile.RemoveAt(0);

                // Die Winkel der ersetzten Gebogenen Rohre mit einer HZ und zwei Fasen sollen nicht berücksichtigt werden
                var anschlussBauteil2 = angeschlosseneAnschlüsseAllerZweiBauteile
                    .FirstOrDefault(a => a.AngeschlosseneAnschlüsse.Contains(anschlussBauteil1));
                // With no partner in the section, the joint may lie at the section boundary, and
                // the neighbour outside the section is used instead.
                if (anschlussBauteil2 == null)
                {
                    // Skipped when an angle-replacing component sits at the node, or when this
                    // connection is its component's inlet for the design flow direction. As a
                    // result, only the outlet side is measured across the boundary.
                    if(anschlussBauteil1.Node.AngeschlosseneEinbauteile.OfType<BauteilMitZweiAnschlüssen>().ToArray().OfType<IEinbauteilErsetztWinkel>().Any() || anschlussBauteil1.Einbauteil.GetEingangsAnschluss(teilstrecke.AuslegungsFließrichtung) == anschlussBauteil1)
                        continue;
                    var angeschlosseneAnschlüsse = anschlussBauteil1.AngeschlosseneAnschlüsse.ToArray();
                    // The outside neighbour counts only if it is the sole connected connection and
                    // its HauptBauteil has two connections.
                    if (angeschlosseneAnschlüsse.Length != 1 || !(angeschlosseneAnschlüsse.Single().Einbauteil.HauptBauteil is BauteilMitZweiAnschlüssen))
                        continue;
                    anschlussBauteil2 = angeschlosseneAnschlüsse.Single();
                }
                else
                {
                    angeschlosseneAnschlüsseAllerZweiBauteile.Remove(anschlussBauteil2);
                }

                // A null angle means nothing could be measured, and nothing is counted.
                var winkel = TryBestimmeWinkelZwischenBauteilAnschlüssen(anschlussBauteil1, anschlussBauteil2);
                if (winkel.HasValue)
                {
                    PasseTeilstreckenWinkelAnzahlAn(teilstrecke, winkel.Value);
                }
            }
        }

        /// <summary>
        /// Measures at the shared point, using the far ends of both main components. Returns null
        /// when either component has no far end, the media on one component's two ends are
        /// incompatible, or a far end has no position.
        /// </summary>
        private Winkel? TryBestimmeWinkelZwischenBauteilAnschlüssen(Anschluss anschlussBauteil1, Anschluss anschlussBauteil2)
        {
            var andererAnschluss1 = TryGetAnderenAnschlussVonHauptBauteil(anschlussBauteil1);
            var andererAnschluss2 = TryGetAnderenAnschlussVonHauptBauteil(anschlussBauteil2);

            if (andererAnschluss1 == null || andererAnschluss2 == null)
                return null;

            // Media are compared across one component's own two ends, not between the two
            // components.
            if (!SindMedienKompatibleAnschlüsse(anschlussBauteil1, andererAnschluss1))
                return null;

            if (!SindMedienKompatibleAnschlüsse(anschlussBauteil2, andererAnschluss2))
                return null;

            if (andererAnschluss1.TryGetAnschlussPosition().HasValue && andererAnschluss2.TryGetAnschlussPosition().HasValue)
            {
                return Winkel.FromGrad(GetAngle(andererAnschluss2, andererAnschluss1, anschlussBauteil1)); // Die Reihenfolge der Parameter ist für den Winkel ohne Bedeutung
            }
            return null;
        }

        /// <summary>
        /// Uses the last eligible component of the incoming section and the first of the outgoing
        /// one. Returns null if either section has none.
        /// </summary>
        public static Winkel? TryBestimmeWinkelZwischenVerbundenenTeilstrecken(Teilstrecke eingehend, Teilstrecke abgehend)
        {
            var teilstrecke1Bauteil = eingehend.Einbauteile
                .LastOrDefault(IstGültigesBauteilFürWinkelBestimmung);
            if (teilstrecke1Bauteil == null)
                return null;

            var teilstrecke2Bauteil = abgehend.Einbauteile
                .FirstOrDefault(IstGültigesBauteilFürWinkelBestimmung);
            if (teilstrecke2Bauteil == null)
                return null;

            return TryBestimmeWinkelZwischenVerbundenenEinbauteilen(teilstrecke1Bauteil, teilstrecke2Bauteil);
        }

        /// <summary>
        /// Both sections arrive at the same point, so the last eligible component of each is
        /// compared.
        /// </summary>
        public static Winkel? TryBestimmeWinkelZwischenEingehendenTeilstrecken(Teilstrecke eingehend1, Teilstrecke eingehend2)
        {
            var teilstrecke1Bauteil = eingehend1.Einbauteile
                .LastOrDefault(IstGültigesBauteilFürWinkelBestimmung);
            if (teilstrecke1Bauteil == null)
                return null;

            var teilstrecke2Bauteil = eingehend2.Einbauteile
                .LastOrDefault(IstGültigesBauteilFürWinkelBestimmung);
            if (teilstrecke2Bauteil == null)
                return null;

            return TryBestimmeWinkelZwischenVerbundenenEinbauteilen(teilstrecke1Bauteil, teilstrecke2Bauteil);
        }

        /// <summary>
        /// Both components need two positioned, distinct ends. The first coinciding pair of ends,
        /// checked as A1=B1, A1=B2, A2=B1, then A2=B2, becomes the vertex, and the remaining ends
        /// become the outer points. Point equality is exact, with no tolerance.
        /// </summary>
        private static Winkel? TryBestimmeWinkelZwischenVerbundenenEinbauteilen(Einbauteil teilstrecke1Bauteil, Einbauteil teilstrecke2Bauteil)
        {
            var teilstrecke1BauteilMitZweiAnschlüssen = teilstrecke1Bauteil as BauteilMitZweiAnschlüssen;
            var teilstrecke1Anschluss1Position = teilstrecke1BauteilMitZweiAnschlüssen?.Anschluss1.TryGetAnschlussPosition();
            if (!teilstrecke1Anschluss1Position.HasValue)
                return null;

            var teilstrecke1Anschluss2Position = teilstrecke1BauteilMitZweiAnschlüssen.Anschluss2.TryGetAnschlussPosition();
            if (!teilstrecke1Anschluss2Position.HasValue)
                return null;

            var teilstrecke2BauteilMitZweiAnschlüssen = teilstrecke2Bauteil as BauteilMitZweiAnschlüssen;
            var teilstrecke2Anschluss1Position = teilstrecke2BauteilMitZweiAnschlüssen?.Anschluss1.TryGetAnschlussPosition();
            if (!teilstrecke2Anschluss1Position.HasValue)
                return null;

            var teilstrecke2Anschluss2Position = teilstrecke2BauteilMitZweiAnschlüssen.Anschluss2.TryGetAnschlussPosition();
            if (!teilstrecke2Anschluss2Position.HasValue)
                return null;

            // Ignoriere identische Anschlussposisionen
            if (teilstrecke1Anschluss1Position == teilstrecke1Anschluss2Position)
                return null;

            // Ignoriere identische Anschlussposisionen
            if (teilstrecke2Anschluss1Position == teilstrecke2Anschluss2Position)
                return null;

            if (teilstrecke1Anschluss1Position == teilstrecke2Anschluss1Position)
                return Winkel.FromGrad(GetAngleBetweenConnectedLineSegments(teilstrecke1Anschluss2Position.Value, teilstrecke2Anschluss2Position.Value, teilstrecke1Anschluss1Position.Value));

            // Ausgehende Teilstrecke gegen eingehendes Bauteil (Richtung Ausgangs-/Eingangspunkt der Teilstrecke)
            if (teilstrecke1Anschluss1Position == teilstrecke2Anschluss2Position)
                return Winkel.FromGrad(GetAngleBetweenConnectedLineSegments(teilstrecke1Anschluss2Position.Value, teilstrecke2Anschluss1Position.Value, teilstrecke1Anschluss1Position.Value));

            // Eingehende Teilstrecken mit eingehendem Bauteil
            if (teilstrecke1Anschluss2Position == teilstrecke2Anschluss1Position)
                return Winkel.FromGrad(GetAngleBetweenConnectedLineSegments(teilstrecke1Anschluss1Position.Value, teilstrecke2Anschluss2Position.Value, teilstrecke1Anschluss2Position.Value));

            // Eingehendes Bauteil mit abgehendem Bauteil
            if (teilstrecke1Anschluss2Position == teilstrecke2Anschluss2Position)
                return Winkel.FromGrad(GetAngleBetweenConnectedLineSegments(teilstrecke1Anschluss1Position.Value, teilstrecke2Anschluss1Position.Value, teilstrecke1Anschluss2Position.Value));

            // Reached when the two components share no end point.
            return null;
        }

        /// <summary>
        /// Generated components are skipped unless they are GrundrissOffsetRohr.
        /// </summary>
        public static bool IstGültigesBauteilFürWinkelBestimmung(Einbauteil einbauteil)
        {
            return !einbauteil.HauptBauteil.IstGeneriertesBauteil || (einbauteil is GrundrissOffsetRohr);
        }

        private bool SindMedienKompatibleAnschlüsse(Anschluss bauteilAnschluss, Anschluss andererAnschluss)
        {
            // The same medium, or auto, is compatible. Otherwise a collection wastewater medium on
            // either side blocks the pairing, and any other mismatch is allowed.
            if (bauteilAnschluss.IstGleichesMediumOderAuto(andererAnschluss.Medium))
                return true;

            // Schmutz-/Regenwasserrohr kann nicht direkt vor einem Abwasserrohr bzw. umgekehrt, werden in der Regel mittels Winkel verbunden
            if (bauteilAnschluss.Medium.IstAbwasserSammelMedium() || andererAnschluss.Medium.IstAbwasserSammelMedium())
                return false;

            // Beispiel: Die Teilstrecke Heizung startet mit einem Erweiterungsstück Gas, welches mit einem Übergang verbunden wird
            //           Auf der anderen Seite des Übergangs Heizung. Somit dürfen Heizung und Gas nicht gegeneinander gesucht werden.
            //           Pläne ohne Anpassung benötigen aktuelle Logik sonst falsche Fase Einstellung.
            //           Zwischen Heizung und Abwasser kommt regelmäßig noch Gas (GZBS2) als Medium vor. In den meisten Plänen
            //           wird korrekt zwischen Gas und Abwasser unterschieden. Hier liegt aber noch eine Besonderheit und zwar sehen wir oft die AnfangsHauptLeitung mit Medium Abwasser oder Schmutzwasser,
            //           welche die Teilstrecke abschließt. Dahinter ist automatisch eine AbzweigLeitung im Medium GZBS2 dargestellt. Dieser Fall tritt für das Medium Abwasser
            //           ebenso wie für das Medium Schmutzwasser auf
            return true;
        }

        /// <summary>
        /// Returns the opposite end of the connection's HauptBauteil. Returns null for a
        /// ReihenBauteil, a main component without two connections, or a connection that is neither
        /// of its ends.
        /// </summary>
        private Anschluss TryGetAnderenAnschlussVonHauptBauteil(Anschluss anschluss)
        {
            var hauptBauteil = anschluss.Einbauteil.HauptBauteil as BauteilMitZweiAnschlüssen;
            if (hauptBauteil == null)
                return null;

            if (anschluss.Einbauteil.HauptBauteil is ReihenBauteil)
                return null;

            if (anschluss == hauptBauteil.Anschluss1)
                return hauptBauteil.Anschluss2;
            if (anschluss == hauptBauteil.Anschluss2)
                return hauptBauteil.Anschluss1;
            return null;
        }

        /// <summary>
        /// Measures the turn at the vertex: the first vector arrives from pt1, the second leaves
        /// toward pt2, and AngleBetween returns degrees. Example: pt1 (0,0,0), vertex (1,0,0) and
        /// pt2 (1,1,0) give 90°, while pt2 (2,0,0) gives 0°.
        /// </summary>
        public static double GetAngleBetweenConnectedLineSegments(Point3D pt1NonIntersection, Point3D pt2NonIntersection, Point3D ptIntersection)
        {
            var actIntersectionFromVector = new Vector3D(ptIntersection.X, ptIntersection.Y, ptIntersection.Z);
            var actNonIntersection1 = new Vector3D(pt1NonIntersection.X, pt1NonIntersection.Y, pt1NonIntersection.Z);
            var actNonIntersection2 = new Vector3D(pt2NonIntersection.X, pt2NonIntersection.Y, pt2NonIntersection.Z);
            var vector1 = actIntersectionFromVector - actNonIntersection1;
            var vector2 = actNonIntersection2 - actIntersectionFromVector;
            return Vector3D.AngleBetween(vector1, vector2);
        }

        /// <summary>
        /// The first two connections supply the outer points and the third supplies the vertex; all
        /// three positions must exist.
        /// </summary>
        private double GetAngle(Anschluss pipeSegmentAnschluss, Anschluss angeschlossenePipeAnschluss, Anschluss gemeinsamerAnschluss)
        {
            var actPositionEnd = pipeSegmentAnschluss.TryGetAnschlussPosition();
            var actPositionStart = angeschlossenePipeAnschluss.TryGetAnschlussPosition();
            var actConnectionPoint = gemeinsamerAnschluss.TryGetAnschlussPosition();
            return GetAngleBetweenConnectedLineSegments(actPositionEnd.Value, actPositionStart.Value, actConnectionPoint.Value);
        }

        /// <summary>
        /// Sorts the turn into counters: below 22.5° nothing, up to 67.5° one 45° bend, up to
        /// 112.5° one 90° bend, up to 157.5° one of each, and below 180° two 90° bends. Exactly
        /// 180° is not counted. Example: 135° adds one 45° and one 90° bend. The method is virtual,
        /// so a subclass can replace this binning.
        /// </summary>
        protected virtual void PasseTeilstreckenWinkelAnzahlAn(Teilstrecke teilstrecke, Winkel winkel)
        {
            var winkelInGrad = winkel.InGrad;
            if (winkelInGrad >= 22.5 && winkelInGrad < 67.5)
            {
                teilstrecke.Merkmale.GezeichneteAnzahlWinkel45Grad++;
            }
            else if (winkelInGrad >= 67.5 && winkelInGrad < 112.5)
            {
                teilstrecke.Merkmale.GezeichneteAnzahlWinkel90Grad++;
            }
            else if (winkelInGrad >= 112.5 && winkelInGrad < 157.5)
            {
                teilstrecke.Merkmale.GezeichneteAnzahlWinkel45Grad++;
                teilstrecke.Merkmale.GezeichneteAnzahlWinkel90Grad++;
            }
            else if (winkelInGrad >= 157.5 && winkelInGrad < 180)
            {
                teilstrecke.Merkmale.GezeichneteAnzahlWinkel90Grad += 2;
            }
        }
    }
}
