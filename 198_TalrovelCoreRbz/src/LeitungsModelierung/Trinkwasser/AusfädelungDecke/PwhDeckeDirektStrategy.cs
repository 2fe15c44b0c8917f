/*
 * Routes the hot-water line of a direct system up from the floor line to the upper distribution
 * when the supply comes through the ceiling. IsMatchingStrategy accepts only the hot-water layer,
 * and only when that layer is among the relevant layers and the configuration selects ceiling
 * supply and a direct hot-water system. CreateConnectionPathsIntern takes the end of the floor
 * line on this layer and moves it to the center X. It then inserts the meter and shut-off chain,
 * rises to the upper distribution height and hands that point to the shaft step.
 */
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AnbindeVarianten;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;
using System.Collections.Generic;
using System.Linq;
using Teigha.DatabaseServices;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungDecke
{
	public class PwhDeckeDirektStrategy : DeckeAusfädelungsStrategy
	{
		public override string PipeLayer => LeitungsModelierungTrinkwasser.ConstDendTww;
		/// <summary>
		/// The routing box is 0.15 wide, so the single riser sits 0.075 from its edge.
		/// </summary>
		public override double BoundingBoxWidth => 0.15;
		public override double CenterDistance => BoundingBoxWidth / 2;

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

			return rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.PwhLeitungsSystem == PwhLeitungsSystem.Direkt;

		}

		protected override void CreateConnectionPathsIntern(CntBoundingBox cntRoomBoundingBox,
			StrangPipeInfo[] strangPipeInfos,
			double centerXPosition,
			double obereVerteilungYPosition,
			StockwerksleitungsRenderPaths stockwerksleitungsRenderPaths,
			StrangAusfädelungsErgebnis strangAusfädelungsErgebnis,
			RbzConfig rbzConfig)
		{

			// SingleOrDefault throws if more than one floor line result has this layer; no result
			// means there is nothing to route here.
			var stockwerksleitung = stockwerksleitungsRenderPaths.Ergebnisse.SingleOrDefault(s => s.Layer == PipeLayer);
			if (stockwerksleitung == null)
				return;

			if (HasInvalidPathPoints(stockwerksleitung.EndPathPoint))
				return;

			var endPaths = stockwerksleitung.EndPathPoint;


			// Only the end point of the floor line is used; a direct system needs no return line,
			// so the start point is not routed.
			strangAusfädelungsErgebnis.AddAusfädelungsConnectionPath(
				new CntPathPoint(endPaths.Position, PipeLayer, null, null, 0));

			// Index 0 is the point added just above when the connection list was empty beforehand.
			var start = strangAusfädelungsErgebnis.AusfädelungsConnectionPaths[0]
									   .LinkHorizontalMovedTo(centerXPosition);
			// The meter and shut-off settings of the hot-water configuration decide which fittings
			// are chained on the riser.
			var connectStart = CreateArmaturenReihenschaltung(start, cntRoomBoundingBox, PipeLayer,
										   rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.Zähler,
										   rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.Absperrung);

			connectStart.LinkVerticalMovedTo(obereVerteilungYPosition);


			var textPath = connectStart.LinkVerticalMovedTo(obereVerteilungYPosition);
			var urgentBeschriftungEinbinden =
				rbzConfig.Beschriftung.Allgemein
						 .BeschriftungsSymbol;
            // The point reached at the upper distribution height is where the shaft result and its
            // optional label symbol attach.
            var schachtAusfädelungsErgebnis = TryGetSchachtAusfädelungsErgebnis(strangPipeInfos, textPath, PipeLayer, urgentBeschriftungEinbinden);
            strangAusfädelungsErgebnis.AddSchachtAusfädelungsErgebnis(schachtAusfädelungsErgebnis);
		}
	}
}
