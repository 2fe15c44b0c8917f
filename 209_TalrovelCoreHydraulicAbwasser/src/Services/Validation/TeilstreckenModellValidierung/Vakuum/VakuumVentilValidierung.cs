/*
 * Checks the placement of vacuum valves and vacuum shut-off valves on the vacuum flow paths of a
 * segment model and returns error and warning messages. Execute first scans each distinct
 * non-Sammelleitung segment of those paths. A vacuum valve found there sets a flag that skips the
 * Sammelleitung valve checks for every path in the same run. Paths are then grouped by their last
 * downpipe, and only the first path of each group is checked for a single valve, its position and
 * its height. Shut-off valve orientation is checked for each group whatever the flag says.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using static Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung.VersatzBerechnung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung.Vakuum
{
	/// <summary>
	/// Validierung von Vakuumventilen.
	/// </summary>
	internal class VakuumVentilValidierung : AbwasserTeilstreckenModellValidationRule
	{
		/// <summary>
		/// Prüft, ob im Falle eines Vakuum-Fließwegs ein Vakuum-Ventil vorhanden ist und ob dieses das erste Bauteil des höchsten Knoten ist.
		/// </summary>
		/// <param name="teilstreckenModell">Das validierende Modell.</param>
		/// <param name="abwasserErfassungsOptionen">Die AbwasserErfassungsOptionen, die während der Teilstreckenermittlung verwendet wurden.</param>
		/// <returns>Eine Liste die Warnungen und/oder Fehler enthält.</returns>
		public override IEnumerable<IMessage> Execute
				(AbwasserTeilstreckenModell teilstreckenModell, AbwasserErfassungsOptionen abwasserErfassungsOptionen)
		{
			var messages = new List<IMessage>();

			// Only IVakuumFließweg paths are examined. With none, both loops do nothing and the
			// result is empty.
			var fließwege = teilstreckenModell.Fließwege.OfType<IVakuumFließweg>().ToArray();
			// Distinct keeps a segment shared by several paths from producing its messages more
			// than once.
			var nichtSammelleitungen = fließwege
								.SelectMany(fw => fw.TeilstreckenInFließrichtung)
								.Where(ts => ts.Merkmale.TeilstreckenTyp != TeilstreckenTyp.Abwasser.Sammelleitung)
								.Distinct().ToArray();
			// The first loop must finish before the second because this flag must be final before
			// any group is checked.
			var sammelleitungsFehlerBereits = false;
			foreach (var nichtSammelleitung in nichtSammelleitungen)
			{
				// ToArray runs the lazy iterator once, so Any and AddRange do not build the
				// messages twice.
				var nichtSammelleitungFehler = ValidiereVakuumVentilAußerhalbSammelleitung(nichtSammelleitung).ToArray();
				if (nichtSammelleitungFehler.Any())
				{
					sammelleitungsFehlerBereits = true;
					messages.AddRange(nichtSammelleitungFehler);
				}
				messages.AddRange(ValidiereAbsperrVakuumVentilAußerhalbSammelleitung(nichtSammelleitung));
			}



			// Paths that share a last downpipe count as one. Only the segments of the group's
			// first path are examined.
			foreach (var fließweg in fließwege.GroupBy(fw => fw.TryGetLetzteFallleitung()))
			{
				var fw = fließweg.First();
				var sammelleitungen = fw.TeilstreckenInFließrichtung.Where(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Sammelleitung).ToArray();
				
				if (!sammelleitungsFehlerBereits)
				{
					var sammelleitungFehler = ValidiereVakuumVentilInSammelleitung(sammelleitungen);
					if (sammelleitungFehler is not null)
					{

						messages.Add(sammelleitungFehler);
					}
					else
					{
						// This check runs only after the Sammelleitung check passed, so the path
						// has exactly one distinct valve for its First and Single to find.
						var höchsterKnotenFehler = ValidiereVakuumVentilIstHöchstesBauteil(fw);
						if (höchsterKnotenFehler is not null)
						{
							messages.Add(höchsterKnotenFehler);
						}
					}
				}

				// Orientation messages are added even when valve errors were already reported.
				messages.AddRange(ValidiereVakuumAbsperrVentilAusrichtung(sammelleitungen));
			}
			return messages;
		}

		/// <summary>
		/// Returns at most one message, or null when the valve is correct. A missing valve or more
		/// than one valve is an error, and a valve that is not the first component is a warning.
		/// </summary>
		internal IMessage ValidiereVakuumVentilInSammelleitung(Teilstrecke[] sammelleitungen)
		{
			var vakuumventile = sammelleitungen
						.SelectMany(ts => ts.Bauteile
						.OfType<VakuumVentil>()).Distinct().ToArray();
			if (vakuumventile.Length == 0)
			{
				// With no valve, the message points at the first collecting segment, or at none
				// if the group has no collecting segments at all.
				return MessageFactory.CreateMessage(new FehlendesBauteilInTeilstreckenException
					("VAKUUMVENTIL", sammelleitungen.Take(1).ToArray(), DitaTextFactory.AW_FehlendesVakuumVentil()), MessageLevel.Error);
			}
			else if (vakuumventile.Length > 1)
			{
				// Every valve but the first is reported. For example, three valves give two
				// reported components.
				return MessageFactory.CreateMessage(new InvalidBauteilException(vakuumventile.Skip(1)
					, DitaTextFactory.AW_MehrAlsEinVakuumVentil()), MessageLevel.Error);
			}
			// First() cannot fail here, because a valve was found in the segments. Generated
			// components are skipped, so the first real component of the first segment must be the
			// valve.
			var firstBauteil = sammelleitungen.First().Bauteile.FirstOrDefault(b => !b.IstGeneriertesBauteil);

			// A segment that holds only generated components also gets this warning.
			if (firstBauteil is null || firstBauteil is not VakuumVentil)
			{
				return MessageFactory.CreateMessage(new InvalidBauteilException(vakuumventile.Single()
								    , DitaTextFactory.AW_VAC_VakuumVentilNichtErstesBauteil())
								    , MessageLevel.Warning);
			}

			return null;
		}

		internal IEnumerable<IMessage> ValidiereVakuumAbsperrVentilAusrichtung(Teilstrecke[] sammelleitungen)
		{
			foreach (var ts in sammelleitungen)
			{
				var vakur = ts.Bauteile.OfType<VakuumAbsperrVentil>().Distinct().ToArray();
				foreach (var bauteil in vakur)
				{
					// The inlet depends on the segment's design flow direction, and the outlet is
					// the other connection.
					var eaIn = bauteil.GetEingangsAnschluss(ts.AuslegungsFließrichtung);
					var eaAus = bauteil.GetAnderenAnschluss(eaIn);

					// A valve whose offset cannot be computed is skipped without a message.
					if (!TryBerechneHorizontalenUndVertikalenVersatz(eaIn, eaAus, out Länge versatzHorizontal, out Länge versatzVertikal))
						continue;

					// The valve counts as horizontal when it has more than 10 mm horizontal and
					// less than 10 mm vertical offset. For example, 50 mm and 2 mm is an error,
					// while 50 mm and 30 mm passes.
					if (
						Math.Abs(versatzHorizontal.InMilliMeter) > 10 &&
						Math.Abs(versatzVertikal.InMilliMeter) < 10)
					{
						yield return MessageFactory.CreateMessage(new InvalidBauteilException(bauteil, DitaTextFactory.AW_VakuumAbsperrVentilNurVertikal()), MessageLevel.Error);
					}
				}
			}
		}

		/// <summary>
		/// Yields one error for each vacuum valve outside a Sammelleitung segment.
		/// </summary>
		internal IEnumerable<IMessage> ValidiereVakuumVentilAußerhalbSammelleitung(Teilstrecke nichtSammelleitung)
		{
			var nichtSammelleitungVakuumVentile = nichtSammelleitung.Bauteile.OfType<VakuumVentil>().ToArray();

			foreach (var vakuumVentil in nichtSammelleitungVakuumVentile)
			{
				yield return MessageFactory.CreateMessage(new InvalidBauteilException(vakuumVentil, DitaTextFactory.AW_VakuumVentilAusserhalbSammelleitung()), MessageLevel.Error);
			}
		}

		/// <summary>
		/// Any shut-off valve outside a Sammelleitung segment is an error and reuses the
		/// vertical-only text.
		/// </summary>
		internal IEnumerable<IMessage> ValidiereAbsperrVakuumVentilAußerhalbSammelleitung(Teilstrecke nichtSammelleitung)
		{
			var nichtSammelleitungVakuumAbsperrVentile = nichtSammelleitung.Bauteile.OfType<VakuumAbsperrVentil>().ToArray();

			foreach (var vakuumAbsperrVentil in nichtSammelleitungVakuumAbsperrVentile)
			{
				yield return MessageFactory.CreateMessage(new InvalidBauteilException(vakuumAbsperrVentil, DitaTextFactory.AW_VakuumAbsperrVentilNurVertikal()), MessageLevel.Error);
			}
		}

		internal IMessage ValidiereVakuumVentilIstHöchstesBauteil(IVakuumFließweg fließweg)
		{
			var vakuumventilTs = fließweg.TeilstreckenInFließrichtung.First(ts => ts.Bauteile.OfType<VakuumVentil>().Any());
			var vakuumventil = vakuumventilTs.Bauteile.OfType<VakuumVentil>().Single();
			var eingangsAnschluss = vakuumventil.GetEingangsAnschluss(vakuumventilTs.AuslegungsFließrichtung);
			// The Z of the node at the valve's outlet is the height that every other installed
			// part on the path must not exceed.
			var ausgangsKnotenZ = vakuumventil.GetAnderenAnschluss(eingangsAnschluss).Node.Position.Value.Z;
			var höhereEinbauteileImGleichenPositionssegment = GetEinbauteileHöherAls(fließweg.TeilstreckenInFließrichtung, ausgangsKnotenZ)
														.ToArray();

			if (höhereEinbauteileImGleichenPositionssegment.Any())
			{

				return MessageFactory.CreateMessage(
					new InvalidBauteilException(
						höhereEinbauteileImGleichenPositionssegment.Select(eb => eb.HauptBauteil).Distinct().ToArray(),
						DitaTextFactory.AW_VAC_VakuumVentilNichtHoechsterPunkt()),
					MessageLevel.Error);
			}
			return null;
		}

		/// <summary>
		/// Collects installed parts with at least one connection strictly above the given height.
		/// Connections without a position are ignored. With a height of 2.0, a connection at 2.05
		/// counts and one at 2.0 does not. The set keeps each part once.
		/// </summary>
		private static IEnumerable<Einbauteil> GetEinbauteileHöherAls(IEnumerable<Teilstrecke> teilstrecken, double höheInZ)
		{
			var result = new HashSet<Einbauteil>();

			foreach (var teilstrecke in teilstrecken)
			{
				foreach (var einbauteil in teilstrecke.Einbauteile)
				{
					foreach (var anschluss in einbauteil.Anschlüsse)
					{

						if (anschluss.TryGetAnschlussPosition() is { } position)
						{

							if (position.Z > höheInZ &&
								!result.Contains(einbauteil))
							{
								result.Add(einbauteil);
							}
						}
					}
				}
			}
			return result;
		}
	}
}
