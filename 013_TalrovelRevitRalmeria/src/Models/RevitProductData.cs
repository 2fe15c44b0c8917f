/*
 * Immutable record of one product and unit in a document. As GetProducts builds it, ProductLink
 * holds the quantity summed over AssociatedElements, and CategoryId comes from the first element,
 * or is -1 without a category.
 */
using Autodesk.Revit.DB;
using Talrovel.ralmeria.Export.Contracts;

namespace Talrovel.Revit.Ralmeria.Models
{
	public class RevitProductData
	{
		public ProductLink ProductLink { get; }
		public long CategoryId { get; }
		public RalmeriaUnitType UnitType { get; }
		public ElementId[] AssociatedElements { get; }

		public RevitProductData(ProductLink productLink, long categoryId, RalmeriaUnitType unitType, ElementId[] associatedElements)
		{
			ProductLink = productLink;
			CategoryId = categoryId;
			UnitType = unitType;
			AssociatedElements = associatedElements;
		}
	}
}
