/*
 * Stops the calculation when any overall flow path runs through a circulating section that holds a
 * pressure-regulating unit. Execute tests every path and thins the faulty ones: a path whose
 * non-drinking-water sections are all covered by another listed path is replaced by the larger
 * one. It then posts one error per remaining path to the injected message collection and throws
 * FatalServiceException, so callers must expect the exception whenever messages were added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
	internal class DruckstufeUndZirkulationValidierungsRegel
	{
		/// <summary>
		/// This collection is supplied by the caller and receives the errors before the exception
		/// is thrown.
		/// </summary>
		private readonly IMessageCollection _messageCollection;

		public DruckstufeUndZirkulationValidierungsRegel(IMessageCollection messageCollection)
		{
			_messageCollection = messageCollection;
		}

		public void Execute(TeilstreckenModell teilstreckenModell)
		{
			var meldungen = new List<IMessage>();
			var fehlerhafteFließwege = new List<IFließweg>();
			foreach (var fließweg in teilstreckenModell.GesamtFließwege)
			{
				if (FließwegIstFehlerhaft(fließweg))
				{
					fehlerhafteFließwege.Add(fließweg);
				}
			}

			//Schneide alle Schnittmengen raus
			for (var i = 0; i < fehlerhafteFließwege.Count;)
			{
				var fließweg1 = fehlerhafteFließwege[i];
				var tauscheFließwege = false;
				for (var j = i + 1; j < fehlerhafteFließwege.Count; j++)
				{
					// Drinking-water sections are ignored in both comparisons. When two paths have
					// equal sets, the later one is dropped.
					if (fehlerhafteFließwege[j].Teilstrecken.Where(ts => ts.Merkmale.TeilstreckenTyp?.IsTrinkwasser() != true)
					                                                .All(ts => fließweg1.Teilstrecken.Contains(ts)))
					{
						fehlerhafteFließwege.RemoveAt(j);
						// Stepping j back keeps the element that slid into the removed slot from
						// being skipped.
						j--;
					}
					else if (fließweg1.Teilstrecken.Where(ts => ts.Merkmale.TeilstreckenTyp?.IsTrinkwasser() != true)
					                                    .All(ts => fehlerhafteFließwege[j].Teilstrecken.Contains(ts)))
					{
						fehlerhafteFließwege[i] = fehlerhafteFließwege[j];
						tauscheFließwege = true;
						//ersetzt den ursprünglichen Fließweg mit dem größeren
						break;
					}
				}
				if (!tauscheFließwege)
				{
					i++;
				}
			}
			

			foreach (var fließweg in fehlerhafteFließwege)
			{
				meldungen.Add(CreateMessage(fließweg));
			}
			
			// Messages are added before the throw so they are still in the collection when the
			// exception propagates.
			if (meldungen.Any())
			{
				foreach (var message in meldungen)
				{
					_messageCollection.Add(message, true);
				}
				throw new FatalServiceException(Talrovel.Common.Exceptions.DitaText.EineZirkulationsleitungDarfKeineDruckregulierendenBauteileEnthalten());
			}
		}

		internal bool FließwegIstFehlerhaft(IFließweg fließweg)
		{
			// Returns true as soon as any circulating section has a DruckRegulierungsEinheit among
			// its parts; Distinct does not change that result.
			var ddbauteileinZirkulation = fließweg.Teilstrecken.Where(ts => ts.IstZirkulierend)
				.SelectMany(ts => ts.Bauteile.OfType<DruckRegulierungsEinheit>(), (ts, bauteil) => bauteil).Distinct();
			return ddbauteileinZirkulation.Any();
		}

		internal IMessage CreateMessage(IFließweg fließweg)
		{
			return MessageFactory.CreateMessage(new InvalidFließwegException(fließweg, DitaTextFactory.EineZirkulationsleitungDarfKeineDruckregulierendenBauteileEnthalten()), MessageLevel.Error);
		}
	}
}
