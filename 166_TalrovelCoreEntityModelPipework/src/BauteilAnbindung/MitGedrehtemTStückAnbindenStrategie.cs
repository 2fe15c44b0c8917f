/*
 * Connects a connection point to a pipe with a tee drawn only from line segments; no library
 * component is inserted. After the same stub-line attempt as the double-box strategy, it takes two
 * points half LeitungsAbstand either side of the nearest pipe point. It shifts the connection
 * point VertikalerAbstand in Y toward the pipe and draws two legs to the pipe, two lines meeting
 * at the middle, and a line from there to the connection point. The original pipe is then split
 * between the two legs. If the connection point's X lies within 0.01 of either pipe end, a single
 * straight segment is drawn instead.
 */
using System.Collections.Generic;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.BauteilAnbindung
{
    public class MitGedrehtemTStückAnbindenStrategie : MitDoppeldosenAnbindenStrategie
    {

        /// <summary>
        /// This class inserts no component, so the symbol id is passed empty.
        /// </summary>
        public MitGedrehtemTStückAnbindenStrategie() :
            base("T-Stück Durchgang", symbolId: string.Empty)
        {
        }

        /// <summary>
        /// This override never reads FallbackAnbindungsStrategie, so an inherited CanConnect
        /// setting it has no effect here.
        /// </summary>
        public override RohrsegmentEntity[] ErstelleAnbindung(CadEntityConnection anzubindenderAnschluss,
            RohrsegmentEntity anzubindendesRohr,
            IDrawing cadDocument, BauteilAnbindungsOptionen optionen, IComponentRepository bauteilRepository)
        {
            var direkteAnbindung = GetIsDirektVerbindung(anzubindenderAnschluss, anzubindendesRohr, cadDocument);

            var list = new List<RohrsegmentEntity>();

            if (!direkteAnbindung)
            {
                var anbindung = VerbindeMitStichleitungWennNötig(anzubindenderAnschluss, anzubindendesRohr,
                    cadDocument, optionen, bauteilRepository);
                if (anbindung != null)
                {
                    return new[] { anbindung };
                }
            }

            var originalLeitung = anzubindendesRohr.GetCadObject() as CadLine;
            var nearestPoint = GetNearestRohrPoint(anzubindenderAnschluss, originalLeitung);

            // auf welcher seite liegt der Anschlusspunkt?
            var lineDirection = originalLeitung.LineSegment3d.Direction * 0.5 * LeitungsAbstand;
            // The same flip as the double-box strategy: sk1 ends up on the larger-X side unless
            // the line is vertical.
            if (originalLeitung.StartPoint.X < originalLeitung.EndPoint.X)
            {
                lineDirection = lineDirection.Negate();
            }

            var sk1 = nearestPoint - lineDirection;
            var sk2 = nearestPoint + lineDirection;

            // Moves the connection point toward sk1 in Y: for example, connection Y 2.0 with sk1 Y
            // 1.0 gives -1, so the new Y is 1.95.
            var yOffset = anzubindenderAnschluss.VerbindungsPunkt.Y > sk1.Y ? -1 : 1;

            var anbindungsPunkt = new Point3d(anzubindenderAnschluss.VerbindungsPunkt.X,
                anzubindenderAnschluss.VerbindungsPunkt.Y + yOffset * VertikalerAbstand, anzubindenderAnschluss.VerbindungsPunkt.Z);

            var sk1LineEnd = anbindungsPunkt - lineDirection;
            var sk2LineEnd = anbindungsPunkt + lineDirection;

            // Because the two ends are symmetric around anbindungsPunkt, this midpoint is
            // anbindungsPunkt itself.
            var middleSecondLinePoint = new LineSegment3d(sk1LineEnd, sk2LineEnd).MidPoint;

            // For example, a pipe end at X 3.000 and a connection point at X 3.005 differ by less
            // than 0.01, so the else branch draws one straight line.
            if (!((System.Math.Abs(originalLeitung.StartPoint.X - anzubindenderAnschluss.VerbindungsPunkt.X) < 0.01) ||
                  (System.Math.Abs(originalLeitung.EndPoint.X - anzubindenderAnschluss.VerbindungsPunkt.X) < 0.01)))
            {
                var sk1Line = new RohrsegmentSymbol(sk1LineEnd, sk1,
                    originalLeitung.LayerID) { DataEntity = { IstAutomatischEingebaut = true } };

                var sk2Line = new RohrsegmentSymbol(sk2LineEnd, sk2,
                    originalLeitung.LayerID) { DataEntity = { IstAutomatischEingebaut = true } };

                // In the direct case the leg symbols are built but never added, and the empty list
                // is returned.
                if (!direkteAnbindung)
                {
                    cadDocument.CadObjects.Add(sk1Line.CadObject, updateObject: true);
                    cadDocument.CadObjects.Add(sk2Line.CadObject, updateObject: true);

                    // These three lines join both leg ends at the middle point and run on to the
                    // connection point; they get no DataEntity flags.
                    var curr1Test = new RohrsegmentSymbol(sk1LineEnd, middleSecondLinePoint,
                        originalLeitung.LayerID);
                    var curr2Test = new RohrsegmentSymbol(sk2LineEnd, middleSecondLinePoint,
                        originalLeitung.LayerID);
                    var curr3Test = new RohrsegmentSymbol(middleSecondLinePoint, anzubindenderAnschluss.VerbindungsPunkt,
                        originalLeitung.LayerID);

                    cadDocument.CadObjects.Add(curr1Test.CadObject, updateObject: true);
                    cadDocument.CadObjects.Add(curr2Test.CadObject, updateObject: true);
                    cadDocument.CadObjects.Add(curr3Test.CadObject, updateObject: true);

                    // Splits the original line at the pipe-side ends of both legs and returns only
                    // that segment.
                    var orgSegment = OriginalLeitungAuftrennen(cadDocument, originalLeitung,
                        ((CadLine)sk1Line.CadObject).EndPoint,
                        ((CadLine)sk2Line.CadObject).EndPoint);
                    return new[] { orgSegment };
                }

                return list.ToArray();
            }
            else
            {
                var anbindungsSymbol = new RohrsegmentSymbol(nearestPoint, anzubindenderAnschluss.VerbindungsPunkt,
                    originalLeitung.LayerID)
                { DataEntity = { IstAutomatischEingebaut = true } };

                cadDocument.CadObjects.Add(anbindungsSymbol.CadObject, updateObject: true);

                // The new straight line's entity is fetched by its handle and returned as the only
                // result.
                var anschlussRohr = cadDocument.GetEntityRepository().GetEntity<RohrsegmentEntity>(anbindungsSymbol.CadObject.Handle);
                return new[] { anschlussRohr };
            }
        }
    }
}
