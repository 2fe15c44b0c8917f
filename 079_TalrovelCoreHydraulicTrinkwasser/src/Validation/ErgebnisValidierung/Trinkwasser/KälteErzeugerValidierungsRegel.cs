/*
 * Checks every cold-water chiller in a computed network result against a fixed table of generator
 * capacities in kW. It adds an error message for each chiller whose computed load exceeds the
 * capacity of its selected generator. Execute walks the components and collects the non-null
 * results of Validate, which compares a single chiller. The capacity lookup is public and static,
 * so it can be used without a rule instance.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwc;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Products;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
	public class KälteErzeugerValidierungsRegel : TrinkwasserErgebnisValidierungsRegel
	{
		/// <summary>
		/// Maps a generator id to its rated capacity in kW; the "bauseits" entry uses
		/// double.MaxValue so that no computed load can ever exceed it.
		/// </summary>
		private static readonly Dictionary<string, double> _erzeugerLeistungenInkW =
			new Dictionary<string, double>
			{
				{"bauseits", double.MaxValue},
				{"klein", 4.7},
				{"gross", 7.6},
			};

		public KälteErzeugerValidierungsRegel(IProductData productData)
			: base("KälteerzeugerLeistungsValidierung",
				"Überprüft für alle Kälteerzeuger, ob der eingestellte Erzeugerleistung ausreicht")
		{ }

		public override IEnumerable<IMessage> Execute(
			ITrinkwasserAuslegungsErgebnis networkToValidate,
			TrinkwasserOptionen options)
		{
			List<IMessage> messages = new List<IMessage>();

			foreach (KaltwasserKühler result in networkToValidate.Bauteile.OfType<KaltwasserKühler>())
			{
				IMessage message = Validate(result);
				if (message != null)
				{
					messages.Add(message);
				}
			}
			return messages;
		}

		/// <summary>
		/// An id that is not in the table makes the dictionary indexer throw KeyNotFoundException
		/// instead of returning a default.
		/// </summary>
		public static double GetMaximaleErzeugerLeistungInkW(string kaelteErzeugerId)
		{
			return _erzeugerLeistungenInkW[kaelteErzeugerId];
		}

		internal IMessage Validate(KaltwasserKühler kaltwasserKühler)
		{
			// A chiller without a computed load has nothing to compare and produces no message.
			if (kaltwasserKühler.BerechneteLeistung == null)
			{
				return null;
			}
			// Example: a chiller set to "klein" (4.7 kW) with a computed load of 5 kW gets an
			// error, while an equal load of 4.7 kW passes because the test is strictly less-than.
			if (GetMaximaleErzeugerLeistungInkW(kaltwasserKühler.Merkmale.EffectiveKaelteErzeugerId)
				< kaltwasserKühler.BerechneteLeistung.Value.InKW)
			{
				return MessageFactory.CreateMessage(
					new InvalidBauteilExceptionWithoutDeleteQuickFix(
						kaltwasserKühler,
						DitaTextFactory.TW_KaelteErzeugerZuKlein(
							kaltwasserKühler.BerechneteLeistung.Value.GetGlobalDisplayStringInW()),
						null),
					MessageLevel.Error);
			}
			return null;
		}
	}
}
