/*
 * Connects a component to a distribution pipe by looping the pipe through it. It draws a short
 * riser from the connection, a branch back to the pipe, a parallel shifted branch and a link that
 * closes the loop, then splits the original pipe at the two new junctions. The work goes to
 * MitStichleitungAnbindenStrategie instead when the connection lies closer to the pipe than the
 * minimum distance or the nearest pipe point falls on a pipe end. The minimum is a virtual
 * property that subclasses may override.
 */
using System;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Hydraulic;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Teigha.Geometry;
using Teigha.GraphicsSystem;

namespace Talrovel.Core.EntityModel.Pipework.BauteilAnbindung
{
    public class MitHygienesystemAnbindenStrategie : BauteilAnbindungsStrategie
    {
        /// <summary>
        /// Length of the riser, measured from the connection point along the connection direction
        /// to the turning point punkt4.
        /// </summary>
        private const double VertikalerAbstandzumAbzweigPunkt = 0.10;
        private double _mindestAbstandFürDurchschleifen;

        public MitHygienesystemAnbindenStrategie() : this("T-Stück durchschleifen", 0.11)
        {
        }

        /// <summary>
        /// The parameterless constructor passes 0.11, so by default a loop-through needs at least
        /// 0.11 between the connection point and the pipe.
        /// </summary>
        public MitHygienesystemAnbindenStrategie(string localizedName, double mindestAbstandFürDurchschleifen) :
            base(localizedName)
        {
            _mindestAbstandFürDurchschleifen = mindestAbstandFürDurchschleifen;
        }

        public virtual double MindestAbstandFürDurchschleifen
        {
            get => _mindestAbstandFürDurchschleifen;
            set => _mindestAbstandFürDurchschleifen = value;
        }

        /// <summary>
        /// Returns the one segment built by the stub strategy when a loop-through is not possible,
        /// otherwise null. If the stub strategy yields an empty array, FirstOrDefault gives null
        /// and the caller goes on with the loop-through.
        /// </summary>
        protected RohrsegmentEntity VerbindeMitStichleitungWennNötig(CadEntityConnection anzubindenderAnschluss, RohrsegmentEntity anzubindendesRohr, IDrawing cadDocument,
            BauteilAnbindungsOptionen optionen, IComponentRepository bauteilRepository)
        {
            RohrsegmentEntity rv = null;
            CadLine rohrVerteilerLeitung = anzubindendesRohr.GetCadObject() as CadLine;
            Point3d anbindungsPunkt = GetNearestRohrPoint(anzubindenderAnschluss, rohrVerteilerLeitung);

            // Example with the default 0.11: a connection 0.08 from the pipe takes the stub path,
            // and one 0.15 away continues unless its nearest point is exactly a pipe endpoint.
            if (anbindungsPunkt.DistanceTo(anzubindenderAnschluss.VerbindungsPunkt) <
                MindestAbstandFürDurchschleifen ||
                anbindungsPunkt.IsEqual(rohrVerteilerLeitung.StartPoint) ||
                anbindungsPunkt.IsEqual(rohrVerteilerLeitung.EndPoint))
            {
                rv = new MitStichleitungAnbindenStrategie().ErstelleAnbindung(
                        anzubindenderAnschluss, anzubindendesRohr,
                        cadDocument, optionen, bauteilRepository)
                    .FirstOrDefault();
            }

            return rv;
        }

        protected bool GetIsDirektVerbindung(CadEntityConnection anzubindenderAnschluss, RohrsegmentEntity anzubindendesRohr, IDrawing cadDocument)
        {
            CadLine rohrVerteilerLeitung = anzubindendesRohr.GetCadObject() as CadLine;
            Point3d anbindungsPunkt = GetNearestRohrPoint(anzubindenderAnschluss, rohrVerteilerLeitung);

            // True when the distance is within 0.01 of the minimum. With 0.11, a distance of 0.115
            // counts and 0.125 does not.
            if (Math.Abs(anbindungsPunkt.DistanceTo(anzubindenderAnschluss.VerbindungsPunkt) - MindestAbstandFürDurchschleifen) < 0.01)
            {
                return true;
            }

            return false;
        }

        public override RohrsegmentEntity[] ErstelleAnbindung(CadEntityConnection anzubindenderAnschluss,
            RohrsegmentEntity anzubindendesRohr, IDrawing cadDocument, BauteilAnbindungsOptionen optionen, IComponentRepository bauteilRepository)
        {
            // A non-null result means the other strategy has already added its stub to the
            // drawing, so that stub is returned as it is.
            RohrsegmentEntity stichLeitung =
                VerbindeMitStichleitungWennNötig(anzubindenderAnschluss, anzubindendesRohr, cadDocument, optionen, bauteilRepository);
            if (stichLeitung != null)
            {
                return new[] { stichLeitung };
            }

            CadLine rohrVerteilerLeitung = anzubindendesRohr.GetCadObject() as CadLine;
            Point3d anbindungsPunkt = GetNearestRohrPoint(anzubindenderAnschluss, rohrVerteilerLeitung);
            Vector3d anbindungsDirection = GetAnbindungsDirection(anzubindenderAnschluss, anbindungsPunkt);
            CadLine rohrVerteilerLeitung2 = anzubindendesRohr.GetCadObject() as CadLine;
            // Turning point where the riser ends. With the connection at (0,0,0) and a direction
            // of (0,-1,0), it lies at (0,-0.1,0).
            Point3d punkt4 = anzubindenderAnschluss.VerbindungsPunkt + anbindungsDirection * VertikalerAbstandzumAbzweigPunkt;

            // Offset between the outgoing branch and its parallel branch. Both ends of the shifted
            // branch are moved by the negative of this vector.
            Vector3d abstandsVectorZwischenDurchgeschleiftenLeitungen = GetAbstandsVectorZwischenDurchgeschleiftenLeitungen(
                anzubindenderAnschluss.ParentEntity as RohrnetzBaseEntity,
                anzubindenderAnschluss, rohrVerteilerLeitung, anbindungsDirection);

            var verbindungsLeitung = new RohrsegmentSymbol(
                anzubindenderAnschluss.VerbindungsPunkt, punkt4,
                rohrVerteilerLeitung.LayerID)
            {
                DataEntity = {IstAutomatischEingebaut = true, Drawing = cadDocument}
            };

            var neueVerteilerLeitung = new RohrsegmentSymbol(
                punkt4, anbindungsPunkt, rohrVerteilerLeitung.LayerID)
            {
                DataEntity = {IstAutomatischEingebaut = true, Drawing = cadDocument}
            };


            var rohrHinDurchschleifen = new RohrsegmentSymbol(
                punkt4 - abstandsVectorZwischenDurchgeschleiftenLeitungen,
                anbindungsPunkt - abstandsVectorZwischenDurchgeschleiftenLeitungen,
                rohrVerteilerLeitung.LayerID)
            {
                DataEntity = {IstAutomatischEingebaut = true, Drawing = cadDocument}
            };

            // Closes the loop by linking punkt4 to the start of the shifted branch, so the riser,
            // both branches and this link all meet at punkt4.
            var rohrZurückDurchschleifen = new RohrsegmentSymbol(
                punkt4,
                (rohrHinDurchschleifen.CadObject as CadLine).StartPoint,
                rohrVerteilerLeitung.LayerID)
            {
                DataEntity = {IstAutomatischEingebaut = true, Drawing = cadDocument}
            };

            // These checks run before anything is added, so a rejection leaves the drawing
            // unchanged. Both branch ends must lie on the original segment, and the unshifted end
            // must not coincide with either pipe endpoint; otherwise null is returned.
            if (rohrVerteilerLeitung2.StartPoint.IsEqual((neueVerteilerLeitung.CadObject as CadLine).EndPoint) ||
                rohrVerteilerLeitung2.EndPoint.IsEqual((neueVerteilerLeitung.CadObject as CadLine).EndPoint)
                || !rohrVerteilerLeitung2.LineSegment3d.IsOn(
                    (neueVerteilerLeitung.CadObject as CadLine).EndPoint) ||
                !rohrVerteilerLeitung2.LineSegment3d.IsOn((rohrHinDurchschleifen.CadObject as CadLine).EndPoint))
            {
                return null;
            }

            cadDocument.CadObjects.Add(verbindungsLeitung.CadObject);
            cadDocument.CadObjects.Add(neueVerteilerLeitung.CadObject);
            cadDocument.CadObjects.Add(rohrHinDurchschleifen.CadObject);
            cadDocument.CadObjects.Add(rohrZurückDurchschleifen.CadObject);

            // The original pipe is split at both branch ends, which are the junctions of the
            // outgoing branch and the shifted branch.
            RohrsegmentEntity restStuecke = OriginalLeitungAuftrennen(cadDocument, rohrVerteilerLeitung,
                (neueVerteilerLeitung.CadObject as CadLine).EndPoint,
                (rohrHinDurchschleifen.CadObject as CadLine).EndPoint);

            return new[] {restStuecke};
        }
    }
}
