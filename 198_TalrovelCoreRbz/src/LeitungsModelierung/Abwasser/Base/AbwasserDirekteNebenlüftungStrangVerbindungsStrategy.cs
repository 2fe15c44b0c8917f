/*
 * Builds a direct secondary vent path on layer "DEND_LT" for one waste-water riser in a room, in a
 * strategy whose riser layer comes from the derived class through StrategyLayer.
 * TryGetStrangVerbindungsErgebnis first checks the configuration switches. It then picks the riser
 * result whose top path position is nearest in X to a bottom "DEND_LT" connection, and draws a
 * chamfered path with the top-floor or middle-floor builder. For "SW" and "FT", when the given
 * results hold no StrategyLayer connection, it instead pairs bottom connections that have a
 * throughout line with continuing vent connections. Errors are appended to Messages; some cases
 * return null, while a path leaving the room bounds is still returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Base
{
	public abstract class AbwasserDirekteNebenlüftungStrangVerbindungsStrategy : StrangVerbindungsStrategyBase
	{
		/// <summary>
		/// Pairs a riser result with its nearest bottom "DEND_LT" connection and their X distance;
		/// IstObersteDirekteNebenlüftung set to true routes the path through the top-floor builder,
		/// which runs downward instead of upward.
		/// </summary>
		public class StrangAnschlussResultInfoWithLtConnection
		{
			public StrangAnschlussErgebnis StrangAnschlussErgebnis { get; set; }

			public CntSideConnection NearestBottomLtConnection { get; set; }

			public bool IstObersteDirekteNebenlüftung { get; set; }

			public double DistanceToLtConnection { get; set; }
		}

		public BelüftungsTyp BelüftungsTyp { get; }

		public bool DirekteNebenlüftung { get; }

		/// <summary>
		/// Largest X distance, inclusive, between a riser's top path position and its vent
		/// connection for the pair to be accepted.
		/// </summary>
		public double DirekteNebenlüftungHorzMaxRange { get; }

		/// <summary>
		/// Together with two chamfer lengths, how far below the room's first top connection the
		/// vent path starts.
		/// </summary>
		public double DirekteNebenlüftungConnectionOffset { get; }

		/// <summary>
		/// Length of one chamfer leg in X and Y; also the minimum riser-to-vent distance, below
		/// which an error is reported.
		/// </summary>
		public double FaseLength { get; }

		/// <summary>
		/// Layer of the riser connections this strategy handles; results on other layers are
		/// ignored.
		/// </summary>
		public abstract string StrategyLayer { get; }

		protected AbwasserDirekteNebenlüftungStrangVerbindungsStrategy(
			RbzConfig rbzConfig,
			List<RbzMessage> messages
		) : base(rbzConfig, messages)
		{
			// Each length setting is divided by 100 before use, e.g. a configured range of 150
			// becomes 1.5 and is then compared directly with position differences.
			DirekteNebenlüftungHorzMaxRange = rbzConfig.Abwasser.Belüftung.DirekteNebenlüftungHorzMaxRange / 100d;
			DirekteNebenlüftungConnectionOffset = rbzConfig.Abwasser.Belüftung.DirekteNebenlüftungConnectionOffset / 100d;
			BelüftungsTyp = rbzConfig.Abwasser.Belüftung.BelüftungsTyp;
			DirekteNebenlüftung = rbzConfig.Abwasser.Belüftung.DirekteNebenlüftung;
			FaseLength = rbzConfig.Abwasser.Allgemein.FaseLength / 100d;
		}

		/// <summary>
		/// Fallback for rooms without usable riser results: takes bottom connections on
		/// StrategyLayer that have a throughout line and pairs them with continuing vent
		/// connections. It then picks the pair with the smallest X distance and always builds a
		/// middle-floor path. Unlike the main path, no range or FaseLength check is applied. It
		/// returns null when any input set is empty or the builder fails.
		/// </summary>
		private StrangVerbindungsRenderPaths CreateDirekteNebenlüftungFürDurchgehendeStränge(
			CntRoom cntRoom
		)
		{
			var ents = cntRoom.CntBottomSideConnections.Where(c => c.HasThroughoutLine && c.Layer == StrategyLayer)
				.ToArray();

			if (!ents.Any())
				return null;

			var ltTopXPositions = cntRoom.CntTopSideConnections.Where(c => c.Layer == "DEND_LT")
				.Select(c => c.Position.X).ToArray();

			if (!ltTopXPositions.Any())
				return null;

			// A bottom vent connection counts only when some top "DEND_LT" connection lies at the
			// same X within CntBase.Tolerance, i.e. the vent continues through the room.
			var ltConnections = cntRoom.CntBottomSideConnections.Where(c => c.Layer == "DEND_LT" && ltTopXPositions.Any(topXPosition => Math.Abs(c.Position.X - topXPosition) < CntBase.Tolerance)).ToArray();
			if (!ltConnections.Any())
				return null;

			CntSideConnection connectedSwIst = null;
			CntSideConnection connectedLt = null;
			double? distance = null;

			foreach (var entsConnections in ents)
			{
				foreach (var ltConnection in ltConnections)
				{
					var dist = Math.Abs(ltConnection.Position.X - entsConnections.Position.X);
					// The first pair seeds the minimum; later pairs replace it only when strictly
					// closer, so on equal distances the earlier riser and vent connection are
					// kept.
					if (!distance.HasValue)
					{
						distance = dist;
						connectedSwIst = entsConnections;
						connectedLt = ltConnection;
					}
					else if (dist < distance.Value)
					{
						distance = dist;
						connectedSwIst = entsConnections;
						connectedLt = ltConnection;
					}
				}
			}

			if (connectedSwIst == null || connectedLt == null)
				return null;

			var topConnection = cntRoom.CntTopSideConnections.FirstOrDefault();
			if (topConnection == null)
				return null;

			var result = new StrangVerbindungsRenderPaths();
			var groundPoint =
				CreateDirekteNebenlüftungFaseForMiddleFloor(cntRoom, connectedSwIst.Position, connectedLt.Position);
			if (groundPoint == null)
				return null;

			var resultInfo = new StrangVerbindungsErgebnis(connectedSwIst)
			{
				DirekteNebenlüftungPath = groundPoint
			};
			result.Ergebnisse.Add(resultInfo);

			return result;

		}

		/// <summary>
		/// Returns false for null, for an empty result set, or when no result lies on
		/// StrategyLayer.
		/// </summary>
		private bool IstErgebnisMitAbwasserConnections(StrangAnschlussRenderPaths strangAnschlussRenderPaths)
		{
			if (strangAnschlussRenderPaths == null)
				return false;

			if (!strangAnschlussRenderPaths.HasAnyResult() || strangAnschlussRenderPaths.Ergebnisse.All(r => r.SideConnection.Layer != StrategyLayer))
				return false;

			return true;
		}

		/// <summary>
		/// Returns null when direct venting is switched off, the strategy is invalid, or venting is
		/// ÜberDach; these checks run before any input is read.
		/// </summary>
		public override StrangVerbindungsRenderPaths TryGetStrangVerbindungsErgebnis(
			StrangAnschlussRenderPaths strangAnschlussRenderPaths,
			CntRoom cntRoom,
			string gewerkLayer
		)
		{
			if (!DirekteNebenlüftung)
				return null;

			if (!IsValidStrategy)
				return null;

			if (BelüftungsTyp == BelüftungsTyp.ÜberDach)
				return null;

			// For "SW" and "FT", null results or results without a StrategyLayer connection go to
			// the fallback, so a null value never reaches the lines below; other layers just
			// require non-null results.
			if (gewerkLayer is "SW" or "FT")
			{
				if (!IstErgebnisMitAbwasserConnections(strangAnschlussRenderPaths))
					return CreateDirekteNebenlüftungFürDurchgehendeStränge(cntRoom);
			}
			else if (strangAnschlussRenderPaths == null)
				return null;

			if (!strangAnschlussRenderPaths.HasAnyResult())
				return null;

			var strangAnschlussResultInfos = strangAnschlussRenderPaths.Ergebnisse;
			if (!strangAnschlussResultInfos.Any())
				return null;

			var resultInfoWithBottomLtConnection =
				TryGetDirekterNebenlüftungsAbwasserStrang(strangAnschlussResultInfos, cntRoom);
			if (resultInfoWithBottomLtConnection == null)
				return null;

			if (resultInfoWithBottomLtConnection.NearestBottomLtConnection == null)
				return null;

			// NearestBottomLtConnection being set implies the room has a bottom "DEND_LT"
			// connection, so this call returns a list rather than null here.
			var anschlussBottomConnections =
				GetStrangConnections(strangAnschlussResultInfos, cntRoom.CntBottomSideConnections, "DEND_LT");

			// The vent counts as connected when another riser result already ends on it or it has
			// a throughout line; otherwise the path is extended downward at its end below.
			var istNähesteLtVerbindungAngeschlossen =
				anschlussBottomConnections.Contains(resultInfoWithBottomLtConnection.NearestBottomLtConnection) ||
				resultInfoWithBottomLtConnection.NearestBottomLtConnection.HasThroughoutLine;

			var result = new StrangVerbindungsRenderPaths();

			var resultInfo = new StrangVerbindungsErgebnis(resultInfoWithBottomLtConnection.StrangAnschlussErgebnis.SideConnection);
			result.Ergebnisse.Add(resultInfo);

			var abwasserStrangBottomConnectionPoint = resultInfoWithBottomLtConnection.StrangAnschlussErgebnis
				.SideConnection
				.Position;
			var direkterNebenlüftungsConnectionPoint = resultInfoWithBottomLtConnection.NearestBottomLtConnection.Position;

			// A riser closer to its vent than one chamfer leg cannot fit the chamfer; e.g.
			// FaseLength 0.1 and distance 0.05 give an error message and null.
			if (resultInfoWithBottomLtConnection.DistanceToLtConnection < FaseLength)
			{
				Messages.Add(new RbzMessage(DitaTextFactory.RBZ_DirekteNebenlueftungAbstand(),
					resultInfoWithBottomLtConnection.StrangAnschlussErgebnis.SideConnection.LineHandle, MessageLevel.Error));
				return null;
			}

			CntPathPoint nebenlüftungConnectionPoint;
			if (resultInfoWithBottomLtConnection.IstObersteDirekteNebenlüftung)
				nebenlüftungConnectionPoint = CreateDirekteNebenlüftungFaseForTopFloor(cntRoom,
					abwasserStrangBottomConnectionPoint, direkterNebenlüftungsConnectionPoint);
			else
				nebenlüftungConnectionPoint = CreateDirekteNebenlüftungFaseForMiddleFloor(cntRoom,
					abwasserStrangBottomConnectionPoint, direkterNebenlüftungsConnectionPoint);

			if (nebenlüftungConnectionPoint == null)
				return null;

			// A path point outside the room's processing box only adds an error message; the path
			// is still used.
			if (nebenlüftungConnectionPoint.GetAllPositions()
				.Any(p => !cntRoom.ProcessingBoundingBox.IsPointInside(p)))
			{
				Messages.Add(new RbzMessage(DitaTextFactory.RBZ_DirekteNebenlueftungRaumgrenze(),
					resultInfoWithBottomLtConnection.StrangAnschlussErgebnis.SideConnection.LineHandle,
					MessageLevel.Error));
			}

			// Extends the path's last point vertically to the Y of the riser's bottom connection
			// so an unconnected vent still reaches the riser's level.
			if (!istNähesteLtVerbindungAngeschlossen)
				nebenlüftungConnectionPoint.GetLastPathPoint().LinkVerticalMovedTo(abwasserStrangBottomConnectionPoint.Y,
					false);

			resultInfo.DirekteNebenlüftungPath = nebenlüftungConnectionPoint;
			return result;
		}

		/// <summary>
		/// Starts at the riser X, DirekteNebenlüftungConnectionOffset plus 2·FaseLength below the
		/// top connection, and runs downward. groundUpDirection is +1 when the vent lies left of
		/// the riser. Up to 2·FaseLength (plus tolerance), one diagonal goes straight to the vent
		/// X, dropping by the same distance. Otherwise it chamfers, runs horizontally and chamfers
		/// again. Example: riser X 5, vent X 2, FaseLength 0.1, start Y 10 gives points (5,10),
		/// (4.9,9.9), (2.1,9.9), (2.0,9.8).
		/// </summary>
		private CntPathPoint CreateDirekteNebenlüftungFaseForTopFloor(
			CntRoom cntRoom,
			Point3d abwasserStrangBottomConnectionPoint,
			Point3d direkterNebenlüftungsConnectionPoint
		)
		{
			var groundUpDirection = direkterNebenlüftungsConnectionPoint.X < abwasserStrangBottomConnectionPoint.X ? 1 : -1;
			var nebenlüftungHorzDistance = Math.Abs(abwasserStrangBottomConnectionPoint.X - direkterNebenlüftungsConnectionPoint.X);

			var topConnection = cntRoom.CntTopSideConnections.FirstOrDefault();
			if (topConnection == null)
				return null;

			var pipeFirstPoint = new Point3d(abwasserStrangBottomConnectionPoint.X,
				topConnection.Position.Y - (DirekteNebenlüftungConnectionOffset + 2 * FaseLength), abwasserStrangBottomConnectionPoint.Z);
			var firstPathPoint = new CntPathPoint(pipeFirstPoint, "DEND_LT");
			if (nebenlüftungHorzDistance <= 2 * FaseLength + CntBase.Tolerance)
			{
				var nebenlüftungsConnectionMoveToPoint = new Point3d(
					direkterNebenlüftungsConnectionPoint.X,
					pipeFirstPoint.Y - nebenlüftungHorzDistance,
					direkterNebenlüftungsConnectionPoint.Z
				);
				firstPathPoint.LinkMovedTo(nebenlüftungsConnectionMoveToPoint);
			}
			else
			{
				firstPathPoint
					.LinkMovedTo(
						new Point3d(
							abwasserStrangBottomConnectionPoint.X - groundUpDirection * FaseLength,
							pipeFirstPoint.Y - FaseLength,
							direkterNebenlüftungsConnectionPoint.Z),
						false)
					.LinkHorizontalMovedTo(
						direkterNebenlüftungsConnectionPoint.X + groundUpDirection * FaseLength, false)
					.LinkMovedBy(-groundUpDirection * FaseLength, -FaseLength);
			}

			return firstPathPoint;
		}

		/// <summary>
		/// Same layout as the top-floor builder, but every Y step rises instead of falls. Example:
		/// with FaseLength 0.1 and a distance of 0.15, which is at most 0.2, a single diagonal goes
		/// from the start point to the vent X, 0.15 higher.
		/// </summary>
		private CntPathPoint CreateDirekteNebenlüftungFaseForMiddleFloor(
			CntRoom cntRoom,
			Point3d abwasserStrangBottomConnectionPoint,
			Point3d direkterNebenlüftungsConnectionPoint
		)
		{
			var groundUpDirection = direkterNebenlüftungsConnectionPoint.X < abwasserStrangBottomConnectionPoint.X ? 1 : -1;

			var topConnection = cntRoom.CntTopSideConnections.FirstOrDefault();
			if (topConnection == null)
				return null;

			var nebenlüftungHorzDistance = Math.Abs(abwasserStrangBottomConnectionPoint.X - direkterNebenlüftungsConnectionPoint.X);
			var pipeFirstPoint = new Point3d(abwasserStrangBottomConnectionPoint.X,
				topConnection.Position.Y - (DirekteNebenlüftungConnectionOffset + 2 * FaseLength), abwasserStrangBottomConnectionPoint.Z);

			var firstPathPoint = new CntPathPoint(pipeFirstPoint, "DEND_LT");
			if (nebenlüftungHorzDistance <= 2 * FaseLength + CntBase.Tolerance)
			{
				var nebenlüftungsConnectionMoveToPoint = new Point3d(
					direkterNebenlüftungsConnectionPoint.X,
					pipeFirstPoint.Y + nebenlüftungHorzDistance,
					direkterNebenlüftungsConnectionPoint.Z
				);
				firstPathPoint.LinkMovedTo(nebenlüftungsConnectionMoveToPoint);
			}
			else
			{
				firstPathPoint.LinkMovedTo(
						new Point3d(
							abwasserStrangBottomConnectionPoint.X - groundUpDirection * FaseLength,
							pipeFirstPoint.Y + FaseLength,
							direkterNebenlüftungsConnectionPoint.Z),
						false)
					.LinkHorizontalMovedTo(
						direkterNebenlüftungsConnectionPoint.X + groundUpDirection * FaseLength, false)
					.LinkMovedBy(-groundUpDirection * FaseLength, FaseLength);
			}

			return firstPathPoint;
		}

		/// <summary>
		/// Returns, in result order and with duplicates, each result's side connection that is
		/// among the given connections on the layer. It returns null when no connection has that
		/// layer, and an empty list when none matches.
		/// </summary>
		private List<CntSideConnection> GetStrangConnections(
			List<StrangAnschlussErgebnis> strangAnschlussResultInfos,
			List<CntSideConnection> sideConnections,
			string layer
		)
		{
			var ents = new List<CntSideConnection>();

			var bottomEnts = sideConnections.Where(b => b.Layer == layer)
				.ToArray();

			if (!bottomEnts.Any())
				return null;

			foreach (var s in strangAnschlussResultInfos)
			{
				if (bottomEnts.Contains(s.SideConnection))
					ents.Add(s.SideConnection);
			}

			return ents;
		}

		/// <summary>
		/// First tries risers whose bottom and top connections are both on StrategyLayer. Only when
		/// none of them has a vent within range does it try risers whose top connection is on
		/// "DEND_LT", and those are marked as the top-most vent. Distance is measured from each
		/// result's StrangPath X, not from its bottom side connection. Returns null when neither
		/// group yields an accepted candidate.
		/// </summary>
		private StrangAnschlussResultInfoWithLtConnection TryGetDirekterNebenlüftungsAbwasserStrang(
			List<StrangAnschlussErgebnis> strangAnschlussResultInfos,
			CntRoom cntRoom
		)
		{
			var bottomLtConnections =
				cntRoom.CntBottomSideConnections.Where(b => b.Layer == "DEND_LT")
					.ToArray();

			if (!bottomLtConnections.Any())
				return null;

			var durchgehendeStränge = strangAnschlussResultInfos
				.Where(s => IstDurchgehenderStrang(s, cntRoom, StrategyLayer, StrategyLayer)).ToArray();

			if (durchgehendeStränge.Any())
			{
				var durchgehendeInformationen =
					new List<StrangAnschlussResultInfoWithLtConnection>();

				foreach (var strangAnschlussResultInfo in durchgehendeStränge)
				{
					durchgehendeInformationen.Add(new StrangAnschlussResultInfoWithLtConnection
					{
						StrangAnschlussErgebnis = strangAnschlussResultInfo,
						NearestBottomLtConnection = bottomLtConnections.OrderBy(l =>
								Math.Abs(l.Position.X - strangAnschlussResultInfo.StrangPath.Position.X))
							.First(),
						DistanceToLtConnection = Math.Abs(
							bottomLtConnections.OrderBy(l => Math.Abs(l.Position.X - strangAnschlussResultInfo.StrangPath.Position.X)).First()
								.Position.X -
							strangAnschlussResultInfo.StrangPath.Position.X),
						IstObersteDirekteNebenlüftung = false
					});
				}

				var direkterNebenlüftungsKellerAbwasserStrang =
					durchgehendeInformationen.OrderBy(s => s.DistanceToLtConnection).First();
				// Only the single nearest candidate of the group is tested; if it exceeds the
				// range, the whole group is skipped.
				if (direkterNebenlüftungsKellerAbwasserStrang.DistanceToLtConnection <= DirekteNebenlüftungHorzMaxRange)
					return direkterNebenlüftungsKellerAbwasserStrang;
			}

			var obersteDirekteNebenlüftungStränge = strangAnschlussResultInfos
				.Where(s => IstDurchgehenderStrang(s, cntRoom, StrategyLayer, "DEND_LT")).ToArray();

			if (obersteDirekteNebenlüftungStränge.Any())
			{
				var obersteDirekteNebenlüftungsInformationen =
					new List<StrangAnschlussResultInfoWithLtConnection>();

				foreach (var strangAnschlussResultInfo in obersteDirekteNebenlüftungStränge)
				{
					obersteDirekteNebenlüftungsInformationen.Add(new StrangAnschlussResultInfoWithLtConnection
					{
						StrangAnschlussErgebnis = strangAnschlussResultInfo,
						NearestBottomLtConnection = bottomLtConnections.OrderBy(l =>
								Math.Abs(l.Position.X - strangAnschlussResultInfo.StrangPath.Position.X))
							.First(),
						DistanceToLtConnection = Math.Abs(
							bottomLtConnections.OrderBy(l => Math.Abs(l.Position.X - strangAnschlussResultInfo.StrangPath.Position.X)).First()
								.Position.X -
							strangAnschlussResultInfo.StrangPath.Position.X),
						IstObersteDirekteNebenlüftung = true
					});
				}

				var obersteDirekteNebenlüftung =
					obersteDirekteNebenlüftungsInformationen.OrderBy(s => s.DistanceToLtConnection).First();
				if (obersteDirekteNebenlüftung.DistanceToLtConnection <= DirekteNebenlüftungHorzMaxRange)
					return obersteDirekteNebenlüftung;
			}

			return null;
		}

		/// <summary>
		/// A riser counts as continuous when its side connection is one of the room's bottom
		/// connections and a top connection sits at its StrangPath X with the same pipe layer. Both
		/// layers must match where given, and the bottom and top connections must lie within
		/// CntBase.Tolerance in X.
		/// </summary>
		private bool IstDurchgehenderStrang(StrangAnschlussErgebnis strangAnschlussErgebnis, CntRoom cntRoom,
			string bottomLayer, string topLayer)
		{
			var bottomConnectionPoint = strangAnschlussErgebnis.SideConnection;
			if (!cntRoom.CntBottomSideConnections.Contains(bottomConnectionPoint))
				return false;

			if (bottomLayer != string.Empty && bottomConnectionPoint.Layer != bottomLayer)
				return false;

			var topConnectionPoint = strangAnschlussErgebnis.StrangPath;
			if (topConnectionPoint == null)
				return false;

			var topConnection =
				cntRoom.CntTopSideConnections.FirstOrDefault(c => IsPathPointOnHorizontalPositionFromConnection(c,
					topConnectionPoint));
			if (topConnection == null)
				return false;

			if (topLayer != string.Empty && topConnection.Layer != topLayer)
				return false;

			var distanceHorizontal = Math.Abs(bottomConnectionPoint.Position.X - topConnection.Position.X);
			if (distanceHorizontal > CntBase.Tolerance)
				return false;

			return true;
		}

		/// <summary>
		/// True only when the connection is within CntBase.Tolerance of the path point in X and its
		/// layer equals the point's PipeLayer.
		/// </summary>
		private bool IsPathPointOnHorizontalPositionFromConnection(CntSideConnection cntSideConnection,
			CntPathPoint pathPoint)
		{
			var distanceHorizontal = Math.Abs(cntSideConnection.Position.X - pathPoint.Position.X);
			if (distanceHorizontal > CntBase.Tolerance)
				return false;

			if (cntSideConnection.Layer != pathPoint.PipeLayer)
				return false;

			return true;
		}
	}
}
