using Talrovel.Core.PinkPersistence.XML;

namespace Talrovel.Core.PinkPersistence.Schema
{
	/// <summary>
	/// Erweiterungen für <see cref="pinkObject"/>.
	/// </summary>
	public static class PinkObjectExtensions
	{
		/// <summary>
		/// Erstellt eine Kopie des <see cref="pinkObject"/> und vergibt die angegebene Id.
		/// </summary>
		/// <param name="obj">Das existierende <see cref="pinkObject"/>.</param>
		/// <param name="newId">Die neue Id.</param>
		/// <returns>Ein neues <see cref="pinkObject"/>.</returns>
		public static pinkObject WithId(this pinkObject obj, string newId)
		{
			return new pinkObject
			{
				field = obj.field,
				id = newId,
				isNull = obj.isNull,
				reference = obj.reference,
				type = obj.type,
				value = obj.value,
				serializer = obj.serializer,
			};
		}
	}
}
