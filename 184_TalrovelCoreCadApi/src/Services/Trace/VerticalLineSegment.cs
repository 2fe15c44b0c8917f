/*
 * Describes one vertical run of a multi-line route by the start and end points of its leading line
 * and of its offset line, with the remaining values handled by the base segment.
 */
using System.Drawing;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.Services.Trace;

public class VerticalLineSegment : MultiLineSegment
{
	public VerticalLineSegment(Point3d leaderStartPosition, Point3d leaderEndPosition, Point3d offsetStartPosition, Point3d offsetEndPosition, double distance, Color color, string layerId, MultiLineSegment prevLineSegment)
		: base(distance, color, layerId, prevLineSegment)
	{
		LeaderStartPosition = leaderStartPosition;
		LeaderEndPosition = leaderEndPosition;
		OffsetStartPosition = offsetStartPosition;
		OffsetEndPosition = offsetEndPosition;
	}
}
