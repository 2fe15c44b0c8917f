/*
 * Presents a thermo box, found by article number in the sheet 20 extension data, through the
 * water-heater product interfaces. The matching ThermoBoxDaten record is looked up on first use
 * and cached, and most properties read straight from it. The minimum and maximum flow rates come
 * instead from the Durchlauferhitzer subrecord of the base data. The primary and secondary Kv
 * lists are handed out only when both are present and equally long, and the device count depends
 * on that pairing.
 */
using System;
using System.Linq;
using Talrovel.Common;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt44;
using Talrovel.VDI3805.Blatt20.Records;
using Talrovel.VDIErweiterungen.Model.Blatt20;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt20;

public class ThermoBoxAdapter : DurchlaufErhitzerAdapterBase, IThermoBox, IProduktMitAnschlüssen, IProdukt, IProduktMitMaximalerBetriebsTemperatur, IProduktMitMaximalemBetriebsDruck
{
	/// <summary>
	/// Stays null until a lookup succeeds; a failing lookup throws before the assignment, so the
	/// next access searches again.
	/// </summary>
	private ThermoBoxDaten _thermoBoxDaten;

	public ThermoBoxDaten ThermoBoxDaten => _thermoBoxDaten ?? (_thermoBoxDaten = GetDurchlauferhitzer(DatanormLink));

	public KvWert[] KvWertePrimär
	{
		get
		{
			if (ThermoBoxDaten.KvWerte == null || ThermoBoxDaten.KvWerte.Count == 0)
			{
				throw new MissingDataException("Extension-data", "KvWertePrimär");
			}
			int? num = ThermoBoxDaten.KvWerte?.Count;
			int? num2 = ThermoBoxDaten.KvWerteSekundär?.Count;
			// Null-aware count comparison that passes only when both counts exist and are equal.
			// KvWerte is non-null here, so the secondary list must also exist with the same
			// length; for example, 3 primary and 2 secondary values throw.
			if (!(num.GetValueOrDefault() == num2.GetValueOrDefault() && num.HasValue == num2.HasValue))
			{
				throw new MissingDataException("Extension-data", "KvWertePrimär");
			}
			return ThermoBoxDaten.KvWerte.ToArray();
		}
	}

	public KvWert[] KvWerteSekundär
	{
		get
		{
			if (ThermoBoxDaten.KvWerteSekundär == null || ThermoBoxDaten.KvWerteSekundär.Count == 0)
			{
				throw new MissingDataException("Extension-data", "KvWerteSekundär");
			}
			int? num = ThermoBoxDaten.KvWerte?.Count;
			int? num2 = ThermoBoxDaten.KvWerteSekundär?.Count;
			// Same pairing check as for the primary list, seen from the secondary side.
			if (!(num.GetValueOrDefault() == num2.GetValueOrDefault() && num.HasValue == num2.HasValue))
			{
				throw new MissingDataException("Extension-data", "KvWerteSekundär");
			}
			return ThermoBoxDaten.KvWerteSekundär.ToArray();
		}
	}

	/// <summary>
	/// One device per secondary Kv value, so this throws whenever KvWerteSekundär throws.
	/// </summary>
	public int AnzahlGeräte => KvWerteSekundär.Length;

	public Talrovel.Material.TechnicalData.TrinkwasserErwärmer.WärmetauscherAusführung WärmetauscherAusführung
	{
		get
		{
			Talrovel.Material.TechnicalData.TrinkwasserErwärmer.WärmetauscherAusführung result;
			// Maps the extension-data enum to the domain enum member by member; any other value
			// throws a plain Exception.
			switch (ThermoBoxDaten.WärmetauscherAusführung)
			{
			case Talrovel.VDIErweiterungen.Model.Blatt20.WärmetauscherAusführung.Plattenerwärmer:
				result = Talrovel.Material.TechnicalData.TrinkwasserErwärmer.WärmetauscherAusführung.Plattenerwärmer;
				break;
			case Talrovel.VDIErweiterungen.Model.Blatt20.WärmetauscherAusführung.Rohrbündelerwärmer:
				result = Talrovel.Material.TechnicalData.TrinkwasserErwärmer.WärmetauscherAusführung.Rohrbündelerwärmer;
				break;
			default:
				throw new Exception($"Der Wert '{ThermoBoxDaten.WärmetauscherAusführung}' des Typs '{typeof(Talrovel.VDIErweiterungen.Model.Blatt20.WärmetauscherAusführung).Name}' kann nicht konvertiert werden.");
			}
			return result;
		}
	}

	public int Nennweite => ThermoBoxDaten.Nennweite;

	public int Plattenanzahl => ThermoBoxDaten.Plattenanzahl;

	public Länge MinimaleAufstellflächenBreite => ThermoBoxDaten.MinimaleAufstellflächenBreite;

	public Länge MinimaleAufstellflächenTiefe => ThermoBoxDaten.MinimaleAufstellflächenTiefe;

	public Volumenstrom MindestVolumenstrom
	{
		get
		{
			// SingleOrDefault throws InvalidOperationException if there is more than one
			// Durchlauferhitzer subrecord; no subrecord or no value throws MissingDataException.
			Durchlauferhitzer durchlauferhitzer = base.Bauteildaten.SubRecords.OfType<Durchlauferhitzer>().SingleOrDefault();
			if (durchlauferhitzer == null || !durchlauferhitzer.Einschaltzapfmenge.HasValue)
			{
				throw new MissingDataException(base.Bauteildaten.DisplayName, "MindestVolumenstrom");
			}
			// The stored value is read as litres per minute.
			return Volumenstrom.FromLtrProMin(durchlauferhitzer.Einschaltzapfmenge.Value);
		}
	}

	public Volumenstrom MaximalerEntnahmeVolumenstrom
	{
		get
		{
			Durchlauferhitzer durchlauferhitzer = base.Bauteildaten.SubRecords.OfType<Durchlauferhitzer>().SingleOrDefault();
			if (durchlauferhitzer == null || !durchlauferhitzer.MaximaleEntnahmemenge.HasValue)
			{
				throw new MissingDataException(base.Bauteildaten.DisplayName, "MaximalerEntnahmeVolumenstrom");
			}
			return Volumenstrom.FromLtrProMin(durchlauferhitzer.MaximaleEntnahmemenge.Value);
		}
	}

	public Leistung LeistungBei75Grad => ThermoBoxDaten.LeistungBei75GradC;

	public DatanormLink IntegriertePumpe => ThermoBoxDaten.IntegriertePumpe;

	public ThermoBoxAdapter(DatanormLink datanormLink, Kenngrößen kenngrößen, Blatt20ErweiterungsDaten vorlaufDaten)
		: base(datanormLink, kenngrößen, vorlaufDaten)
	{
	}

	protected ThermoBoxDaten GetDurchlauferhitzer(DatanormLink datanormLink)
	{
		// Matches by article ID; two matching records make SingleOrDefault throw, and no match
		// throws MissingDataException.
		ThermoBoxDaten thermoBoxDaten = VorlaufDaten.ThermoBoxDaten.SingleOrDefault((ThermoBoxDaten a) => datanormLink.ArtikelId == a.ArtikelNummer);
		if (thermoBoxDaten == null)
		{
			throw new MissingDataException(Beschreibung, "ThermoBoxDaten");
		}
		return thermoBoxDaten;
	}

	/// <summary>
	/// Each call returns a new calculation service built from the given Kv value.
	/// </summary>
	public INennweitenUnabhängigerDruckverlust GetDruckverlustBerechnung(KvWert kvWert)
	{
		return new KonstanterKvWertDruckverlustBerechnungsService(kvWert);
	}

	/// <summary>
	/// Always null, whatever the medium.
	/// </summary>
	public Temperatur? TryGetMaximaleBetriebsTemperatur(Medium medium)
	{
		return null;
	}

	/// <summary>
	/// Only Heizwasser50 yields a pressure, taken in bar from the Durchlauferhitzer data; other
	/// media, a missing record or a missing value give null.
	/// </summary>
	public Druck? TryGetMaximalerBetriebsDruck(Medium medium)
	{
		return medium switch
		{
			Medium.Heizwasser50 => GetErwärmerTypeDaten<Durchlauferhitzer>()?.ZulässigerBetrierbsüberdruckHeizwasserseite is double bar ? Druck.FromBar(bar) : null, 
			_ => null, 
		};
	}
}
