/*
 * Compares each neighbouring pair with Equals, so arrays with zero or one element count as all
 * equal.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.Collections
{
	public static class ArrayExtensions
	{
		public static bool AreAllValuesEqual(this object[] objects)
		{
			for (var i = 1; i < objects.Length; i++)
			{
				// Two adjacent nulls count as equal.
				if (objects[i - 1] is null)
				{
					if (objects[i] is not null)
					{
						return false;
					}

					continue;
				}

				if (!objects[i - 1].Equals(objects[i]))
				{
					return false;
				}
			}

			return true;
		}
	}
}
