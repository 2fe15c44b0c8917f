/*
 * Manages a pipe-network component placed as a CAD block with connection points, and keeps the
 * drawn pipe segments consistent as the component is added, moved, replaced or erased. When it is
 * added and flagged as line-breaking, it finds pipe lines that pass through its connection points,
 * splits them at those points and erases the pieces lying between its connections. Erasing can
 * first close the gaps left in the pipes, grouped by layer, inside one drawing transaction. Moving
 * and replacing both combine an erase with a fresh add, so both steps run. The behaviour flags
 * come from symbol-library flags, and marked properties can be written out as a technical-data
 * string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Talrovel.Core.BauteilLibrary;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Options;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung;
using Talrovel.Core.EntityModel.Pipework.SweepLine;
using System.Collections;
using System.Globalization;
using System.ComponentModel;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.Entities
{
	[CadEntityRegistration("RohrnetzEntity", "Rohrnetz Bauteil")]
	public class RohrnetzEntity : BeschriftbaresEntity
	{
		/// <summary>
		/// Returns true for this class; derived classes can override it.
		/// </summary>
		[Browsable(false)]
		public virtual bool ConvertToDpni { get { return true; } }

	    [Browsable(false)]
		[XmlIgnore]
		public String Layer { get { return GetCadObject().LayerID; } }

		[Browsable(false)]
		[Category(@"Technische Daten")]
		[DisplayName(@"Automatisch anbinden")]
		[Description(@"Gibt an, ob dieses Bauteil automatisch an mit SmartPipe gezeichnete Rohrleitungen angeschlossen werden kann.")]
		public Boolean AutomatischAnbinden { get; set; }

		/// <summary>
		/// Set from the "linerotate" symbol flag in LoadPropertiesFromSymbolLibrary.
		/// </summary>
		[Browsable(false)]
		public Boolean IstInLeitungEindrehend { get; set; }

		/// <summary>
		/// Set from the "linebreak" flag; only when true does OnEntityAddedWithStatus split and
		/// trim the pipes at this component.
		/// </summary>
		[Browsable(false)]
		public Boolean IstLeitungsTrennend { get; set; }

	    [ReadOnly(true)]
	    [Category(@"Technische Daten")]
	    [DisplayName(@"Daten beim Erfassen übernehmen")]
	    [Description(@"Gibt an, ob die eingegebenen Daten beim komplett erfassen mit in die Berechnung übernommen werden.")]
	    public Boolean UseDataForEvaluation { get; set; }

	    /// <summary>
	    /// The old entity is erased first, with gap closing, so pipes it had split are rejoined
	    /// before the new position is handled. This entity's data is then saved onto the moved
	    /// block, and the adding and added hooks run on the entity looked up by the new handle, so
	    /// the pipes are split again at the new location.
	    /// </summary>
	    public override void MoveEntity(CadBlockReference originalBlockRef, CadBlockReference movedBlockRef, IComponentRepository bauteilRepository)
	    {
	        EntityRepository.GetEntity(originalBlockRef.Handle).SmartErase(new SmartEraseOptions() {SchliesseLeitungsLücken = true}, bauteilRepository);
	        Save(movedBlockRef);
	        Drawing.CadObjects.Add(movedBlockRef, true);

	        var entity = EntityRepository.GetEntity(movedBlockRef.Handle);
	        entity.OnAddingEntity();
            entity.OnEntityAdded();
	    }

		/// <summary>
		/// Gap closing runs only for components that are missing from the repository or whose
		/// symbol has the "buildin" flag. It runs before base.SmartErase, while the connections
		/// still exist. Everything happens in one transaction, which is committed only if no
		/// exception is thrown.
		/// </summary>
		public override void SmartErase(SmartEraseOptions smartEraseOptions, IComponentRepository bauteilRepository)
		{
			using (var trans = new CadTransaction(Drawing))
			{
				// This LINQ query is deferred, so it is evaluated when SchliesseLeitungslücken
				// enumerates it, which is still before the base erase.
				var connectionsGroupedByLayer = from item in Connections
					where item.IsConnected()
					group item by item.LayerID
					into g
					select new LayerConnectionsCorrelation { LayerID = @g.Key, Connection = @g.ToArray() };

				if (smartEraseOptions.SchliesseLeitungsLücken)
				{
					var component = bauteilRepository.TryGetComponent(new Talrovel.Core.BauteilLibrary.Model.ComponentId(SymbolId));
					if ((component == null || component.Symbol.Flags.Contains("buildin")))
						SchliesseLeitungslücken(connectionsGroupedByLayer);
				}

				base.SmartErase(smartEraseOptions, bauteilRepository);
				trans.CommitTransaction();
			}
		}

		/// <summary>
		/// The document, the block matrix and the logical layer are captured before SmartErase
		/// because the old block reference is gone afterwards. The new entity is then inserted with
		/// the same matrix, so it keeps the old position, rotation and scale.
		/// </summary>
		public RohrnetzEntity SmartReplace(GewerkId gewerkId, string symbolId, CadApi.DrawingInfos.DrawingType drawingType, IComponentRepository bauteilRepository, bool dinMode)
		{
			var cadDocument = Drawing;
			var entityBlockRef = (CadBlockReference) GetCadObject();
			var mat = entityBlockRef.Matrix;
			var activelayer = LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(entityBlockRef.LayerID, gewerkId);
		    var smartEraseOption = new SmartEraseOptions { SchliesseLeitungsLücken = true};

			SmartErase(smartEraseOption, bauteilRepository);
			var component = bauteilRepository.GetComponent(new Talrovel.Core.BauteilLibrary.Model.ComponentId(symbolId));
			var neueArmatur = BauteilLibrary.Instance.CreateEntity(component, cadDocument, drawingType, dinMode) as RohrnetzEntity;

			SmartInsert(gewerkId, activelayer, neueArmatur, cadDocument, mat, bauteilRepository);

			return neueArmatur;
		}

		/// <summary>
		/// A block for the entity's symbol is created on the given layer and added to the drawing.
		/// The entity's data is saved onto it and the block is updated so the saved data is
		/// written. OnEntityAdded runs last, because the pipe splitting needs the block already in
		/// the drawing.
		/// </summary>
		private void SmartInsert(GewerkId gewekGewerkId, LogicalLayer activelayer, RohrnetzEntity rohrnetzEntity, IDrawing cadDocument, Matrix3d mat, IComponentRepository bauteilRepository)
		{
			var component = bauteilRepository.GetComponent(new Talrovel.Core.BauteilLibrary.Model.ComponentId(rohrnetzEntity.SymbolId));
			var cadSymbol = BauteilLibrary.Instance.GetCadBlockReference(gewekGewerkId,activelayer, component, cadDocument);
			cadSymbol.Matrix = mat;
			cadDocument.CadObjects.Add(cadSymbol, true);

			rohrnetzEntity.Save(cadSymbol);
			cadDocument.CadObjects.Update(cadSymbol,true);
			rohrnetzEntity.OnEntityAdded();
		}

		/// <summary>
		/// Runs LöscheAnschlussleitung for every pipe attached to any connection, so each attached
		/// chain of pipes is removed.
		/// </summary>
		private void LöscheAnschlussleitungen(SmartEraseOptions smartEraseOptions)
		{
			foreach (var connectedRohr in Connections.SelectMany(con => con.GetConnectedRohre()))
			{ LöscheAnschlussleitung(connectedRohr); }
		}

		/// <summary>
		/// Builds the chain of connection algorithm, optimization service and gap-closing service,
		/// then closes the gaps on this drawing for each layer group.
		/// </summary>
		private void SchliesseLeitungslücken(IEnumerable<LayerConnectionsCorrelation> connectionsGroupedByLayer)
		{
			var leitungsVerbindungsAlgorithmus = new LeitungsVerbindungsAlgorithmus();
			var optimierungsService = new GezeichnetesRohrnetzOptimierungsService(leitungsVerbindungsAlgorithmus);
			var schliesseLeitungsLückenService = new SchliesseLeitungsLückenService(optimierungsService);
			schliesseLeitungsLückenService.SchliesseLeitungslücken(connectionsGroupedByLayer, Drawing);
		}

		/// <summary>
		/// The neighbours at the first and last connection are read before Erase, since erasing can
		/// change the connections. The recursion stops at a branch, meaning more than one
		/// neighbouring pipe at either end. Otherwise it continues into the single neighbour at
		/// each end, so an unbranched run of pipe is removed piece by piece.
		/// </summary>
		private void LöscheAnschlussleitung(RohrsegmentEntity zuLöschendesObject)
		{
			var connections = zuLöschendesObject.Connections;
			var connectedRohre0From = connections.First().GetConnectedRohre().ToList();
			var connectedRohre1To = connections.Last().GetConnectedRohre().ToList();
			
			zuLöschendesObject.Erase();

			if (connectedRohre0From.Count > 1 || connectedRohre1To.Count > 1)
				return;

			if (connectedRohre0From.Any())
				LöscheAnschlussleitung(connectedRohre0From.First());
			if (connectedRohre1To.Any())
				LöscheAnschlussleitung(connectedRohre1To.First());
		}

		/// <summary>
		/// The base handler runs first. The result is None when there are no connections, when the
		/// component is not line-breaking, or when no pipe was erased. InLeitungEingefügt is set
		/// only when TrenneAnschlussleitung erased at least one pipe.
		/// </summary>
		public EntityAddedStatus OnEntityAddedWithStatus()
		{
			EntityAddedStatus status = EntityAddedStatus.None;
			base.OnEntityAdded();

			var entityBlockRef = GetCadObject() as CadBlockReference;
			var connections = Connections;

			if (connections == null) return status;
			if (!connections.Any()) return status;

			if (IstLeitungsTrennend && TrenneAnschlussleitung(entityBlockRef, connections))
				status |= EntityAddedStatus.InLeitungEingefügt;
			
			return status;
		}

		/// <summary>
		/// The status is discarded; this method always returns true.
		/// </summary>
		public override bool OnEntityAdded()
		{
			OnEntityAddedWithStatus();
			return true;
		}

		/// <summary>
		/// Uses the first connection that can attach to the pipe and moves the block by the vector
		/// from that connection point to the closest point on the pipe's segment. For example, a
		/// point at (0,0,0) and a pipe along y=2 give a shift of (0,2,0) and the result true. It
		/// returns false, without moving, when no connection fits, and it also returns false when
		/// the shift is 0.0001 or shorter.
		/// </summary>
		private bool VerschiebeEntityAufLeitung(RohrsegmentEntity nearestPipe)
		{
			var blockRef = (CadBlockReference) GetCadObject();

			var con = Connections.Where(con1 => con1.CanConnectToRohr(nearestPipe)).FirstOrDefault();
			if (con == null)
				return false;

			var connectionNearestPipeDistance = ((CadLine) nearestPipe.GetCadObject()).LineSegment3d.GetClosestPointTo_(con.VerbindungsPunkt) - con.VerbindungsPunkt;


			blockRef.Position += connectionNearestPipeDistance;
			Drawing.CadObjects.Update(blockRef, true);

			return Math.Abs(connectionNearestPipeDistance.Length) > 0.0001;
		}

	    /// <summary>
	    /// Keeps only the pipes whose layer at least one connection accepts. The cross join with
	    /// Connections repeats a pipe once per accepting connection, and Distinct removes those
	    /// repeats.
	    /// </summary>
	    private bool TrenneAnschlussleitung(CadBlockReference entityBlockRef, IEnumerable<CadEntityConnection> connections)
	    {
	        var pipes = (from a in GetConnectedPipes(entityBlockRef, connections).ToArray().Select(pipe => new {pipe, layerId = pipe.LayerID})
                    from connection in Connections
	                where connection.CanConnectToLayer(a.layerId)
                    select new {a, connection}).Select(@t => @t.a.pipe).Distinct().ToArray();

            if (pipes.Any())
	        {
	            var trennungsAlgorithmus = new LeitungsTrennungsAlgorithmus();
                // The connection points become the split points on the pipe lines.
                trennungsAlgorithmus.AddPoints(Connections.Select(i => i.VerbindungsPunkt).ToArray());

                // The block is given the first matched pipe's YData and EntityData, and it is
                // updated before the split is written.
                entityBlockRef.YData.Assign(pipes.First().YData);
                entityBlockRef.EntityData.Assign(pipes.First().EntityData);
                Drawing.CadObjects.Update(entityBlockRef, true);
	        
                trennungsAlgorithmus.AddLines(pipes);
	            trennungsAlgorithmus.Execute();
	            trennungsAlgorithmus.WriteToDrawing(Drawing, true);
	        }

            // After splitting, the pieces bridging or spanning the connections are erased by
            // handle; Distinct prevents erasing the same handle twice. The return value depends
            // only on this erase, not on whether a split happened.
            var handlesToDelete = GetZuLöschendeRohre().ToArray().Select(l => l.Handle).Distinct().ToArray();

            foreach (var zuLöschendesHandle in handlesToDelete)
                Drawing.CadObjects.Erase(zuLöschendesHandle);

	        return handlesToDelete.Any();
	    }

        /// <summary>
        /// The search box is the block's bounds, widened by a 0.25 box around the insertion point.
        /// A candidate must be within maxDistance of the insertion point and on a layer some
        /// connection accepts; the closest one wins, or null is returned if none qualifies.
        /// </summary>
        private RohrsegmentEntity GetNearestPipe(CadBlockReference entityBlockRef, double maxDistance, IEnumerable<CadEntityConnection> connections)
        {
            var boundingBox = entityBlockRef.GetBoundingBox();
            boundingBox.Add(new BoundingBox(entityBlockRef.Position, 0.25, 0.25));
            return EntityRepository
                    .GetEntities<RohrsegmentEntity>(boundingBox)
                    .Select(item => new {item, distance = ((CadLine) item.GetCadObject()).LineSegment3d.GetDistanceTo(entityBlockRef.Position)})
                    .Where(a => a.distance <= maxDistance && connections.Any(c => c.CanConnectToLayer(a.item.GetCadObject().LayerID)))
                    .OrderBy(a => a.distance)
                    .Select(a => a.item)
                    .FirstOrDefault();
        }

        /// <summary>
        /// Uses the same widened search box and yields the lines on which some connection point
        /// lies. The result is lazy; the caller materializes it with ToArray.
        /// </summary>
        private IEnumerable<CadLine> GetConnectedPipes(CadBlockReference entityBlockRef, IEnumerable<CadEntityConnection> connections)
        {
            var boundingBox = entityBlockRef.GetBoundingBox();
            boundingBox.Add(new BoundingBox(entityBlockRef.Position, 0.25, 0.25));
            return  EntityRepository
                    .GetEntities<RohrsegmentEntity>(boundingBox)
                    .Select(item => new { item, cadLine = item.GetCadObject() as CadLine })
                    .Where(a => CadLineHitsConnection(a.cadLine, connections))
                    .Select(a => a.cadLine);
        }

        /// <summary>
        /// Returns true at the first connection point that lies on the line, and false for an empty
        /// connection list.
        /// </summary>
        private bool CadLineHitsConnection(CadLine cadLine, IEnumerable<CadEntityConnection> connections)
        {
            foreach (var connection in connections)
            {
                if (cadLine.IsPointOn(connection.VerbindungsPunkt))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Looks at the public properties of the runtime type and writes each one marked with
        /// TechnicalDataSerializationAttribute as "ID:value;". An empty FormatString uses ToString;
        /// otherwise the value is formatted with the invariant culture. For example, ID "DN",
        /// format "{0:0.0}" and value 25 give "DN:25.0;".
        /// </summary>
        public string GetSerializedTechnicalData()
		{
			var result = string.Empty;
			foreach (var prop in GetType().GetProperties())
			{
				var propAttrib = prop.GetCustomAttributes( true ).OfType<TechnicalDataSerializationAttribute>().FirstOrDefault();
				if (propAttrib == null) continue;

				var propVal = prop.GetValue( this );
				var propValSerialized = propAttrib.FormatString == string.Empty ? propVal.ToString() : string.Format(CultureInfo.InvariantCulture, propAttrib.FormatString, propVal);
				result += propAttrib.ID + ":" + propValSerialized + ";";
			}
			return result;
		}

		/// <summary>
		/// All three flags are overwritten, so a flag missing from the list resets its property to
		/// false.
		/// </summary>
		public override void LoadPropertiesFromSymbolLibrary(List<string> symbolFlags)
		{
			IstInLeitungEindrehend = symbolFlags.Contains("linerotate");
			IstLeitungsTrennend = symbolFlags.Contains("linebreak");
			AutomatischAnbinden = symbolFlags.Contains("autoconnect");
		}

        /// <summary>
        /// Rotating the block about its position moves the connection centre to newVMD, and the
        /// vector sends it back to its old place. The net effect is a rotation about the connection
        /// centre. For example, with the position at (0,0), the centre at (1,0) and an angle of 90,
        /// newVMD is (0,1), the vector is (1,-1) and the centre ends up at (1,0) again. RotationZ
        /// takes degrees, while RotateBy takes radians.
        /// </summary>
        public void RotateAroundCenterOfConnection(double angleInDegree)
        {
            var blockRef = (CadBlockReference) GetCadObject();

            var currentVMD = blockRef.Position;
            var verbindungsPunkt = Connections.Select(c => c.VerbindungsPunkt).ToArray().GetCenterPoint();

            var newVMD = verbindungsPunkt.RotateBy(angleInDegree.DegToRad(), Vector3d.ZAxis, currentVMD);

            var vector = -verbindungsPunkt.GetVectorTo(newVMD);

            blockRef.RotationZ += angleInDegree;
            blockRef.Move(vector);

            Drawing.CadObjects.Update(blockRef, true);
        }

        /// <summary>
        /// Gathers the pipes attached to connected connections and removes duplicates by handle. It
        /// first marks pipes that run between two connection points. It then marks any remaining
        /// pipe whose segment contains every connection point, meaning it passes straight through
        /// the component.
        /// </summary>
        private IEnumerable<RohrsegmentEntity> GetZuLöschendeRohre()
	    {
            List<RohrsegmentEntity> anbindungsRohre = new List<RohrsegmentEntity>();

            foreach (var con in Connections.Where(connection => connection.IsConnected()))
	            anbindungsRohre.AddRange(con.GetConnectedRohre());

            var verbindungspunkte = Connections.Select(v => v.VerbindungsPunkt).ToList();

            var einzigartigeAnbindungsrohre =
                anbindungsRohre.Distinct(new CadEntityHandleComparer<RohrsegmentEntity>()).ToArray();

	        var zuLöschendeRohre = new List<RohrsegmentEntity>();

            foreach (var rohr in einzigartigeAnbindungsrohre)
	        {
                if (IstDurchgehendesRohr(rohr, verbindungspunkte))
                    zuLöschendeRohre.Add(rohr);
	        }

            einzigartigeAnbindungsrohre = einzigartigeAnbindungsrohre.Except(zuLöschendeRohre).ToArray();

	        foreach (var rohr in einzigartigeAnbindungsrohre)
	        {
                if (IstRohrInnerhalbBoundingBox(rohr, verbindungspunkte))
                    zuLöschendeRohre.Add(rohr);
	        }

            return zuLöschendeRohre;
	    }

        /// <summary>
        /// Both endpoints must match a connection point under Point3dComparer.
        /// </summary>
        private bool IstDurchgehendesRohr(RohrsegmentEntity rohr, List<Point3d> verbindungspunkte)
        {
            var pkt = ((CadLine) rohr.GetCadObject()).GetPoints();
            if (verbindungspunkte.Contains(pkt[0], new Point3dComparer()) &&
                verbindungspunkte.Contains(pkt[1], new Point3dComparer()))
                return true;
            return false;
        }

       
        /// <summary>
        /// With one connection point this always returns false, so a single-connection component
        /// never removes a pipe by this test. Otherwise every connection point must lie on the
        /// segment.
        /// </summary>
        private static bool IstRohrInnerhalbBoundingBox(RohrsegmentEntity rohr, List<Point3d> verbindungspunkte)
        {
            var pkt = ((CadLine) rohr.GetCadObject()).GetPoints();
            if (verbindungspunkte.Count == 1)
                return false;
            if (verbindungspunkte.All(p => pkt[0].LineSegmentContainsPoint(pkt[1], p)))
                return true;
            return false;
        }

        /// <summary>
        /// Equality is based on the CAD handle, so two wrapper objects for the same drawing entity
        /// count as one. A null is equal only to another null, and the hash code uses the handle so
        /// it stays consistent with Equals.
        /// </summary>
        private class CadEntityHandleComparer<TCadEntity> : IEqualityComparer<TCadEntity> where TCadEntity : CadEntity
        {
            public bool Equals(TCadEntity x, TCadEntity y)
            {
                if (ReferenceEquals(x, y)) return true;
                if (ReferenceEquals(x, null) || ReferenceEquals(y, null)) return false;
                return x.Handle == y.Handle;
            }

            public int GetHashCode(TCadEntity obj)
            {
                return obj.Handle.GetHashCode();
            }
        }
    }
}
