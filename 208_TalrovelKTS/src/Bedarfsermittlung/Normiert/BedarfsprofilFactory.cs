/*
 * Builds normalized demand profiles of a type the caller chooses from a stored BedarfsProfil and a
 * GebäudeTyp. It copies the names and turns each interval into an Entnahme with time-of-day bounds
 * and a flow in litres per hour. CreateSkaliertesBedarfsprofil also rescales every flow so that
 * the profile's daily volume equals spezifischerBedarf times bezugsgroesseWert, using the daily
 * volume that ErmittleTagesBedarfAusProfil integrates from the intervals.
 */
using System;
using System.Collections.ObjectModel;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.KTS.Model.BedarfsProfile;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.Services.Bedarfsermittlung.Normiert;

namespace Talrovel.KTS.Bedarfsermittlung.Normiert;

public static class BedarfsprofilFactory
{
	public static TNormiertesBedarfsprofil CreateBedarfsprofil<TNormiertesBedarfsprofil>(BedarfsProfil bedarfsprofil,
		GebäudeTyp gebäudeTyp) where TNormiertesBedarfsprofil : NormiertesBedarfsprofil, new()
	{
		var result = new TNormiertesBedarfsprofil();
		result.BezugsgrößeBezeichnung = gebäudeTyp.BezugsgroesseBezeichnung;
		result.Name = bedarfsprofil.Name;
		result.Beschreibung = bedarfsprofil.Beschreibung;
		result.GebäudeTyp = gebäudeTyp.Name;

		// Only a SonderProfil carries its own reference value; for any other profile,
		// BezugsgrößeWert keeps whatever the new instance starts with.
		if (bedarfsprofil is SonderProfil sonderprofil)
			result.BezugsgrößeWert = sonderprofil.BezugsgroesseWert;

		var entnahmen = new ObservableCollection<Entnahme>();

		foreach (var bedarfsintervall in bedarfsprofil.Bedarfsintervalle)
			entnahmen.Add(new Entnahme
			{
				UhrzeitVon = bedarfsintervall.UhrzeitVon.TimeOfDay,
				UhrzeitBis = bedarfsintervall.UhrzeitBis.TimeOfDay,
				Volumenstrom = Volumenstrom.FromLtrProH(bedarfsintervall.Volumenstrom)
			});

		result.Entnahmen = entnahmen;

		return result;
	}

	public static TNormiertesBedarfsprofil CreateSkaliertesBedarfsprofil<TNormiertesBedarfsprofil>(BedarfsProfil bedarfsprofil,
		double bezugsgroesseWert, double spezifischerBedarf,
		GebäudeTyp gebäudeTyp) where TNormiertesBedarfsprofil : NormiertesBedarfsprofil, new()
	{
		var result = new TNormiertesBedarfsprofil();
		result.BezugsgrößeBezeichnung = gebäudeTyp.BezugsgroesseBezeichnung;
		result.BezugsgrößeWert = bezugsgroesseWert;
		result.Name = bedarfsprofil.Name;
		result.Beschreibung = bedarfsprofil.Beschreibung;
		result.GebäudeTyp = gebäudeTyp.Name;
		result.SpezifischerBedarf = spezifischerBedarf;

		var entnahmen = new ObservableCollection<Entnahme>();

		double tagesBedarfAusProfil = ErmittleTagesBedarfAusProfil(bedarfsprofil);

		// Example: spezifischerBedarf 50 and bezugsgroesseWert 4 with a profile daily volume of
		// 100 give a factor of 2, which doubles every flow. A profile whose daily volume is zero
		// yields an infinite or NaN factor.
		double scaleFactor = spezifischerBedarf * bezugsgroesseWert / tagesBedarfAusProfil;

		foreach (var bedarfsintervall in bedarfsprofil.Bedarfsintervalle)
			entnahmen.Add(new Entnahme
			{
				UhrzeitVon = bedarfsintervall.UhrzeitVon.TimeOfDay,
				UhrzeitBis = bedarfsintervall.UhrzeitBis.TimeOfDay,
				Volumenstrom = Volumenstrom.FromLtrProH(scaleFactor * bedarfsintervall.Volumenstrom)
			});

		result.Entnahmen = entnahmen;

		return result;
	}

	/// <summary>
	/// Integrates flow over time: each interval adds its Volumenstrom multiplied by its duration in
	/// hours, so the result is in litres when flows are litres per hour.
	/// </summary>
	private static double ErmittleTagesBedarfAusProfil(BedarfsProfil profil)
	{
		var tagesBedarf = 0.0;

		foreach (var bedarfsintervall in profil.Bedarfsintervalle)
		{
			// An end earlier than the start is read as crossing midnight, so 22:00 to 02:00 counts
			// as 4 hours rather than -20.
			var uhrzeitBis = bedarfsintervall.UhrzeitBis < bedarfsintervall.UhrzeitVon ? bedarfsintervall.UhrzeitBis + TimeSpan.FromDays(1) : bedarfsintervall.UhrzeitBis;
			var dauer = uhrzeitBis - bedarfsintervall.UhrzeitVon;
			tagesBedarf += bedarfsintervall.Volumenstrom * dauer.TotalHours;
		}

		return tagesBedarf;
	}
}
