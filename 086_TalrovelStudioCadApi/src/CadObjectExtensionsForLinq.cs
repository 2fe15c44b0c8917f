using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Talrovel.Studio.CadApi.GraphicPrimitives;

namespace Talrovel.Studio.CadApi
{
	/// <summary>
	/// Class that provides extension methods to CadObjects for Linq queries.
	/// </summary>
	public static class CadObjectExtensionsForLinq
	{
		#region Extension methods

		/// <summary>
		/// Convert a LINQ query result to a <see cref="CadGraphicObjectCollection" />.
		/// </summary>
		/// <param name="cadObjects">The LINQ query conditions.</param>
		/// <returns>New genreated <see cref="CadGraphicObjectCollection" />.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static CadGraphicObjectCollection AsCadGraphicObjectCollection(this IEnumerable<CadGraphicObject> cadObjects)
		{
			return null;
		}

		#endregion
	}
}
