/*
 * Sizes each ring main in turn and repeats pipe sizing until the flow speeds in the ring are met.
 * Outgoing flows are summed and checked for balance first. A starting minimum pipe size is then
 * derived and set on every ring section. After that a loop re-selects fittings and adapters, runs
 * the Hardy-Cross balancing for the damage case, and enlarges pipes until the speeds pass or no
 * larger pipe is available. The IstVorDimensioniert flags on the sections are shared state: they
 * are cleared, set and restored in a fixed order, and this order decides whether the through
 * section takes part in choosing the minimum size. Progress is published after each ring, and
 * cancelling raises an exception between rings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Exceptions;
using Talrovel.Common.HardyCross;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.HardyCross.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Logger;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;
using Talrovel.Material.TechnicalData.Extensions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using JetBrains.Annotations;
using Microsoft.Practices.Unity;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Ringleitungen
{
	internal partial class RingleitungsAuslegungsRegel
	{
		private readonly HardyCrossService _hardyCrossService;
		private readonly IVerfügbareTeilstreckenRohreErmittlungsRegel _verfügbareTeilstreckenRohreErmittlungsRegel;
		private readonly INennweitenAbhängigeBauteileAuslegungsRegel _nennweitenAbhängigeBauteileAuslegungsRegel;
		private readonly MaximaleTeilstreckenFließgeschwindigkeitsErmittlungsRegel _fließgeschwindigkeitsErmittlungsRegel;
		private readonly IVerzweigungsBauteilAuslegungsRegel _verzweigungsBauteilAuslegungsRegel;
		private readonly IBauteilAdapterErmittlungsRegel _bauteilAdapterErmittlungsRegel;
		private readonly AuslegungsRingleitungsDruckverlustBerechnungsRegel _ringleitungsDruckverlustBerechnungsRegel;
		/// <summary>
		/// Shared progress channel; the ring loop publishes one event on it and updates that event
		/// after each ring.
		/// </summary>
		private readonly ProgressManager _progressManager;
		/// <summary>
		/// Receives warnings and errors; Hardy-Cross failures and speed problems are added here
		/// rather than thrown.
		/// </summary>
		private readonly IMessageCollection _messageCollection;

		/// <summary>
		/// Set by property injection, not by the constructor, and used without a null check in
		/// DimensioniereRingleitung, so it must be set before any ring is sized.
		/// </summary>
		[Microsoft.Practices.Unity.DependencyAttribute]
		internal IAuslegungsLoggerFactory AuslegungsLoggerFactory { get; set; }

		[InjectionConstructor]
		public RingleitungsAuslegungsRegel(
			HardyCrossService hardyCrossService,
			IVerfügbareTeilstreckenRohreErmittlungsRegel verfügbareTeilstreckenRohreErmittlungsRegel,
			INennweitenAbhängigeBauteileAuslegungsRegel nennweitenAbhängigeBauteileAuslegungsRegel,
			MaximaleTeilstreckenFließgeschwindigkeitsErmittlungsRegel fließgeschwindigkeitsErmittlungsRegel,
			IVerzweigungsBauteilAuslegungsRegel verzweigungsBauteilAuslegungsRegel,
			IBauteilAdapterErmittlungsRegel bauteilAdapterErmittlungsRegel,
			AuslegungsRingleitungsDruckverlustBerechnungsRegel ringleitungsDruckverlustBerechnungsRegel,
			ProgressManager progressManager,
			IMessageCollection messageCollection)
		{
			_hardyCrossService = hardyCrossService;
			_verfügbareTeilstreckenRohreErmittlungsRegel = verfügbareTeilstreckenRohreErmittlungsRegel;
			_nennweitenAbhängigeBauteileAuslegungsRegel = nennweitenAbhängigeBauteileAuslegungsRegel;
			_fließgeschwindigkeitsErmittlungsRegel = fließgeschwindigkeitsErmittlungsRegel;
			_verzweigungsBauteilAuslegungsRegel = verzweigungsBauteilAuslegungsRegel;
			_bauteilAdapterErmittlungsRegel = bauteilAdapterErmittlungsRegel;
			_ringleitungsDruckverlustBerechnungsRegel = ringleitungsDruckverlustBerechnungsRegel;
			_progressManager = progressManager;
			_messageCollection = messageCollection;
		}

		/// <summary>
		/// Leaves every dependency null; the sizing methods use the fields without checks.
		/// </summary>
		internal RingleitungsAuslegungsRegel()
		{
		}

		public void DimensioniereRingleitungen(
			RohrOptions rohrOptions,
			IEnumerable<Ringleitung> ringleitungen,
			Verhältnis nutzungsArtenFaktor,
			TrinkwasserOptionen imTrinkwasserOptionen)
		{
			// Materialised once so that Any and Length do not enumerate the source twice.
			var aringleitungen = ringleitungen as Ringleitung[] ?? ringleitungen.ToArray();
			using (_messageCollection.CreateLoggingBlock(nameof(DimensioniereRingleitungen)))
			{
				// An empty input publishes no progress at all.
				if (!aringleitungen.Any())
				{
					return;
				}

				// The total equals the ring count, so ProgressValue counts finished rings.
				var ringleitungsProgress = new ProgressEvent(Resources.RingleitungsAuslegungsRegel_Ringleitungen_auslegen, aringleitungen.Length);

				_progressManager.PublishProgress(ringleitungsProgress);

				foreach (var ringleitung in aringleitungen)
				{
					DimensioniereRingleitungInklusiveDurchgangsTeilstrecke(rohrOptions, ringleitung, imTrinkwasserOptionen, nutzungsArtenFaktor);
					ringleitungsProgress.ProgressValue++;
					_progressManager.PublishProgress(ringleitungsProgress);
					// Cancelling is checked only after a ring is fully sized, so a ring is never
					// left half done; the exception ends the whole run.
					if (ringleitungsProgress.IsCanceled)
					{
						throw new InvalidUserOperationException();
					}
				}
			}
		}

		private void DimensioniereRingleitungInklusiveDurchgangsTeilstrecke(RohrOptions rohrOptions, Ringleitung ringleitung, TrinkwasserOptionen trinkwasserOptionen, Verhältnis nutzungsArtenFaktor)
		{
			// A pass counter of 0 puts "-0-A.csv" into the log file name, and zero forced
			// enlargements means the loop stops as soon as the speeds are met.
			DimensioniereRingleitung(rohrOptions, ringleitung, trinkwasserOptionen, 0, nutzungsArtenFaktor, 0);
		}

		/// <summary>
		/// For a circulating section with id 7 and medium TW this gives "Ring-7-TW-Zirkulierend";
		/// without circulation the suffix is dropped.
		/// </summary>
		private string BerechneRingleitungsBeschreibung([NotNull] Ringleitung ringleitung)
		{
			return
					"Ring-" + ringleitung.DurchgangsTeilstrecke.TeilstreckenId +
					"-" + ringleitung.DurchgangsTeilstrecke.Medium +
					(ringleitung.DurchgangsTeilstrecke.IstZirkulierend ? "-Zirkulierend" : "");
		}

		public virtual void DimensioniereRingleitungOhneDurchgangsTeilstrecke(RohrOptions rohrOptions, Ringleitung ringleitung, TrinkwasserOptionen trinkwasserOptionen, int durchgangsZähler, Verhältnis nutzungsArtenFaktor, int anzahlNennweitenVergrößerungen)
		{
			// Marking the through section as pre-dimensioned leaves its pipe list out of the
			// minimum-size search in DimensioniereRingleitung.
			ringleitung.DurchgangsTeilstrecke.IstVorDimensioniert = true;
			DimensioniereRingleitung(rohrOptions, ringleitung, trinkwasserOptionen, durchgangsZähler, nutzungsArtenFaktor, anzahlNennweitenVergrößerungen);
			// Afterwards the flag depends on whether the through section can be sized apart from
			// the ring, not on what this call set.
			ringleitung.DurchgangsTeilstrecke.IstVorDimensioniert = !ringleitung.IstDurchgangsTeilstreckeUnabhängigVonRingDimensionierbar();
		}

		private void DimensioniereRingleitung(
				RohrOptions rohrOptions,
				Ringleitung ringleitung,
				TrinkwasserOptionen trinkwasserOptionen,
				int durchgangsZähler,
				Verhältnis nutzungsArtenFaktor,
				int anzahlNennweitenVergrößerungen)
		{
			int maxHydrantenTypS = trinkwasserOptionen.HydrantenOptionen.TypS.AnzahlGrößteVerbraucher;
			int maxHydrantenTypF = trinkwasserOptionen.HydrantenOptionen.TypF.AnzahlGrößteVerbraucher;
			// The log file name combines the ring description, the pass counter and "-A.csv", so
			// each pass writes its own file when design logging is on.
			using (AuslegungsLoggerFactory.CreateLoggingBlock(trinkwasserOptionen.TrinkwasserDimensionierungsOptionen.DimensionierungLoggen, BerechneRingleitungsBeschreibung(ringleitung) + "-" + durchgangsZähler + "-A.csv"))
			using (_messageCollection.CreateLoggingBlock("Ringleitung-" + ringleitung.DurchgangsTeilstrecke.TeilstreckenId))
			{
				foreach (var ts in ringleitung.Teilstrecken)
				{
					ts.IstVorDimensioniert = false;
				}

				// This set still contains the exit section, so its flow counts in the balance and
				// in the Hardy-Cross sums.
				var abgehendeTeilstreckenIres = ringleitung.ErmittleAlleAbgehendeTeilstrecken().ToArray();

				// The exit section is left out only when the largest existing outgoing pipe is
				// chosen. At least one other outgoing section must remain, or Last fails.
				var abgehendeTeilstrecken = abgehendeTeilstreckenIres.Except(new[] { ringleitung.AusgangsTeilstrecke }).ToArray();

				var abgehendeSummenVolumenStröme = ErmittleSummenVolumenströmeFürHardyCrossBerechnung(abgehendeTeilstreckenIres, ringleitung.EingangsTeilstrecke);

				// This runs before any pipe is touched, so a balance error aborts the ring with
				// its pipes unchanged.
				ÜberprüfeVolumenströme(abgehendeSummenVolumenStröme, ringleitung.EingangsTeilstrecke);

				var ringleitungsDurchgangsTeilstreckenRohr = abgehendeTeilstrecken.Select(ts => ts.Rohr).OrderBy(rohr => rohr.Nennweite).Last();
				var verfügbareRingleitungsRohre = _verfügbareTeilstreckenRohreErmittlungsRegel.ErmittleRohreUnterBerücksichtigungVorgegebenerNennweiten(rohrOptions.RohrfolgeErmittler,
						ringleitung.AlleTeilstrecken, Wasser.Fluid, null, new TrinkwasserRohrFilterArgs(trinkwasserOptionen));

				var restTeilstreckenDerRingleitung = ringleitung.DurchgangsTeilstrecke.IstVorDimensioniert ? verfügbareRingleitungsRohre.Where(keyValue => keyValue.Key != ringleitung.DurchgangsTeilstrecke) : verfügbareRingleitungsRohre;
				// The first offered pipe of each remaining section is taken, and the one with the
				// largest nominal diameter is kept.
				var restTeilstreckenDerRingleitungsMaxRohrGröße = restTeilstreckenDerRingleitung.Select(keyValue => keyValue.Value.First()).OrderBy(rohr => rohr.Nennweite).Last();
				// The larger of the two candidates becomes the ring's minimum. For example, an
				// outgoing DN 25 against a ring candidate of DN 32 gives DN 32.
				var restDerRingleitungsTsRohrGr = ringleitungsDurchgangsTeilstreckenRohr.IstRohrKleiner(restTeilstreckenDerRingleitungsMaxRohrGröße) ? restTeilstreckenDerRingleitungsMaxRohrGröße : ringleitungsDurchgangsTeilstreckenRohr;

				ringleitung.BerechneRingUndAngrenzendeTeilstrecken(out var ringUndAngrenzendeTeilstrecken);

				IteriereBisFließgeschwUndAnzahlVergrößerungenOkSind(ringleitung, trinkwasserOptionen.TrinkwasserDimensionierungsOptionen,
						verfügbareRingleitungsRohre, restDerRingleitungsTsRohrGr, ringUndAngrenzendeTeilstrecken,
						abgehendeSummenVolumenStröme, rohrOptions, nutzungsArtenFaktor, anzahlNennweitenVergrößerungen, maxHydrantenTypS, maxHydrantenTypF);
			}
		}

		private void IteriereBisFließgeschwUndAnzahlVergrößerungenOkSind(
				Ringleitung ringleitung,
				TrinkwasserDimensionierungsOptionen trinkwasserDimensionierungsOptionen,
				Dictionary<Teilstrecke, IRohr[]> verfügbareRingleitungsRohre,
				IRohr mindestRohrGröße,
				TrinkwasserTeilstrecke[] ringUndAngrenzendeTeilstrecken,
				IDictionary<Teilstrecke, Volumenstrom> summenVolumenströmeFürHardyCross,
				RohrOptions rohrOptions,
				Verhältnis nutzungsArtenFaktor,
				int anzahlNennweitenVergrößerungen,
				int maxHydrantenTypS,
				int maxHydrantenTypF)
		{
			try
			{
				// Starts with false, so the first try uses the tee pressure losses that depend on
				// flow direction.
				IteriereBisFließgeschwUndAnzahlVergrößerungenOkSind(ringleitung, trinkwasserDimensionierungsOptionen, verfügbareRingleitungsRohre, mindestRohrGröße,
						ringUndAngrenzendeTeilstrecken, summenVolumenströmeFürHardyCross, rohrOptions, false, nutzungsArtenFaktor, anzahlNennweitenVergrößerungen, maxHydrantenTypS, maxHydrantenTypF);
			}
			catch (HardyCrossException hardyCrossException)
			{
				var message = hardyCrossException.Message;
				// A final full stop is added only if missing, so the message is not ended with
				// two.
				if (!message.EndsWith("."))
				{
					message = message + ".";
				}
				// A balancing failure becomes a message on the collection, and the next ring is
				// still sized. The pipes set before the failure stay on the sections.
				_messageCollection.Add(new InvalidRingleitungException(ringleitung, DitaTextFactory.Internal_HardyCross(message, ringleitung.DurchgangsTeilstrecke.Merkmale.TeilstreckenNummer.ToString())));
			}
		}

		private void IteriereBisFließgeschwUndAnzahlVergrößerungenOkSind(
				Ringleitung ringleitung,
				TrinkwasserDimensionierungsOptionen trinkwasserDimensionierungsOptionen,
				Dictionary<Teilstrecke, IRohr[]> verfügbareRingleitungsRohre,
				IRohr mindestRohrGröße,
				TrinkwasserTeilstrecke[] ringUndAngrenzendeTeilstrecken,
				IDictionary<Teilstrecke, Volumenstrom> summenVolumenströmeFürHardyCross,
				RohrOptions rohrOptions,
				bool benutzeRingTstückeMitFließrichtungsUnabhängigemDruckverlust,
				Verhältnis nutzungsArtenFaktor,
				int anzahlNennweitenVergrößerungen,
				int maxHydrantenTypS,
				int maxHydrantenTypF)
		{
			// The flag is set on both the incoming and the outgoing branch segment of each
			// section, for the design flow direction it has at that point.
			SetzeFlagFürUngünstigsteAnschlussSituation(ringleitung, benutzeRingTstückeMitFließrichtungsUnabhängigemDruckverlust);

			// Initial sizing to the minimum. Its return value is ignored because the loop below
			// checks the speeds anyway.
			TrySetzeRohrFürRingleitungsTeilstrecken(rohrOptions, ringleitung, verfügbareRingleitungsRohre, mindestRohrGröße, true);

			bool fließgeschwindigkeitenOk;
			var ringGrößenVergrößerung = new List<string>();
			var ringleitungsTeilstreckenDieBerechnetWerdenMüssen = ringUndAngrenzendeTeilstrecken.ToList();
			// The input section takes part in the fitting selection only if it already has a pipe.
			if (ringleitung.EingangsTeilstrecke.Rohr != null)
			{
				ringleitungsTeilstreckenDieBerechnetWerdenMüssen.Add(ringleitung.EingangsTeilstrecke);
			}

			do
			{
				using (_messageCollection.CreateLoggingBlock("RingFließgSchleife-" + ringleitung.DurchgangsTeilstrecke.TeilstreckenId))
				{
					var rohrfolgeErmittler = rohrOptions.RohrfolgeErmittler;
					// Fittings and adapters are chosen again on every pass, because an enlargement
					// changes the nominal sizes they must match.
					_verzweigungsBauteilAuslegungsRegel.SetzeFormStückProdukte(rohrfolgeErmittler, ringleitungsTeilstreckenDieBerechnetWerdenMüssen);
					_bauteilAdapterErmittlungsRegel.SetzeBauteilAnschlussAdapter(rohrfolgeErmittler, ringleitung.AlleTeilstrecken);
					// Flow directions and flows are recalculated with the sums from
					// ErmittleSummenVolumenströmeFürHardyCrossBerechnung for the damage case F.
					// The speed check below depends on these results.
					_hardyCrossService.BerechneFließrichtungenUndVolumenströme(rohrfolgeErmittler, ringleitung, summenVolumenströmeFürHardyCross, _ringleitungsDruckverlustBerechnungsRegel, BetriebsFall.Löschfall, nutzungsArtenFaktor, maxHydrantenTypS, maxHydrantenTypF);

					fließgeschwindigkeitenOk = SindFließgeschwindigkeitenOk(ringleitung, verfügbareRingleitungsRohre, trinkwasserDimensionierungsOptionen, ringGrößenVergrößerung, out var neueMinRohrGröße);

					if (!fließgeschwindigkeitenOk)
					{
						// A false return means no section got a different pipe, so the same
						// failing state would repeat. The warning and the break end what would
						// otherwise be an endless loop.
						if (!TrySetzeRohrFürRingleitungsTeilstrecken(rohrOptions, ringleitung, verfügbareRingleitungsRohre, neueMinRohrGröße, true))
						{
							_messageCollection.Add(new InvalidRingleitungException(ringleitung, DitaTextFactory.DieFliessgeschwindigkeitenInDerRingleitungKoennenNichtEingehaltenWerden()), MessageLevel.Warning);
							break;
						}
					}
					else
					{
						// When the speeds pass but the check still names a larger size, this
						// enlarges once per allowed step. With a count of 2 this adds up to two
						// more passes at bigger sizes.
						if (anzahlNennweitenVergrößerungen > 0 && neueMinRohrGröße != null)
						{
							anzahlNennweitenVergrößerungen--;
							// Forces another pass so that the flows are recalculated with the
							// enlarged pipes.
							fließgeschwindigkeitenOk = false;
							ringGrößenVergrößerung.Add(this.BerechneRingleitungsBeschreibung(ringleitung)
									+ ": " + $"Rohr-Größe auf DN {neueMinRohrGröße.Nennweite} erhöht, "
									+ "weil der Druckverlust in den angeschlossenen Fließwegen zu groß war.");

							// If the enlargement changes nothing, the loop stops and the current
							// pipes stay; no warning is added here.
							if (!TrySetzeRohrFürRingleitungsTeilstrecken(rohrOptions, ringleitung, verfügbareRingleitungsRohre, neueMinRohrGröße, false))
							{
								break;
							}
						}
					}
				}
			} while (!fließgeschwindigkeitenOk);
			// Lines are written after the loop, still inside the caller's logging block, so each
			// enlargement appears once in the order it happened.
			var logger = AuslegungsLoggerFactory.GetCurrentLogger();
			foreach (var messageText in ringGrößenVergrößerung)
			{
				logger.WriteLine(messageText);
			}
		}

		/// <summary>
		/// Sections with no branch segment on a side are skipped for that side.
		/// </summary>
		private void SetzeFlagFürUngünstigsteAnschlussSituation(Ringleitung ringleitung, bool benutzeRingTstückeMitFließrichtungsUnabhängigemDruckverlust)
		{
			foreach (var ts in ringleitung.Teilstrecken)
			{
				var ausgangsSegment = ts.TryGetAusgangsSegment(ts.AuslegungsFließrichtung);
				if (ausgangsSegment != null)
				{
					ts.AuslegungsFall.GetVerzweigungsSegmentDaten(ausgangsSegment).BenutzeUngünstigsteAnschlussSituation = benutzeRingTstückeMitFließrichtungsUnabhängigemDruckverlust;
				}
				var eingangsSegment = ts.TryGetEingangsSegment(ts.AuslegungsFließrichtung);
				if (eingangsSegment != null)
				{
					ts.AuslegungsFall.GetVerzweigungsSegmentDaten(eingangsSegment).BenutzeUngünstigsteAnschlussSituation = benutzeRingTstückeMitFließrichtungsUnabhängigemDruckverlust;
				}
			}
		}

		private void ÜberprüfeVolumenströme(IDictionary<Teilstrecke, Volumenstrom> abgehendeSummenVolumenströme, Teilstrecke eingangsTeilstrecke)
		{
			// Every entry except the input section's is summed, including the exit section's flow.
			var abgehendeSumme = abgehendeSummenVolumenströme.Where(keyValue => keyValue.Key != eingangsTeilstrecke).Select(abgehend => abgehend.Value).Sum();
			var eingehenderSumme = abgehendeSummenVolumenströme[eingangsTeilstrecke];
			// The test is exact equality with no tolerance, and any difference aborts this ring
			// with an exception.
			if (abgehendeSumme != eingehenderSumme)
			{
				throw new InvalidTeilstreckenException(eingangsTeilstrecke, DitaTextFactory.DieFuerDieRingleitungsauslegungBerechnetenVolumenstroemeSindFehlerhaft());
			}
		}

		private IDictionary<Teilstrecke, Volumenstrom> ErmittleSummenVolumenströmeFürHardyCrossBerechnung(IEnumerable<Teilstrecke> abgehendeTeilstrecken, Teilstrecke eingangsTeilstrecke)
		{
			var summenVolumenströme = new Dictionary<Teilstrecke, Volumenstrom>();
			var abgehendeTeilstreckenAr = abgehendeTeilstrecken as Teilstrecke[] ?? abgehendeTeilstrecken.ToArray();
			foreach (var ts in abgehendeTeilstreckenAr)
			{
				var tsVolumenstromDetails = ts.AuslegungsFall.GetErgebnis<ITeilstreckenVolumenstromDetails>();
				// Each outgoing flow includes the largest consumer.
				var volumenstrom = tsVolumenstromDetails.GetSummenVolumenstromInklusiveGrößtemVerbraucher();
				summenVolumenströme.Add(ts, volumenstrom);
			}
			var eingangsTeilstreckenSumme = summenVolumenströme.Values.Sum();
			// Without this check the balance would use a zero total supply, so all-zero outgoing
			// flows are rejected.
			if (eingangsTeilstreckenSumme == Volumenstrom.Zero)
			{
				throw new InvalidTeilstreckenException(abgehendeTeilstreckenAr, Talrovel.Messages.Contracts.DitaText.Create_Deprecated("Ringleitung kann nicht dimensioniert werden: alle abgehenden Volumenströme sind 0.", "MSG_RingleitungAlleVolumenstroeme0"));
			}
			// The input section gets the total of all outgoing flows, which makes the Hardy-Cross
			// inputs balance. If the input section were also an outgoing section, Add would throw
			// on the duplicate key.
			summenVolumenströme.Add(eingangsTeilstrecke, eingangsTeilstreckenSumme);
			return summenVolumenströme;
		}

		private bool TrySetzeRohrFürRingleitungsTeilstrecken(RohrOptions rohrOptions, Ringleitung ringleitung, Dictionary<Teilstrecke, IRohr[]> verfügbareRingleitungsRohre, IRohr mindestRohrGröße, bool grundIstFließgeschwindigkeit)
		{
			var hatSichEtwasGeändert = false;
			// Sections are taken in AlleTeilstrecken order, because each pipe is set with the
			// previous section as neighbour.
			var teilstreckenDerRingleitung = ringleitung.AlleTeilstrecken.ToArray();
			Teilstrecke vorgängerTs = null;
			foreach (var ts in teilstreckenDerRingleitung)
			{
				var foundRohr = verfügbareRingleitungsRohre[ts].FirstOrDefault(r => !r.IstRohrKleiner(mindestRohrGröße))	// zuerst probieren, mit gleicher Nennweite auszukommen
						?? verfügbareRingleitungsRohre[ts].Last();					// wenn es nicht geht, vergrößern wie geheißen

				// The pipe is replaced only when a different object is found, so unchanged
				// sections keep their dependent parts and do not count as a change. That count is
				// what stops the callers' loops.
				if (!ReferenceEquals(foundRohr, ts.Rohr))
				{
					hatSichEtwasGeändert = true;
					_nennweitenAbhängigeBauteileAuslegungsRegel.SetzeRohrUndErmittleNennweitenAbhängigeBauteile(rohrOptions, ts, foundRohr, vorgängerTs, null);
				}
				ts.IstVorDimensioniert = true;
				// The reason recorded shows whether the change came from the flow speeds or from
				// the pressure loss in the connected paths.
				var grund = grundIstFließgeschwindigkeit ? DimensionierungsGrundlagen.Trinkwasser.Ringleitungsberechnung : DimensionierungsGrundlagen.Trinkwasser.VerfügbareDruckdifferenz;

				// The through section keeps its non-iterative reasons and only its iterative ones
				// are replaced; every other section loses all reasons and keeps just this one.
				if (ringleitung.DurchgangsTeilstrecke == ts)
				{
					ts.AuslegungsGründe.ClearIterativeGründe();
					ts.AuslegungsGründe.AddGrund(grund);
				}
				else
				{
					ts.AuslegungsGründe.ClearAll();
					ts.AuslegungsGründe.AddGrundFürReduzierungAuf1Rohr(grund);
				}
				vorgängerTs = ts;
			}
			// The loop above marked the through section as sized; this restores its flag according
			// to whether it can be sized apart from the ring.
			ringleitung.DurchgangsTeilstrecke.IstVorDimensioniert = !ringleitung.IstDurchgangsTeilstreckeUnabhängigVonRingDimensionierbar();
			return hatSichEtwasGeändert;
		}
	}
}
