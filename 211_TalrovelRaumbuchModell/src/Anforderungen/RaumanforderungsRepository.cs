/*
 * Repository of room requirements keyed by their Guid, with no members of its own.
 */
using System;
using Talrovel.Raumbuch.Modell.DDD;

namespace Talrovel.Raumbuch.Modell.Anforderungen
{
	public sealed class RaumanforderungsRepository : Repository<Guid, Raumanforderung>
	{
	}
}
