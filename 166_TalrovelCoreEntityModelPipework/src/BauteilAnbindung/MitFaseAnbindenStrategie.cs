/*
 * Connects a connection point to a pipe with a bevel. A straight lead-in line runs from the
 * connection point toward the pipe, and a diagonal line then meets the pipe half the layer's
 * FaseLength away from the nearest point. The original pipe is split where the diagonal meets it,
 * and null is returned without drawing anything if that meeting point falls off the pipe.
 */
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Teigha.Geometry;
using System.Linq;

namespace Talrovel.Core.EntityModel.Pipework.BauteilAnbindung
{
    public class MitFaseAnbindenStrategie : BauteilAnbindungsStrategie
    {
        public MitFaseAnbindenStrategie()
            : base("Fasen 45°")
        {
        }

        public override RohrsegmentEntity[] ErstelleAnbindung(CadEntityConnection anzubindenderAnschluss,
            RohrsegmentEntity anzubindendesRohr,
            IDrawing cadDocument, BauteilAnbindungsOptionen optionen, IComponentRepository bauteilRepository)
        {
            var originalLeitung = anzubindendesRohr.GetCadObject() as CadLine;
            // Half the logical layer's FaseLength; for example, FaseLength 0.2 gives 0.1.
            var faseLength = LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(originalLeitung.LayerID).FaseLength * 0.5;
            var nearestPoint = GetNearestRohrPoint(anzubindenderAnschluss, originalLeitung);
            var anbindungsDirection = GetAnbindungsDirection(anzubindenderAnschluss, nearestPoint);
            
            var distanceFromNearest = (anzubindenderAnschluss.VerbindungsPunkt - nearestPoint).Length;
            // The lead-in point is placed along the connection direction, scaled by the distance
            // minus faseLength, for example 0.5 - 0.1 = 0.4. If the connection point is closer
            // than faseLength, this value is negative and the point moves the other way.
            var distance = distanceFromNearest - faseLength;
            var anbindungsPunkt = anzubindenderAnschluss.VerbindungsPunkt + anbindungsDirection * distance;
            
            var segmentDirection = GetDirection(originalLeitung.StartPoint, originalLeitung.EndPoint);

            // The nearest point is moved back against the pipe direction by faseLength. A missing
            // value, or a point that is not on the line, aborts with null before anything is
            // added.
            var yasPoint = nearestPoint - segmentDirection * faseLength;
            if (!yasPoint.HasValue || !originalLeitung.LineSegment3d.IsOn(yasPoint.Value))
            {
                return null;
            }
            
            // Punkt-based auftrennung funktioniert nur bei I-Leitungen
            var preLine = new RohrsegmentSymbol(anzubindenderAnschluss.VerbindungsPunkt, anbindungsPunkt,
                originalLeitung.LayerID) { DataEntity = { IstAutomatischEingebaut = true, Drawing = cadDocument } };
            cadDocument.CadObjects.Add(preLine.CadObject, updateObject: true);

            var faseLine = new RohrsegmentSymbol(anbindungsPunkt, yasPoint.Value,
                originalLeitung.LayerID) { DataEntity = { IstAutomatischEingebaut = true, Drawing = cadDocument } };
            cadDocument.CadObjects.Add(faseLine.CadObject, updateObject: true);

            // When the nearest point is the line's start, the start is first moved to the
            // diagonal's end, before splitting.
            if (nearestPoint.IsEqual(originalLeitung.StartPoint))
            {
                originalLeitung.SetPoints(((CadLine)faseLine.CadObject).EndPoint, originalLeitung.EndPoint);
                cadDocument.CadObjects.Update(originalLeitung, updateObject: true);
            }

            var orgSegment = OriginalLeitungAuftrennen(cadDocument, originalLeitung, ((CadLine)faseLine.CadObject).EndPoint);
            
            if (orgSegment != null)
            {
                return new[] { orgSegment };
            }
            // When splitting yields null, an empty array is returned instead of null.
            return Enumerable.Empty<RohrsegmentEntity>().ToArray();
        }
    }
}
