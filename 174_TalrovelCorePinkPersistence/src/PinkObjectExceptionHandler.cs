/*
 * Keeps a set of pink type names that migrations may pass over: HandlesException answers true only
 * when the given object's type name is in that set, and the exception argument itself is not
 * looked at.
 */
using System.Collections.Generic;
using Talrovel.Core.PinkPersistence.XML;

namespace Talrovel.Core.PinkPersistence
{
	public class PinkObjectExceptionHandler
	{
		public readonly HashSet<string> TypesToIgnore = new HashSet<string>();

		public void AddTypeToIgnore(string nameOfType)
		{
			if (!TypesToIgnore.Contains(nameOfType))
			{
				TypesToIgnore.Add(nameOfType);
			}
		}

		public bool HandlesException(
			KeyNotFoundException keyNotFoundException,
			pinkObject valueObject)
		{
			if (TypesToIgnore.Contains(valueObject.type))
			{
				return true;
			}

			return false;
		}
	}
}
