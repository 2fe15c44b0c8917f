/*
 * Connects a fitting's connection point to an existing pipe line, either by handing the job to a
 * rotated-tee strategy or by drawing two parallel branch segments and inserting a double-box
 * component. CanConnect has to run first, because it reads the fitting component's
 * "StandardAnbindeArt" property and sets FallbackAnbindungsStrategie, which ErstelleAnbindung
 * checks before anything else. Without a fallback, a non-direct connection first tries a stub
 * line. Failing that, the two segments are added to the drawing, the component is inserted, and
 * the original pipe is split between the two segment end points. A direct connection instead
 * returns the pipe segments that touch the inserted component and end at an end of the original
 * line.
 */
using System.Collections.Generic;
using Talrovel.Core.BauteilLibrary;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Teigha.Geometry;
using Vector3d = Teigha.Geometry.Vector3d;

namespace Talrovel.Core.EntityModel.Pipework.BauteilAnbindung
{
    public class MitDoppeldosenAnbindenStrategie : MitHygienesystemAnbindenStrategie
    {
        /// <summary>
        /// Spacing between the two parallel branch segments; each one is offset by half of it
        /// (0.05) along the pipe direction.
        /// </summary>
        protected const double LeitungsAbstand = 0.100;
        /// <summary>
        /// Lift along the connection direction; it is applied only when
        /// IstAnschlussLeitungNotwendig is true.
        /// </summary>
        protected const double VertikalerAbstand = 0.05;
        protected readonly string AnbindungsSymbolId;

        /// <summary>
        /// Written by CanConnect and read at the start of ErstelleAnbindung, so the result depends
        /// on the last CanConnect call made on this instance.
        /// </summary>
        protected IBauteilAnbindungsStrategie FallbackAnbindungsStrategie;

        public MitDoppeldosenAnbindenStrategie() :
            this("Doppeldose durchschleifen")
        {
        }

        public MitDoppeldosenAnbindenStrategie(string localizedName, double mindestAbstandFürDurchschleifen = 0.05,
            string symbolId = "DOPPELDOSE_KLEIN") :
            base(localizedName, mindestAbstandFürDurchschleifen)
        {
            AnbindungsSymbolId = symbolId;
        }

        /// <summary>
        /// Returns false here, which makes hoch and right zero vectors and means no stub line is
        /// drawn; derived classes can override it.
        /// </summary>
        protected virtual bool IstAnschlussLeitungNotwendig
        {
            get { return false; }
        }

        /// <summary>
        /// Added to the start point of both branch segments; it is the zero vector here.
        /// </summary>
        protected virtual Vector3d SekundäreAnschlüsseVerschiebeVektor
        {
            get { return new Vector3d(); }
        }

        public override RohrsegmentEntity[] ErstelleAnbindung(CadEntityConnection anzubindenderAnschluss,
            RohrsegmentEntity anzubindendesRohr,
            IDrawing cadDocument, BauteilAnbindungsOptionen optionen, IComponentRepository bauteilRepository)
        {
            if (FallbackAnbindungsStrategie != null)
            {
                return FallbackAnbindungsStrategie.ErstelleAnbindung(anzubindenderAnschluss, anzubindendesRohr, cadDocument, optionen, bauteilRepository);
            }

            // Evaluated once and reused at three branches, which decide whether geometry is added
            // to the drawing and what is returned.
            var direkteAnbindung = GetIsDirektVerbindung(anzubindenderAnschluss, anzubindendesRohr, cadDocument);

            var list = new List<RohrsegmentEntity>();

            if (!direkteAnbindung)
            {
                // A non-null stub-line result ends the method, so no double-box geometry or
                // component is created.
                var anbindung = VerbindeMitStichleitungWennNötig(anzubindenderAnschluss, anzubindendesRohr,
                    cadDocument, optionen, bauteilRepository);
                if (anbindung != null)
                {
                    return new[] { anbindung };
                }
            }

            var originalLeitung = anzubindendesRohr.GetCadObject() as CadLine;
            var nearestPoint = GetNearestRohrPoint(anzubindenderAnschluss, originalLeitung);
            var anbindungsDirection = GetAnbindungsDirection(anzubindenderAnschluss, nearestPoint);

            // With IstAnschlussLeitungNotwendig false this is the zero vector; otherwise it is
            // 0.05 times the connection direction, and right is twice that.
            var hoch = (IstAnschlussLeitungNotwendig ? VertikalerAbstand : 0) * anbindungsDirection;
            var right = hoch * 2;

            // auf welcher seite liegt der Anschlusspunkt?
            var lineDirection = originalLeitung.LineSegment3d.Direction * 0.5 * LeitungsAbstand;
            // After this flip lineDirection never points toward larger X, so sk1 (minus) lies on
            // the larger-X side whichever way the line was drawn; a vertical line keeps its drawn
            // direction.
            if (originalLeitung.StartPoint.X < originalLeitung.EndPoint.X)
            {
                lineDirection = lineDirection.Negate();
            }

            // sk1 runs from the shifted connection point to the nearest pipe point shifted the
            // same way; sk2 mirrors it with the opposite offset.
            var sk1Line = new RohrsegmentSymbol(anzubindenderAnschluss.VerbindungsPunkt - lineDirection + right + SekundäreAnschlüsseVerschiebeVektor,
                nearestPoint - lineDirection,
                originalLeitung.LayerID) { DataEntity = { IstAutomatischEingebaut = true, Drawing = cadDocument } };
            var sk2Line = new RohrsegmentSymbol(anzubindenderAnschluss.VerbindungsPunkt + lineDirection + right + SekundäreAnschlüsseVerschiebeVektor,
                nearestPoint + lineDirection,
                originalLeitung.LayerID) { DataEntity = { IstAutomatischEingebaut = true, Drawing = cadDocument } };

            if (!direkteAnbindung)
            {
                RohrsegmentSymbol stichLeitung = null;
                if (IstAnschlussLeitungNotwendig)
                {
                    stichLeitung = new RohrsegmentSymbol(anzubindenderAnschluss.VerbindungsPunkt,
                        anzubindenderAnschluss.VerbindungsPunkt + hoch, originalLeitung.LayerID) { DataEntity = { IstAutomatischEingebaut = true, Drawing = cadDocument } };
                }

                // If the nearest point is too close to a line end, a shifted end point falls off
                // the segment, and null is returned before anything is added to the drawing.
                if (!originalLeitung.LineSegment3d.IsOn(((CadLine)sk1Line.CadObject).EndPoint) ||
                    !originalLeitung.LineSegment3d.IsOn(((CadLine)sk2Line.CadObject).EndPoint))
                {
                    return null;
                }

                cadDocument.CadObjects.Add(sk1Line.CadObject, updateObject: true);
                cadDocument.CadObjects.Add(sk2Line.CadObject, updateObject: true);
                if (stichLeitung != null)
                {
                    cadDocument.CadObjects.Add(stichLeitung.CadObject, updateObject: true);
                }
            }

            var anbindeBauteilPos = anzubindenderAnschluss.VerbindungsPunkt + hoch;
            var abbindeBauteilRotation = GetRotation(anbindungsDirection);
            var abbindeBauteilLayerId = originalLeitung.LayerID;

            var anbindeBauteil = ErstelleAnbindeBauteil(bauteilRepository, cadDocument, anbindeBauteilPos,
                abbindeBauteilRotation, abbindeBauteilLayerId);

            // Collects the segments attached to the new component whose far end coincides with an
            // end of the original line; this list is returned only in the direct case.
            foreach (var connection in anbindeBauteil.Connections)
            {
                var connectedRohrsegmente = connection.GetConnectedRohre();

                foreach (var connectedRohr in connectedRohrsegmente)
                {
                    var cadLine = connectedRohr.GetCadObject() as CadLine;

                    Point3d? endPoint = null;
                    // If both ends of a segment equal the connection point, the start-point check
                    // runs second and its result wins.
                    if (cadLine.EndPoint.IsEqualTo(connection.VerbindungsPunkt))
                    {
                        endPoint = cadLine.StartPoint;
                    }
                    if (cadLine.StartPoint.IsEqualTo(connection.VerbindungsPunkt))
                    {
                        endPoint = cadLine.EndPoint;
                    }

                    if (endPoint.HasValue)
                    {
                        if (!endPoint.Value.IsEqualTo(originalLeitung.EndPoint) &&
                            !endPoint.Value.IsEqualTo(originalLeitung.StartPoint))
                        {
                            continue;
                        }
                        var rohr = cadDocument.GetEntityRepository().GetEntity<RohrsegmentEntity>(cadLine.Handle);
                        list.Add(rohr);
                    }
                }
            }

            if (!direkteAnbindung)
            {
                // Splits the original line at the pipe-side ends of sk1 and sk2 and returns only
                // the resulting segment.
                var orgSegment = OriginalLeitungAuftrennen(cadDocument, originalLeitung, ((CadLine)sk1Line.CadObject).EndPoint,
                    ((CadLine)sk2Line.CadObject).EndPoint);
                return new[] { orgSegment };
            }

            return list.ToArray();
        }

        /// <summary>
        /// Builds the component's block reference for the logical layer mapped from the CAD layer
        /// id and sets its position, layer and rotation. It then saves the entity data into the
        /// block, adds the block to the drawing, and only after that calls OnEntityAdded.
        /// </summary>
        private RohrnetzEntity ErstelleAnbindeBauteil(IComponentRepository bauteilRepository, IDrawing cadDocument, Point3d position,
            double rotation, string layerId)
        {
            var anbindungsSymbolId = GetAnbindeSymbolId();

            var component = bauteilRepository.GetComponent(new ComponentId(anbindungsSymbolId));
            var logicalLayer = LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(layerId);
            var blockRef = BauteilLibrary.Instance.GetCadBlockReference(GewerkModel.GewerkId.ALL, logicalLayer, component, cadDocument, false);

            blockRef.Position = position;
            // The block gets the logical layer's CAD layer id, not the passed layerId directly.
            blockRef.LayerID = logicalLayer.CadLayerID;
            blockRef.RotationZ = rotation;

            var entity = BauteilLibrary.Instance.CreateEntity(component, cadDocument, cadDocument.DrawingInfo.DrawingType);

            entity.Save(blockRef);

            cadDocument.CadObjects.Add(blockRef, updateObject: true);

            entity.OnEntityAdded();
            return (RohrnetzEntity)entity;
        }

        protected virtual string GetAnbindeSymbolId()
        {
            return AnbindungsSymbolId;
        }

        /// <summary>
        /// Converts the direction to 2D, adds 90, wraps modulo 360 and rounds to a whole number.
        /// For example, 300 from CadMath.GetRotation gives (90+300)%360 = 30. C# % keeps the sign,
        /// so -100 gives -10.
        /// </summary>
        protected virtual double GetRotation(Vector3d verbindungsLeitung)
        {
            return System.Math.Round((90 + CadMath.GetRotation(new Vector2d(verbindungsLeitung.ToArray()))) % 360, 0);
        }

        /// <summary>
        /// Always returns true; its real effect is choosing between no fallback (wall plate) and
        /// the rotated-tee fallback.
        /// </summary>
        public override bool CanConnect(CadEntityConnection anzubindenderAnschluss, RohrsegmentEntity anzubindendesRohr,
            IComponentRepository bauteilRepository)
        {
            if (HatWandscheibe(anzubindenderAnschluss, bauteilRepository))
            {
                FallbackAnbindungsStrategie = null;
                return true;
            }
            FallbackAnbindungsStrategie = new MitGedrehtemTStückAnbindenStrategie();
            return true;
        }

        /// <summary>
        /// True only when the property is exactly "Wandscheibe" (ordinal, case-sensitive); a
        /// missing property gives false.
        /// </summary>
        private bool HatWandscheibe(CadEntityConnection anzubindenderAnschluss, IComponentRepository bauteilRepository)
        {
            var armaturId = new ComponentId(anzubindenderAnschluss.ParentEntity.SymbolId);
            var standardanbindeArt = bauteilRepository.GetComponent(armaturId).ComponentData
                .GetPropertyValue("StandardAnbindeArt");
            if (standardanbindeArt == null)
            {
                return false;
            }

            if (standardanbindeArt == "Wandscheibe")
            {
                return true;
            }

            return false;
        }
    }
}
