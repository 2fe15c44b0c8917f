/*
 * Turns sheet 17 component data into an ArmatureData and returns null for any other sheet number;
 * the article's TGA number supplies variant A as body style and variant C as body material.
 */
using Talrovel.VDI3805.Blatt17;
using Talrovel.VDI3805.Services;
using Talrovel.VDI3805.Services.Model;
using Talrovel.VDI3805.Blatt17.Records;

namespace Talrovel.VDI3805.Services
{
	public class CalculateArmatureDataService
	{
		public static ArmatureData TryGetArmatureData(Blatt01.Bauteildaten bauteildaten, string artikelId)
		{
			if (bauteildaten.GetBlattNummer() != 17)
				return null;

			// Throws InvalidOperationException when no TGA number matches artikelId.
			var tgaNummer = TgaNumberCalculationService.GetTgaNummer<Blatt01.TgaNummer>(bauteildaten, artikelId);

			// A missing variant gives a null string instead of an error.
			var produktvarianteA = tgaNummer.ProduktVarianteA?.Bezeichnung;
			var produktvarianteC = tgaNummer.ProduktVarianteC?.Bezeichnung;

			return new ArmatureData(bauteildaten as VentilGrunddaten, produktvarianteA, produktvarianteC);
		}
	}
}
