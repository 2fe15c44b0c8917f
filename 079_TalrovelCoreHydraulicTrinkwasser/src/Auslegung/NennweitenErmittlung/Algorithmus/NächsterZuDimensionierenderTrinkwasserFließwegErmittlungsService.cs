/*
 * Picks the flow path that the iterative nominal-size loop must size next, or returns null to end
 * the loop. The helper first lets the PWH-to-PWH_C rule correct sizes, then scans draw-off paths
 * ahead of circulation return paths for one that lacks pressure, and keeps per-path reserved
 * pressure losses in the shared IterativeDimensionierungsDaten. When no path is found, the current
 * state is stored as the last successful one; when a later pick cannot improve on it, that state
 * is restored once, and a second restore that still yields a path throws. Each returned
 * reservation set is added to a history so that a repeat stops the loop; on null, final
 * dimensionability flags and reasons are written.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Exceptions;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Logger;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus;

internal class NächsterZuDimensionierenderTrinkwasserFließwegErmittlungsService : INächsterZuDimensionierenderFließwegErmittlungsService
{
	private readonly IAuslegungsLoggerFactory _auslegungsLoggerFactory;

	private readonly PwhAufPwhcÜbergangÜberprüfungsRegel _pwhAufPwhcÜbergangÜberprüfungsRegel;

	/// <summary>
	/// Evaluated on every access rather than cached, so it always uses the logger the factory
	/// currently returns.
	/// </summary>
	private BackTrackLoggingBase Logger => _auslegungsLoggerFactory.GetCurrentLogger();

	public NächsterZuDimensionierenderTrinkwasserFließwegErmittlungsService(IAuslegungsLoggerFactory auslegungsLoggerFactory, PwhAufPwhcÜbergangÜberprüfungsRegel pwhAufPwhcÜbergangÜberprüfungsRegel)
	{
		_auslegungsLoggerFactory = auslegungsLoggerFactory;
		_pwhAufPwhcÜbergangÜberprüfungsRegel = pwhAufPwhcÜbergangÜberprüfungsRegel;
	}

	public IFluidFließweg BestimmeNächstenFließweg(IterativeDimensionierungsDaten iterativeDimensionierungsDaten, IDictionary<IFluidFließweg, DruckVerlust> druckverlusteVonNachträglichAusgelegtenBauteilen, IDictionary<Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke, Talrovel.Material.TechnicalData.RohreFormstücke.IRohr[]> verfügbareTeilstreckenRohre, Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable.IImmutableOptions immutableOptions)
	{
		IFluidFließweg result = BestimmeNächstenFließwegHelper(iterativeDimensionierungsDaten, druckverlusteVonNachträglichAusgelegtenBauteilen, verfügbareTeilstreckenRohre, immutableOptions);
		Logger.LoggeReservierteDrücke(iterativeDimensionierungsDaten.ReservierteDruckverluste, druckverlusteVonNachträglichAusgelegtenBauteilen);
		if (result != null)
		{
			// The history gets a copy because ReservierteDruckverluste keeps changing in later
			// calls; storing the live dictionary would make every history entry equal to the
			// current state.
			Dictionary<IFluidFließweg, DruckVerlust> reservierungsKopie = new Dictionary<IFluidFließweg, DruckVerlust>();
			iterativeDimensionierungsDaten.ReservierteDruckverluste.CopyTo(reservierungsKopie);
			iterativeDimensionierungsDaten.BisherigeReservierungen.Add(reservierungsKopie);
			Logger.WriteLine("Nächster zu dimensionierender Fließweg: {0}", result);
		}
		else
		{
			// A null result ends the sizing, so flags and reasons for all paths are finalised
			// here.
			IFluidFließweg[] fließwege = Enumerable.ToArray(Enumerable.Cast<IFluidFließweg>(iterativeDimensionierungsDaten.Druckstufe.Fließwege));
			OnFinishDimensionierung(fließwege);
		}
		return result;
	}

	private IFluidFließweg BestimmeNächstenFließwegHelper(IterativeDimensionierungsDaten iterativeDimensionierungsDaten, IDictionary<IFluidFließweg, DruckVerlust> druckverlusteVonNachträglichAusgelegtenBauteilen, IDictionary<Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke, Talrovel.Material.TechnicalData.RohreFormstücke.IRohr[]> verfügbareTeilstreckenRohre, Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable.IImmutableOptions immutableOptions)
	{
		List<IFluidFließweg> fließwege = Enumerable.ToList(Enumerable.Cast<IFluidFließweg>(iterativeDimensionierungsDaten.Druckstufe.Fließwege));
		IPwcPwhEntnahmeFließweg[] entnahmeFließwege = Enumerable.ToArray(Enumerable.OfType<IPwcPwhEntnahmeFließweg>(fließwege));
		IEnumerable<ITrinkwasserZirkulationsKreis> zirkulationsKreise = Enumerable.SelectMany(iterativeDimensionierungsDaten.Druckstufe.ZirkulationsAnlagen, delegate(ITrinkwasserZirkulationsAnlage za)
		{
			return za.ZirkulationsKreise;
		});
		// A correction at the PWH to PWH_C transition changes sizes upstream, so sizing restarts
		// at the first draw-off path; First throws if the pressure stage has no such path.
		if (_pwhAufPwhcÜbergangÜberprüfungsRegel.KorrigiereNennweitenVergrößerungen(zirkulationsKreise, verfügbareTeilstreckenRohre, immutableOptions))
		{
			Logger.WriteLine("Dimensionierungs-Wiederholung wegen Nennweitenkorrektur am Übergang von PWH zu PWH_C");
			return Enumerable.First<IPwcPwhEntnahmeFließweg>(entnahmeFließwege);
		}
		IFluidFließweg[] rücklaufFließwege = Enumerable.ToArray(Enumerable.Cast<IFluidFließweg>(Enumerable.OfType<ITrinkwasserZirkulationsRücklaufFließweg>(fließwege)));
		// Return paths are checked only when no draw-off path needs sizing.
		IFluidFließweg nächsterFließweg = TryGetNächstenZuDimensionierendenFließweg(entnahmeFließwege) ?? TryGetNächstenZuDimensionierendenFließweg(rücklaufFließwege);
		if (iterativeDimensionierungsDaten.LetzteErfolgreicheDimensionierung != null)
		{
			if (nächsterFließweg != null)
			{
				// A restore just happened and still a path needs sizing, so the restored state did
				// not reproduce the stored result and the loop is aborted.
				if (iterativeDimensionierungsDaten.IsRestoreLetzteErfolgreicheDimensionierung)
				{
					throw new InvalidUserOperationException($"Die Auslegung muss wegen eines unerwarteten Problems abgebrochen werden: die letzte, erfolgreiche Dimensionierung konnte nicht wiederhergestellt werden. Fließweg: {nächsterFließweg}", false);
				}
				if (!IstWeitereOptimierungMöglich(iterativeDimensionierungsDaten, fließwege, nächsterFließweg, druckverlusteVonNachträglichAusgelegtenBauteilen))
				{
					Logger.WriteLine("Restore der letzten akzeptierten Dimensionierung");
					RestoreLetzteErfolgreicheDimensionierung(iterativeDimensionierungsDaten);
					// After the restore, the last flow path is returned once so the loop runs
					// again on the restored sizes; the flag set next makes a further failing pick
					// throw.
					nächsterFließweg = iterativeDimensionierungsDaten.Druckstufe.Fließwege.Last();
					iterativeDimensionierungsDaten.IsRestoreLetzteErfolgreicheDimensionierung = true;
					return nächsterFließweg;
				}
			}
			else if (Enumerable.SequenceEqual<KeyValuePair<IFluidFließweg, DruckVerlust>>(iterativeDimensionierungsDaten.ReservierteDruckverluste, iterativeDimensionierungsDaten.LetzteErfolgreicheDimensionierung.ReservierteDruckVerluste))
			{
				Logger.WriteLine("Dimensionierung wird nach Restore beendet");
				return null;
			}
		}
		if (nächsterFließweg != null)
		{
			// The indexer throws if the chosen path has no entry in the loss map.
			DruckVerlust druckVerlust = druckverlusteVonNachträglichAusgelegtenBauteilen[nächsterFließweg];
			iterativeDimensionierungsDaten.ReservierteDruckverluste[nächsterFließweg] = druckVerlust;
		}
		else
		{
			// Nothing lacks pressure, so this state becomes the fallback that a later restore
			// returns to.
			StoreLetzteErfolgreicheDimensionierung(iterativeDimensionierungsDaten);
		}
		// Both groups are updated, draw-off first; if no path was picked yet, a path whose
		// reserved loss would shrink is picked here.
		UpdateReservierteDruckverluste(entnahmeFließwege, iterativeDimensionierungsDaten, druckverlusteVonNachträglichAusgelegtenBauteilen, ref nächsterFließweg);
		UpdateReservierteDruckverluste(rücklaufFließwege, iterativeDimensionierungsDaten, druckverlusteVonNachträglichAusgelegtenBauteilen, ref nächsterFließweg);
		// A reservation set already in the history would make the loop cycle, so the pick is
		// dropped and sizing ends.
		if (nächsterFließweg != null && iterativeDimensionierungsDaten.ReservierteDruckverluste.IsContained(iterativeDimensionierungsDaten.BisherigeReservierungen))
		{
			Logger.WriteLine("Reservierungswiederholung - deshalb Abbruch der Dimensionierung. Eigentlich nächster zu dimensionierender Fließweg: {0}", nächsterFließweg);
			nächsterFließweg = null;
		}
		if (nächsterFließweg == null)
		{
			Logger.WriteLine("Ende der Nennweiten-Ermittlung");
		}
		return nächsterFließweg;
	}

	/// <summary>
	/// Compares the new pick with the previous one by list position: an earlier path gives false, a
	/// later one true. For the same path it gives true without a reservation, and false when the
	/// current loss is at most the reserved one. Example: reserved 50 hPa and now 50 hPa gives
	/// false; 55 hPa gives true.
	/// </summary>
	internal bool IstWeitereOptimierungMöglich(IterativeDimensionierungsDaten iterativeDimensionierungsDaten, IList<IFluidFließweg> fließwegListe, IFluidFließweg nächsterZuDimensionierenderFließweg, IDictionary<IFluidFließweg, DruckVerlust> druckverlusteVonNachträglichAusgelegtenBauteilen)
	{
		int neuerIndex = fließwegListe.IndexOf(nächsterZuDimensionierenderFließweg);
		int bisherigerIndex = fließwegListe.IndexOf(iterativeDimensionierungsDaten.NächsterZuDimensionierenderFließweg);
		if (neuerIndex < bisherigerIndex)
		{
			return false;
		}
		if (neuerIndex > bisherigerIndex)
		{
			return true;
		}
		if (!iterativeDimensionierungsDaten.ReservierteDruckverluste.TryGetValue(nächsterZuDimensionierenderFließweg, out var reservierterDruckverlust))
		{
			return true;
		}
		if (druckverlusteVonNachträglichAusgelegtenBauteilen[nächsterZuDimensionierenderFließweg] <= reservierterDruckverlust)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Takes a snapshot of the path array, the reservations and, for each distinct section, its
	/// pipe, inliner pipe and sizing reasons; sections shared by several paths appear once.
	/// </summary>
	private void StoreLetzteErfolgreicheDimensionierung(IterativeDimensionierungsDaten iterativeDimensionierungsDaten)
	{
		if (iterativeDimensionierungsDaten.LetzteErfolgreicheDimensionierung == null)
		{
			iterativeDimensionierungsDaten.LetzteErfolgreicheDimensionierung = new ErfolgreicheDimensionierungDaten();
		}
		iterativeDimensionierungsDaten.LetzteErfolgreicheDimensionierung.Fließwege = Enumerable.ToArray(Enumerable.Cast<IFluidFließweg>(iterativeDimensionierungsDaten.Druckstufe.Fließwege));
		ErfolgreicheDimensionierungDaten letzteErfolgreicheDimensionierung = iterativeDimensionierungsDaten.LetzteErfolgreicheDimensionierung;
		iterativeDimensionierungsDaten.ReservierteDruckverluste.CopyTo(letzteErfolgreicheDimensionierung.ReservierteDruckVerluste);
		FluidTeilstrecke[] teilstrecken = Enumerable.ToArray(Enumerable.Distinct<FluidTeilstrecke>(Enumerable.SelectMany(iterativeDimensionierungsDaten.LetzteErfolgreicheDimensionierung.Fließwege, (IFluidFließweg fw) => fw.Teilstrecken)));
		letzteErfolgreicheDimensionierung.TeilstreckenDaten = Enumerable.ToDictionary(teilstrecken, (FluidTeilstrecke teilstrecke) => teilstrecke, (FluidTeilstrecke teilstrecke) => new TeilstreckenDimensionierungsDaten(teilstrecke.Rohr, teilstrecke.InlinerRohr, teilstrecke.AuslegungsGründe));
	}

	/// <summary>
	/// Puts the stored paths back into the pressure stage and copies the stored reservations over
	/// the current ones. Each section then gets its stored pipe, inliner pipe and reasons. The
	/// dictionary indexer throws for a section that was not in the snapshot.
	/// </summary>
	private void RestoreLetzteErfolgreicheDimensionierung(IterativeDimensionierungsDaten iterativeDimensionierungsDaten)
	{
		iterativeDimensionierungsDaten.Druckstufe.ErsetzeFließwege(Enumerable.ToArray(iterativeDimensionierungsDaten.Druckstufe.Fließwege), Enumerable.Cast<ITrinkwasserFließweg>(iterativeDimensionierungsDaten.LetzteErfolgreicheDimensionierung.Fließwege));
		iterativeDimensionierungsDaten.LetzteErfolgreicheDimensionierung.ReservierteDruckVerluste.CopyTo(iterativeDimensionierungsDaten.ReservierteDruckverluste);
		TrinkwasserTeilstrecke[] teilstrecken = Enumerable.ToArray(Enumerable.Distinct<TrinkwasserTeilstrecke>(Enumerable.SelectMany(iterativeDimensionierungsDaten.Druckstufe.Fließwege, (ITrinkwasserFließweg fw) => fw.Teilstrecken)));
		IDictionary<FluidTeilstrecke, TeilstreckenDimensionierungsDaten> teilstreckenDaten = iterativeDimensionierungsDaten.LetzteErfolgreicheDimensionierung.TeilstreckenDaten;
		foreach (TrinkwasserTeilstrecke trinkwasserTeilstrecke in teilstrecken)
		{
			TeilstreckenDimensionierungsDaten teilstreckenDimensionierungsDaten = teilstreckenDaten[trinkwasserTeilstrecke];
			trinkwasserTeilstrecke.Rohr = teilstreckenDimensionierungsDaten.Rohr;
			trinkwasserTeilstrecke.InlinerRohr = teilstreckenDimensionierungsDaten.InlinerRohr;
			teilstreckenDaten[trinkwasserTeilstrecke].AuslegungsGründe.CopyTo(trinkwasserTeilstrecke.AuslegungsGründe);
		}
	}

	/// <summary>
	/// Returns the first path that lacks pressure and is still marked dimensionable. A path that
	/// has enough pressure again but is still marked non-dimensionable makes the whole group
	/// restart at its first element. Return paths are exempt from that restart. Returns null when
	/// no case applies.
	/// </summary>
	internal TFließweg TryGetNächstenZuDimensionierendenFließweg<TFließweg>(TFließweg[] fließwege) where TFließweg : class, IFluidFließweg
	{
		foreach (TFließweg fließweg in fließwege)
		{
			Druck überschüssigenDruck = fließweg.GetÜberschüssigenDruck();
			if (überschüssigenDruck < Druck.Zero)
			{
				if (!fließweg.IstNichtDimensionierbar)
				{
					Logger.WriteLine("Fließwege ab {0} neu berechnen, weil Druckverlust zu groß ist. Fehlender Druck: {1:F1} hPa", fließweg, -überschüssigenDruck.InHPa);
					return fließweg;
				}
			}
			else if (fließweg.IstNichtDimensionierbar && !(fließweg is TrinkwasserZirkulationsRücklaufFließweg))
			{
				Logger.WriteLine("Fließwege ab {0} neu berechnen, weil Fließweg {1} nun dimensionierbar ist", Enumerable.First<TFließweg>(fließwege), fließweg);
				return Enumerable.First<TFließweg>(fließwege);
			}
		}
		return default(TFließweg);
	}

	private void OnFinishDimensionierung(IFluidFließweg[] fließwege)
	{
		foreach (IFluidFließweg fließweg in fließwege)
		{
			UpdateIstDimensionierbar(fließweg);
		}
		// Only paths still marked non-dimensionable after the update above are taken. Distinct
		// gives a shared section the reason only once.
		FluidTeilstrecke[] nichtDimensionierbareTeilstrecken = Enumerable.ToArray(Enumerable.Distinct<FluidTeilstrecke>(Enumerable.SelectMany(Enumerable.ToArray(Enumerable.Where(fließwege, (IFluidFließweg fw) => fw.IstNichtDimensionierbar)), (IFluidFließweg fw) => fw.Teilstrecken)));
		foreach (FluidTeilstrecke fluidTeilstrecke in nichtDimensionierbareTeilstrecken)
		{
			// Marks these sections as kept at the largest available size because the pressure is
			// insufficient, with the reason flagged as violated.
			fluidTeilstrecke.AuslegungsGründe.AddGrund(DimensionierungsGrundlagen.Trinkwasser.GrößteVerfügbareNennweiteWeilDruckNichtAusreicht, isViolated: true);
		}
	}

	/// <summary>
	/// Sets the flag from the sign of the excess pressure: negative means non-dimensionable. Only a
	/// path that changes back to dimensionable gets new default reasons.
	/// </summary>
	private void UpdateIstDimensionierbar(IFluidFließweg fließweg)
	{
		if (fließweg.GetÜberschüssigenDruck() < Druck.Zero)
		{
			if (!fließweg.IstNichtDimensionierbar)
			{
				fließweg.IstNichtDimensionierbar = true;
			}
		}
		else if (fließweg.IstNichtDimensionierbar)
		{
			fließweg.IstNichtDimensionierbar = false;
			UpdateAuslegungsgründeWeilNeuDimensionierbar(fließweg);
		}
	}

	private void UpdateAuslegungsgründeWeilNeuDimensionierbar(IFluidFließweg fließweg)
	{
		foreach (FluidTeilstrecke teilstrecke in fließweg.Teilstrecken)
		{
			// Only sections whose reasons render as empty get the default reason, so reasons
			// already set stay untouched.
			if (string.IsNullOrEmpty(teilstrecke.AuslegungsGründe.ToString()))
			{
				teilstrecke.AuslegungsGründe.AddGrund(DimensionierungsGrundlagen.Trinkwasser.VerfügbareDruckdifferenzUndGrößteZulässigeNennweite, isViolated: false);
			}
		}
	}

	/// <summary>
	/// Looks at each path that is already reserved or newly lacks pressure while still
	/// dimensionable. Reservations here only grow: a new entry or a larger loss is stored, while an
	/// equal or smaller loss is left as it is. Example: reserved 50 hPa and now 60 hPa raises it to
	/// 60. Now 40 hPa instead leaves 50, and the path becomes the next pick if none was chosen yet.
	/// </summary>
	private void UpdateReservierteDruckverluste(IEnumerable<IFluidFließweg> fließwege, IterativeDimensionierungsDaten iterativeDimensionierungsDaten, IDictionary<IFluidFließweg, DruckVerlust> druckverlusteVonNachträglichAusgelegtenBauteilen, ref IFluidFließweg nächsterZuDimensionierenderFließweg)
	{
		foreach (IFluidFließweg fließweg in fließwege)
		{
			Druck überschüssigenDruck = fließweg.GetÜberschüssigenDruck();
			bool istReserviert = iterativeDimensionierungsDaten.ReservierteDruckverluste.TryGetValue(fließweg, out var reservierterDruckverlust);
			if (istReserviert || (überschüssigenDruck < Druck.Zero && !fließweg.IstNichtDimensionierbar))
			{
				DruckVerlust druckVerlust = druckverlusteVonNachträglichAusgelegtenBauteilen[fließweg];
				if (istReserviert && nächsterZuDimensionierenderFließweg == null && druckVerlust < reservierterDruckverlust)
				{
					nächsterZuDimensionierenderFließweg = fließweg;
					Logger.WriteLine("* Erster Fließweg, dessen reservierter Druck kleiner werden würde: {0}", nächsterZuDimensionierenderFließweg);
				}
				else if (!istReserviert || druckVerlust > reservierterDruckverlust)
				{
					iterativeDimensionierungsDaten.ReservierteDruckverluste[fließweg] = druckVerlust;
				}
			}
		}
	}
}
