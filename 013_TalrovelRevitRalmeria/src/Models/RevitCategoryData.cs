/*
 * Immutable record of one Revit category: its numeric id, whether it is enabled, and its display
 * name.
 */
using Autodesk.Revit.DB;

namespace Talrovel.Revit.Ralmeria.Models
{
	internal class RevitCategoryData
	{
		public long CategoryId { get; }

		public bool Enabled { get; }

		public string CategoryName { get; }

		public RevitCategoryData(long categoryId, bool enabled, string categoryName)
		{
			CategoryId = categoryId;
			Enabled = enabled;
			CategoryName = categoryName;
		}
	}
}
