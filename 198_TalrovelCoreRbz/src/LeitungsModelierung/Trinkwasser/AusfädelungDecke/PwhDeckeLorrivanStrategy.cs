/*
 * Routes the two hot-water lines of a Lorrivan system from the floor to the upper distribution
 * when the supply comes through the ceiling. It matches under the same ceiling and layer
 * conditions as the direct variant, but only for a Lorrivan hot-water system. Both ends of the
 * floor line must be valid, and the single connections built from them become the left and right
 * risers. Each riser gets its own meter and shut-off chain and rises to the upper distribution
 * height. Only the left riser's end decides where the shaft result is placed.
 */
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungDecke
{
	/// <summary>
	/// Ceiling routing for a Lorrivan hot-water system: two lines, each with its own meter and shut-off,
	/// rise side by side.
	/// </summary>
	public class PwhDeckeLorrivanStrategy : DeckeLorrivanStrategy
	{
		public override string PipeLayer => LeitungsModelierungTrinkwasser.ConstDendTww;
		/// <summary>
		/// With a width of 0.25 the center is 0.125 from the box edge, and each riser sits 0.05
		/// from it; with center X 3.0 they stand at 2.95 and 3.05.
		/// </summary>
		public override double BoundingBoxWidth => 0.25;
		public override double CenterDistance 
		{
			get
			{
				return BoundingBoxWidth / 2;
			}
		}
		public double LeftPipeDistance { get { return 0.05; } }
		public double RightPipeDistance { get { return 0.05; } }

		public override bool IsMatchingStrategy(string currentLayer,
			IEnumerable<string> relevanteLayer,
			RbzConfig rbzConfig)
		{

			if (rbzConfig.Trinkwasser.Versorgung.Versorgungsanbindung !=
				Versorgungsanbindung.DeckeDirekt) //Nur im Fall LeitungsmodierungDecke aktiv
				return false;

			if (currentLayer != PipeLayer)
				return false;

			if (!relevanteLayer.Contains(PipeLayer))
				return false;

			return rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.PwhLeitungsSystem == PwhLeitungsSystem.Lorrivan;

		}

		protected override void CreateConnectionPathsIntern(CntBoundingBox cntRoomBoundingBox,
			StrangPipeInfo[] strangPipeInfos,
			double centerXPosition,
			double obereVerteilungYPosition,
			StockwerksleitungsRenderPaths stockwerksleitungsRenderPaths,
			StrangAusfädelungsErgebnis strangAusfädelungsErgebnis,
			RbzConfig rbzConfig)
		{

			var stockwerksleitung = stockwerksleitungsRenderPaths.Ergebnisse.SingleOrDefault(s => s.Layer == PipeLayer);

			if (stockwerksleitung == null)
				return;

			// Unlike the direct variant, both the start and the end of the floor line are needed,
			// because each becomes one of the two risers.
			if (HasInvalidPathPoints(stockwerksleitung.StartPathPoint, stockwerksleitung.EndPathPoint))
				return;

			var einzelAnschlüsse = GetStockwerkConnectionPaths(stockwerksleitung.EinzelanschlussPathts,
				stockwerksleitung.StartPathPoint, stockwerksleitung.EndPathPoint, rbzConfig);

			strangAusfädelungsErgebnis.AusfädelungsConnectionPaths.AddRange(einzelAnschlüsse);

			double leftPipeXPosition = centerXPosition - LeftPipeDistance;
			double rightPipeXPosition = centerXPosition + RightPipeDistance;

			// Entry 0 becomes the left riser and entry 1 the right one, so at least two connection
			// paths must be in the list here.
			var leftPipeStart = strangAusfädelungsErgebnis.AusfädelungsConnectionPaths[0].LinkHorizontalMovedTo(
				leftPipeXPosition);
			var rightPipeStart = strangAusfädelungsErgebnis.AusfädelungsConnectionPaths[1]
											   .LinkHorizontalMovedTo(rightPipeXPosition);

			var leftPipeEnd = CreateArmaturenReihenschaltung(leftPipeStart, cntRoomBoundingBox, PipeLayer,
				rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.Zähler,
				rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.Absperrung).LinkVerticalMovedTo(obereVerteilungYPosition);

			// The right riser's end point is not kept; it takes part in the path but not in
			// placing the shaft result.
			CreateArmaturenReihenschaltung(rightPipeStart, cntRoomBoundingBox, PipeLayer,
				rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.Zähler,
				rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.Absperrung).LinkVerticalMovedTo(obereVerteilungYPosition);

			var strangInfo = strangPipeInfos.FirstOrDefault(t => t.Layer == PipeLayer);

			// This check comes after both risers are built, so their points stay in the result
			// even when no shaft result is added.
			if (strangInfo == null || leftPipeEnd == null)
				return;

			bool urgentBeschriftungEinbinden = rbzConfig.Beschriftung.Allgemein.BeschriftungsSymbol;
			// The shaft result is placed from the left riser's X position, the room box and the
			// configured supply direction.
			var schachtAusfädelungsErgebnis = TryGetSchachtAusfädelungsErgebnis(
				strangInfo, leftPipeEnd.Position.X, cntRoomBoundingBox, rbzConfig.Trinkwasser.Versorgung.Versorgungsrichtung, urgentBeschriftungEinbinden);
			strangAusfädelungsErgebnis.AddSchachtAusfädelungsErgebnis(schachtAusfädelungsErgebnis);
		}
	}
}
