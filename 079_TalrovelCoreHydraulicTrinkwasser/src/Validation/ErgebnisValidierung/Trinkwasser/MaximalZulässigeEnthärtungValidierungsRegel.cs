/*
 * Warns about softening plants that would lower water hardness by more than 20 °dH. Validate
 * groups the complete flow paths by their first section and resolves one start hardness per group,
 * either from a start component on that section or from the options. Each path is then walked in
 * flow direction. Every plant found on the way is compared against a single reference hardness.
 * Warnings go into the message collection held by the instance.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
	public class MaximalZulässigeEnthärtungValidierungsRegel
	{
		private readonly IMessageCollection _messageCollection;

		public MaximalZulässigeEnthärtungValidierungsRegel(IMessageCollection messageCollection)
		{
			_messageCollection = messageCollection;
		}

		public void Validate(IEnumerable<IGesamtFließweg> fließwege, Wasserhärte? optionenWasserhärte)
		{
			// Paths that share a first section share a start component, so they can share one
			// start hardness.
			foreach (IGrouping<Teilstrecke, IGesamtFließweg> group in fließwege.GroupBy(
				fw => fw.TeilstreckenInFließrichtung.First()))
			{
				// Falls Startbauteil eine Wasserhärte hat, wird nur diese genutzt.
				Wasserhärte? startWetPropertiesWasserhärte = group.Key.Einbauteile
					.OfType<IStartBauteil>().FirstOrDefault()?.Merkmale.Wasserhärte;
				// If both sources are null, the first plant on each path supplies the reference
				// hardness instead.
				Wasserhärte? startWasserhärte = startWetPropertiesWasserhärte ?? optionenWasserhärte;

				IEnumerable<IMessage> messages = ValidateFließwegeMitStartWasserhärte(group, startWasserhärte);
				foreach (IMessage message in messages)
				{
					_messageCollection.Add(message, true);
				}
			}
		}

		internal static IEnumerable<IMessage> ValidateFließwegeMitStartWasserhärte(
			IEnumerable<IFließweg> fließwege,
			Wasserhärte? startWasserhärte)
		{
			// Keyed by plant, so a plant that lies on several paths of the group yields at most
			// one message.
			var fehlerhafteEnthärter = new Dictionary<Enthärtungsanlage, IMessage>();
			foreach (IFließweg fließweg in fließwege)
			{
				Validate(fließweg, startWasserhärte, fehlerhafteEnthärter);
			}
			return fehlerhafteEnthärter.Values;
		}

		private static void Validate(
			IFließweg fließweg,
			Wasserhärte? startWasserhärte,
			Dictionary<Enthärtungsanlage, IMessage> fehlerhafteEnthärter)
		{
			Wasserhärte? ersteWasserhärte = startWasserhärte;

			foreach (Teilstrecke teilstrecke in fließweg.TeilstreckenInFließrichtung)
			{
				// Only the first softening plant on each section is considered.
				Enthärtungsanlage enthärter = teilstrecke.Bauteile.OfType<Enthärtungsanlage>().FirstOrDefault();
				if (enthärter != null)
				{
					Validate(enthärter, ref ersteWasserhärte, fehlerhafteEnthärter);
				}
			}
		}

		private static void Validate(
			Enthärtungsanlage enthärter,
			ref Wasserhärte? ersteWasserhärte,
			Dictionary<Enthärtungsanlage, IMessage> fehlerhafteEnthärter)
		{
			// With no known hardness, the plant's target becomes the reference for the rest of
			// this path through the ref parameter, and this plant itself goes unchecked.
			if (ersteWasserhärte == null)
			{
				ersteWasserhärte = enthärter.Merkmale.ZielWasserhärte;
				return;
			}

			// A plant already reported through another path is not checked again.
			if (!fehlerhafteEnthärter.ContainsKey(enthärter))
			{
				// The reference is not updated after a check, so later plants on the path are
				// measured against the same value. Example: a reference of 25 °dH and a target of
				// 3 °dH leave 22 °dH, which is above 20 and produces a warning.
				Wasserhärte restHärte = ersteWasserhärte.Value - enthärter.Merkmale.ZielWasserhärte;

				if (restHärte.InGradDeutscherHärte > 20.0)
				{
					IMessage message = MessageFactory.CreateMessage(
						new InvalidBauteilException(
							enthärter,
							DitaTextFactory.TW_MaximalZulässigeEnthärtung(
								Wasserhärte.FromGradDeutscherHärte(20.0).GetGlobalDisplayString(),
								restHärte.GetGlobalDisplayString()),
							null),
						MessageLevel.Warning);
					fehlerhafteEnthärter.Add(enthärter, message);
				}
			}
		}
	}
}
