using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Talrovel.Revit.Ralmeria.Extensions
{
	public static class DocumentExtensions
	{
		public static IEnumerable<Family> GetFamilies(this Document document)
		{
			var collector = new FilteredElementCollector(document);
			return collector.OfClass(typeof(Family)).Cast<Family>();
		}
	}
}
