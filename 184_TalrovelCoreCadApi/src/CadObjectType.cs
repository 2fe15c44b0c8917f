/*
 * Lists drawing object kinds. The filter enum reuses the CadObjectType numbers, so casting a
 * filter member to CadObjectType keeps its meaning; for example, Line stays 6.
 */
namespace Talrovel.Core.CadApi
{
	public enum CadObjectTypeFilter
	{
		BlockRef = (int)CadObjectType.BlockRef,
		Line = (int)CadObjectType.Line,
		Circ = (int)CadObjectType.Circ,
		Ellipse = (int)CadObjectType.Ellipse,
		Polyline = (int)CadObjectType.Polyline,
		Text = (int)CadObjectType.Text,
		Attribute = (int)CadObjectType.Attribute,
		Leader = (int)CadObjectType.Leader,
		MText = (int)CadObjectType.MText,
		Rect = (int)CadObjectType.Rect,
		Hatch = (int)CadObjectType.Hatch,
		Arc = (int)CadObjectType.Arc,
		Solid = (int)CadObjectType.Solid,
		InFinite = (int)CadObjectType.InfiniteLine,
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
