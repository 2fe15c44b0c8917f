/*
 * Read helpers for a VectorDraw document: the grip selection with an empty set turned into null, a
 * typed figure looked up by handle string with deleted figures treated as missing, and the
 * combined bounding box of the figures behind a list of handles, which uses that lookup.
 */
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using System.Collections.Generic;
using System.Linq;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.ExtensionMethods
{
	public static class vdDocumentExtensions
	{
		public static vdSelection GetSelectedObjects(this vdDocument doc)
		{
			var selectionSet = doc.GetGripSelection();

			// A null selection also comes back as null, so callers need only one null check.
			if (selectionSet != null && selectionSet.Count == 0)
				return null;

			return selectionSet;
		}

		public static TFigure TryGetFigure<TFigure>(this vdDocument document, string handle) where TFigure : vdFigure
		{
			var figure = document.FindFromHandle(new vdHandle(handle), typeof(TFigure)) as TFigure;

			if (figure == null || figure.Deleted)
			{
				return null;
			}

			return figure;
		}

		public static Box GetBoundingBox(this vdDocument document, IEnumerable<string> handles)
		{
			var namedFigures = handles.Select(f => new
			{
				Handle = f,
				figure = document.TryGetFigure<vdFigure>(f)
			});

			// Handles without a live figure are skipped; if none are found the freshly constructed
			// Box is returned, and AddBox grows the seed box in place.
			var boundingBox = namedFigures.Where(a => a.figure != null).Select(a => a.figure.BoundingBox).Aggregate(new Box(), (b1, b2) =>
			{
				b1.AddBox(b2);
				return b1;
			});
			return boundingBox;
		}
	}
}
