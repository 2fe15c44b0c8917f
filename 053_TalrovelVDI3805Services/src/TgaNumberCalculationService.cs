/*
 * Returns the TGA number of the requested type for an article and throws an
 * InvalidOperationException naming the component record and article number when the lookup yields
 * null, so callers never receive null.
 */
using System;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt29.Records;
using Talrovel.VDI3805.Blatt29;
using Talrovel.VDI3805.Blatt17.Records;

namespace Talrovel.VDI3805.Services
{
	public static partial class TgaNumberCalculationService
	{
		/// <summary>
		/// calculates the valid TGA number dependend on the article number
		/// </summary>
		public static TTgaNummer GetTgaNummer<TTgaNummer>(Bauteildaten bauteildaten, string artikelId) where TTgaNummer : TgaNummer
		{
			TTgaNummer result = TryGetTgaNummer<TTgaNummer>(bauteildaten, artikelId);

			if (result == null)
			{
				throw new InvalidOperationException($"Fehler: Zum 700er Datensatz {bauteildaten} konnte kein Artikel mit der Artikelnummer {artikelId} gefunden werden.");
			}

			return result;
		}
	}
}
