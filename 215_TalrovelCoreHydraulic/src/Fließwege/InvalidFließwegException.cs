/*
 * Exceptions that report an invalid flow path and, via IHasCadHandles, expose the CAD handles of
 * its sections. The base type stores the flow path, and the derived type additionally names one
 * specific section. GetHandles is shared, so both report handles for the whole flow path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Messages.Contracts;
using DitaText = Talrovel.Messages.Contracts.DitaText;
using TalrovelException = Talrovel.Messages.Contracts.TalrovelException;


namespace Talrovel.Core.Hydraulic.Fließwege
{
	[Serializable]
	public class InvalidFließwegException : TalrovelException, IHasCadHandles
	{
		#region Public Properties

		public IFließweg Fließweg { get; }

		#endregion

		/// <summary>
		/// Initialisiert eine neue Instanz der Klasse <see cref="InvalidFließwegException"/>.
		/// </summary>
		public InvalidFließwegException(IFließweg fließweg, DitaText message, Exception innerException = null)
			: base(message, innerException)
		{
			Fließweg = fließweg;
		}

		#region IHasCadHandles Members

		public virtual IEnumerable<string> GetHandles()
		{
			// Collects the handles of every section and removes duplicates. Fließweg must not be
			// null here.
			return Fließweg.Teilstrecken.SelectMany(ts => ts.GetHandles()).Distinct();
		}

		#endregion
	}

	[Serializable]
	public class InvalidFließwegUndTeilstreckeException : InvalidFließwegException
	{
		/// <summary>
		/// The specific section is exposed separately, and GetHandles still returns the handles of
		/// the whole flow path, not only this section's.
		/// </summary>
		public Teilstrecke Teilstrecke { get; }

		public InvalidFließwegUndTeilstreckeException(IFließweg fließweg, Teilstrecke teilstrecke, DitaText message, Exception innerException = null)
			: base(fließweg, message, innerException)
		{
			Teilstrecke = teilstrecke;
		}
	}
}
