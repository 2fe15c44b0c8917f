/*
 * Builds a double-socket fitting connection in which the inlet and outlet pipes sit on either side
 * of the fitting, each joined to it through a vertical leg. The standard connection uses the
 * section height for both the inlet and the outlet and then calls the internal builder. The
 * builder places a rotated double-socket point, checks that each leg lies in the right vertical
 * order, and only then adds its three points and sets the fitting's In and Out.
 */
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungStockwerk;
using System.Collections.Generic;
using System;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AnbindeVarianten
{
	public class AnbindeVarianteDoppelDose : AnbindeVarianteTStückAbgang
	{
		protected override bool CreateStandardAnbindung(List<CntPathPoint> curPathPoints,
			CntPathPoint sPath,
			ComponentAnbindungsInfo componentInfo,
			string pipeLayer,
			double bottomPositionY,
			RbzConfig rbzConfig)
		{
			// Outside a ring system the first fitting in the row is refused, so the base class
			// moves on to its fallback variants.
			if (!IsRingSystem(pipeLayer, rbzConfig) && componentInfo.IsAnbindungsReihenFolgeFirst)
				return false;

			double startPositionY = componentInfo.Leitungsabschnitt.PositionY + bottomPositionY;
			double endPositionY = componentInfo.Leitungsabschnitt.PositionY + bottomPositionY;

			return CreateStandardAnbindungIntern(curPathPoints, sPath, componentInfo, pipeLayer, startPositionY, endPositionY);
		}

		protected override bool CreateStandardAnbindungIntern(List<CntPathPoint> curPathPoints,
			CntPathPoint sPath,
			ComponentAnbindungsInfo componentInfo,
			string pipeLayer,
			double inPositionY,
			double outPositionY)
		{
			if (!componentInfo.Component.IstDoppeldosenKompatibel)
				return false;

			// The legs point away from the pipe side: if the inlet height is below the fitting's
			// connection height the legs go down by VertOffSet, otherwise they go up.
			double vertOffSet = inPositionY < componentInfo.ConnectionPosY ? -VertOffSet : VertOffSet;
			double horizontalOffSet;
			switch (componentInfo.Direction)
			{
				case CntDirection.Left:
					horizontalOffSet = -HorzOffSet;
					break;
				case CntDirection.Right:
					horizontalOffSet = HorzOffSet;
					break;
				// Only left and right directions are supported; any other value throws rather than
				// returning false, so fallback variants are not tried.
				default:
					throw new Exception("Invalid Direction");
			}

			double rotation;
			// Both pipe heights must be on the same side of the fitting: above gives rotation 180,
			// below gives 0, and straddling or equal heights refuse the connection.
			if ((inPositionY > sPath.Position.Y && outPositionY > sPath.Position.Y) ||
			    (inPositionY < sPath.Position.Y && outPositionY < sPath.Position.Y))
				rotation = inPositionY > sPath.Position.Y ? 180 : 0;
			else
				return false;

			CntPathPoint middlePathPoint = new CntPathPoint(sPath.Position, pipeLayer, "DOPPELDOSE_KLEIN", null, rotation);
			// With direction Right the inlet lies HorzOffSet to the left of the fitting and the
			// outlet HorzOffSet to the right; Left swaps the sides.
			Point3d inPosition = new Point3d(sPath.Position.X - horizontalOffSet, inPositionY, sPath.Position.Z);
			Point3d outPosition = new Point3d(sPath.Position.X + horizontalOffSet, outPositionY, sPath.Position.Z);
			Point3d inLegPosition = new Point3d(inPosition.X, sPath.Position.Y + vertOffSet, inPosition.Z);
			Point3d outLegPosition = new Point3d(outPosition.X, sPath.Position.Y + vertOffSet, inPosition.Z);

			CntPathPoint inToLegPoints = new CntPathPoint(inPosition, pipeLayer, null, null, 0);
			inToLegPoints.LinkMovedTo(inLegPosition, true);

			CntPathPoint outToLegPoints = new CntPathPoint(outLegPosition, pipeLayer, null, null, 0);
			CntPathPoint outEndPoint = outToLegPoints.LinkMovedTo(outPosition, true);

			// When a leg and its pipe are not at the same height, the fitting, the leg and the
			// pipe must follow each other vertically with at least VertMinDistance between each
			// pair.
			if (Math.Abs(inLegPosition.Y - inToLegPoints.Position.Y) > CntBase.Tolerance && !ValidateVerticalOrder(sPath.Position, outToLegPoints.Position, inToLegPoints.Position, VertMinDistance))
				return false;
			if (Math.Abs(outLegPosition.Y - outEndPoint.Position.Y) > CntBase.Tolerance && !ValidateVerticalOrder(sPath.Position, outToLegPoints.Position, outEndPoint.Position, VertMinDistance))
				return false;

			// Points are only added after both checks pass, so a refused connection leaves the
			// shared list unchanged.
			curPathPoints.Add(middlePathPoint);
			curPathPoints.Add(inToLegPoints);
			curPathPoints.Add(outToLegPoints);
			componentInfo.In = inToLegPoints;
			componentInfo.Out = outEndPoint;
			return true;
		}
	}
}
