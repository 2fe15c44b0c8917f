using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Talrovel.ralmeria.Export.Contracts;
using Talrovel.Revit.Ralmeria.Models;
using Talrovel.Revit.Ralmeria.RevitApiAbstractions;

namespace Talrovel.Revit.Ralmeria.Extensions
{
	public static class DocumentExtensions
	{
		public static IEnumerable<Family> GetFamilies(this Document document)
		{
			var collector = new FilteredElementCollector(document);
			return collector.OfClass(typeof(Family)).Cast<Family>();
		}

		/// <summary>
		/// The document's elements that name a ralmeria product, one entry per product and unit with
		/// the quantity of all its elements (metres for pipes and insulation, pieces else).
		/// </summary>
		public static RevitProductData[] GetProducts(this Document document)
		{
			var found = new List<(string Manufacturer, string Article, double Quantity, RalmeriaUnitType Unit, Element Element)>();
			foreach (var element in new FilteredElementCollector(document).Where(e => !(e is ElementType)))
			{
				if (element.TryGetProductInfo(out var manufacturerId, out var articleId, out _) &&
				    element.TryGetQuantity(out var quantity, out var unit))
				{
					found.Add((manufacturerId, articleId, quantity, unit, element));
				}
			}
			return found
				.GroupBy(f => (f.Manufacturer, f.Article, f.Unit))
				.Select(g => new RevitProductData(
					new ProductLink(g.Key.Manufacturer, g.Key.Article, g.Sum(f => f.Quantity)),
					g.First().Element.Category?.Id.GetValue() ?? -1,
					g.Key.Unit,
					g.Select(f => f.Element.Id).ToArray()))
				.ToArray();
		}
	}
}
