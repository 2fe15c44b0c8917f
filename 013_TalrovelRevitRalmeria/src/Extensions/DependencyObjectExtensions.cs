using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace Talrovel.Revit.Ralmeria.Extensions
{
	public static class DependencyObjectExtensions
	{
		/// <summary>
		///     Finds the type of visual parent from the <paramref name="element"/>.
		///     Perform a recursive search if an element of the required type is not found.
		/// </summary>
		/// <typeparam name="T">Required parent type.</typeparam>
		/// <param name="element">Child DependencyObject</param>
		/// <returns>One of type <typeparamref name="T"/></returns>
		public static T TryGetVisualParentOfType<T>(this DependencyObject element) where T : DependencyObject
		{
			if (element == null)
				return null;

			if (element is T parent)
				return parent;

			var next = element is Visual || element is Visual3D
				? VisualTreeHelper.GetParent(element)
				: LogicalTreeHelper.GetParent(element);
			return next.TryGetVisualParentOfType<T>();
		}
	}
}
