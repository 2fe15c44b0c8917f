/*
 * Builds the pipe path for a row of fittings on one layer: each fitting gets its own connection,
 * then consecutive fittings are joined outlet to inlet. GetAnbindeTypErgebnis drives the process
 * and collects every path point in one shared list. CreateEinzelAnbindung picks the circulation,
 * standard or one of three ring shapes for each fitting, which subclasses implement. If a
 * fitting's own connection fails, the fallback variants are tried in order on the same list. Each
 * connection must set the fitting's In and Out, because the joining step and the final start and
 * end points read them.
 */
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungStockwerk;
using System.Collections.Generic;
using System.Linq;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AnbindeVarianten
{
	public abstract class AnbindeVariante
	{
		/// <summary>
		/// Recreated at the start of each GetAnbindeTypErgebnis call and handed to fallback
		/// variants, so their points land in the same result.
		/// </summary>
		private List<CntPathPoint> _curPathPoints;
		protected CntPathPoint StartPoint { get; set; }
		protected CntPathPoint EndPoint { get; set; }

		/// <summary>
		/// Must be non-null whenever a fitting's own connection fails, because the loop over it
		/// would otherwise throw; an empty array means no fallback.
		/// </summary>
		public AnbindeVariante[] FallbackStrategies { get; set; }

		/// <summary>
		/// Cold-water layer counts as ring for RingTStück or Lorrivan; every other layer is judged by
		/// the hot-water setting, Zirkulation or Lorrivan.
		/// </summary>
		protected bool IsRingSystem(string pipeLayer, RbzConfig rbzConfig)
		{
			if (pipeLayer == LeitungsModelierungTrinkwasser.ConstDendTw)
				return rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.PwcLeitungsSystem ==
					   PwcLeitungsSystem.RingTStück ||
					   rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.PwcLeitungsSystem == PwcLeitungsSystem.Lorrivan;

			return rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.PwhLeitungsSystem ==
				   PwhLeitungsSystem.Zirkulation ||
				   rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.PwhLeitungsSystem == PwhLeitungsSystem.Lorrivan;
		}

		/// <summary>
		/// True only if the three Y values rise or fall strictly and each gap is at least
		/// mindistance; for example 0, 1, 3 with a minimum of 1 passes, while 0, 0.5, 3 or any two
		/// equal heights fail.
		/// </summary>
		public bool ValidateVerticalOrder(Point3d pos1, Point3d pos2, Point3d pos3, double mindistance)
		{
			if(pos1.Y < pos2.Y &&  pos2.Y < pos3.Y)
			{
				if (pos2.Y - pos1.Y < mindistance)
					return false;
				if (pos3.Y - pos2.Y < mindistance)
					return false;
				return true;
			}

			if (pos1.Y > pos2.Y && pos2.Y > pos3.Y)
			{
				if (pos1.Y - pos2.Y < mindistance)
					return false;
				if (pos2.Y - pos3.Y < mindistance)
					return false;
				return true;
			}

			return false;
		} 

		public AnbindeVarianteErgebnis GetAnbindeTypErgebnis(List<ComponentAnbindungsInfo> anbindungsReihenfolge,
			string pipeLayer,
			double bottomPositionY,
			RbzConfig rbzConfig)
		{
			// Path points from an earlier call are dropped, so a result never carries points from
			// a previous row.
			_curPathPoints = new List<CntPathPoint>();
			// Throws on an empty list because First and Last need at least one entry; a single
			// fitting is marked both first and last.
			InitComponentAnbindungsInfos(anbindungsReihenfolge);

			var lastAnnbindungsInfo = anbindungsReihenfolge.Last();
			var firstAnnbindungsInfo = anbindungsReihenfolge.First();

			foreach (var componentInfo in anbindungsReihenfolge)
			{
				// If neither this variant nor any fallback succeeds, the fitting is left without a
				// connection and the loop goes on.
				if (!CreateEinzelAnbindung(_curPathPoints, componentInfo, pipeLayer, bottomPositionY, rbzConfig))
				{
					foreach (var fallbackStrategy in this.FallbackStrategies)
					{
						if (fallbackStrategy.CreateEinzelAnbindung(_curPathPoints, componentInfo, pipeLayer,
								bottomPositionY, rbzConfig))
							break;
					}
				}
			}

			// The second pass runs only after every fitting has been tried, so each In and Out is
			// already set when the pairs are joined.
			ComponentAnbindungsInfo prevComponentInfo = null;

			foreach (var componentInfo in anbindungsReihenfolge)
			{
				if (prevComponentInfo != null)
				{
					ConnectInsAndOuts(_curPathPoints, prevComponentInfo, componentInfo, pipeLayer);
				}

				prevComponentInfo = componentInfo;
			}

			// The result starts at the first fitting's inlet and ends at the last point reached
			// from the last fitting's outlet.
			StartPoint = firstAnnbindungsInfo.In;
			EndPoint = lastAnnbindungsInfo.Out.GetLastPathPoint();


			return new AnbindeVarianteErgebnis(_curPathPoints, this.StartPoint, this.EndPoint);
		}

		protected abstract bool CreateStandardAnbindung(List<CntPathPoint> curPathPoints,
			CntPathPoint sPath,
			ComponentAnbindungsInfo componentInfo,
			string pipeLayer,
			double bottomPositionY,
			RbzConfig rbzConfig);

		protected abstract bool CreateRingVerbindung1(List<CntPathPoint> curPathPoints,
			CntPathPoint sPath,
			ComponentAnbindungsInfo componentInfo,
			string pipeLayer,
			double bottomPositionY,
			double inPositionY,
			double outPositionY);

		protected abstract bool CreateRingVerbindung2(List<CntPathPoint> curPathPoints,
			CntPathPoint sPath,
			ComponentAnbindungsInfo componentInfo,
			string pipeLayer,
			double bottomPositionY,
			double inPositionY,
			double outPositionY);

		protected abstract bool CreateRingVerbindung3(List<CntPathPoint> curPathPoints,
			CntPathPoint sPath,
			ComponentAnbindungsInfo componentInfo,
			string pipeLayer,
			double bottomPositionY,
			double inPositionY,
			double outPositionY);

		protected abstract bool CreateZirkulationsAnbindung(List<CntPathPoint> curPathPoints,
			CntPathPoint sPath,
			ComponentAnbindungsInfo componentInfo,
			string pipeLayer,
			double bottomPositionY);

		/// <summary>
		/// Adds one straight link from the previous fitting's outlet to the next fitting's inlet,
		/// so fittings are chained in list order.
		/// </summary>
		private void ConnectInsAndOuts(List<CntPathPoint> curPathPoints,
			ComponentAnbindungsInfo prevAnbindungsInfo,
			ComponentAnbindungsInfo componentInfo,
			string pipeLayer)
		{
			CntPathPoint nextInPath = new CntPathPoint(prevAnbindungsInfo.Out.Position, pipeLayer, null, null, 0);
			nextInPath.LinkMovedTo(componentInfo.In.Position, false);
			curPathPoints.Add(nextInPath);
		}

		protected bool CreateEinzelAnbindung(List<CntPathPoint> curPathPoints,
			ComponentAnbindungsInfo componentInfo,
			string pipeLayer,
			double bottomPositionY,
			RbzConfig rbzConfig)
		{
			// Every variant starts from a point with no block and zero rotation at the fitting's
			// connection position.
			CntPathPoint sPath = new CntPathPoint(componentInfo.ComponentConnection.Position, pipeLayer, null, null, 0);

			if (componentInfo.ZirkPosition != ZirkPositionType.None)
				return CreateZirkulationsAnbindung(curPathPoints, sPath, componentInfo, pipeLayer, bottomPositionY);

			// Without an end section the fitting takes the standard connection; with one, both
			// section heights are shifted by bottomPositionY and compared with the connection
			// height.
			if (componentInfo.EndLeitungsabschnitt == null)
				return CreateStandardAnbindung(curPathPoints, sPath, componentInfo, pipeLayer, bottomPositionY, rbzConfig);

			double connectionPositionY = componentInfo.ComponentConnection.Position.Y;
			double startPositionY = componentInfo.Leitungsabschnitt.PositionY + bottomPositionY;
			double endPositionY = componentInfo.EndLeitungsabschnitt.PositionY + bottomPositionY;

			// Ring 1 applies when the connection lies strictly between start and end height: with
			// start 2, end 5 and connection 3 this branch is taken.
			if ((connectionPositionY < startPositionY && connectionPositionY > endPositionY) ||
				(connectionPositionY < endPositionY && connectionPositionY > startPositionY))
				return CreateRingVerbindung1(curPathPoints, sPath, componentInfo, pipeLayer, bottomPositionY,
					startPositionY, endPositionY);

			// Ring 2 applies when the start height lies strictly between connection and end: start
			// 2, end 5, connection 1. With connection 6 neither test holds, and ties also end up
			// in Ring 3.
			if ((startPositionY < connectionPositionY && startPositionY > endPositionY) ||
				(startPositionY < endPositionY && startPositionY > connectionPositionY))
				return CreateRingVerbindung2(curPathPoints, sPath, componentInfo, pipeLayer, bottomPositionY,
					startPositionY, endPositionY);

			return CreateRingVerbindung3(curPathPoints, sPath, componentInfo, pipeLayer, bottomPositionY,
				startPositionY, endPositionY);
		}

		private void InitComponentAnbindungsInfos(List<ComponentAnbindungsInfo> anbindungsReihenfolge)
		{
			ComponentAnbindungsInfo firstAnbindungsreihenfolge = anbindungsReihenfolge.First();
			ComponentAnbindungsInfo lastAnbindungsreihenfolge = anbindungsReihenfolge.Last();
			// The flags are only ever set to true here and are never cleared.
			firstAnbindungsreihenfolge.IsAnbindungsReihenFolgeFirst = true;
			lastAnbindungsreihenfolge.IsAnbindungsReihenFolgeLast = true;
		}
	}
}
