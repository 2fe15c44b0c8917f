/*
 * Lists drawing object kinds. The filter enum reuses the CadObjectType numbers, so casting a
 * filter member to CadObjectType keeps its meaning; for example, Line stays 6.
 */
namespace Talrovel.Core.CadApi
{
	public enum CadObjectTypeFilter
	{
		BlockRef = CadObjectType.BlockRef,
		Line = CadObjectType.Line,
		Circ = CadObjectType.Circ,
		Ellipse = CadObjectType.Ellipse,
		Polyline = CadObjectType.Polyline,
		Text = CadObjectType.Text,
		Attribute = CadObjectType.Attribute,
		Leader = CadObjectType.Leader,
		MText = CadObjectType.MText,
		Rect = CadObjectType.Rect,
		Hatch = CadObjectType.Hatch,
		Arc = CadObjectType.Arc,
		Solid = CadObjectType.Solid,
		InFinite = CadObjectType.InfiniteLine,
	}

	public enum CadObjectType
	{
		/// <summary>
		/// Values are implicit from 0, so inserting a member shifts every later number, and the
		/// filter's copies shift with it.
		/// </summary>
		None,
		Layer,
		LineType,
		Block,
		BlockRef,
		BlockAnonym,
		Line,
		Circ,
		Ellipse,
		Polyline,
		Hatch,
		LayerFormat,
		Text,
		Point,
		Attribute,
		Leader,
		MText,
		Rect,
		Arc,
		Solid,
		InfiniteLine,
	}
}
