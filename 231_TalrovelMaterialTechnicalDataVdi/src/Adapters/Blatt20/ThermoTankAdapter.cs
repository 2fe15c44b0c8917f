/*
 * Presents a thermo tank through the water-heater, connection and content interfaces by pairing
 * the sheet 20 base data with the ThermoTankDaten record whose article number matches the Datanorm
 * link. That record is looked up on first use and cached, and nearly all dimension and
 * flow-velocity properties read straight from it. The pressure, content and connection members
 * derive their results from those values.
 */
using System.Collections.Generic;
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
using Talrovel.Material.TechnicalData.Vdi3805Provider.Anschlüsse;
using Talrovel.VDI3805.Blatt20.Records;
using Talrovel.VDIErweiterungen.Model.Blatt20;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt20;

public class ThermoTankAdapter : PwErwärmerBase, IThermoTank, IProduktMitAnschlüssen, IProdukt, IProduktMitMaximalerBetriebsTemperatur, IProduktMitMaximalemBetriebsDruck, IProduktMitInhalt
{
	/// <summary>
	/// Cache for the matched record; it stays null after a failed lookup, so later accesses retry.
	/// </summary>
	private ThermoTankDaten _thermoTankDaten;

	public ThermoTankDaten ThermoTankDaten => _thermoTankDaten ?? (_thermoTankDaten = GetThermoTankDaten(DatanormLink));

	public KvWert[] KvWerte
	{
		get
		{
			// Only this one Kv list is required, and it must be non-empty; no second list is
			// paired with it.
			if (ThermoTankDaten.KvWerte == null || ThermoTankDaten.KvWerte.Count == 0)
			{
				throw new MissingDataException("Extension-data", "KvWerte");
			}
			return ThermoTankDaten.KvWerte.ToArray();
		}
	}

	public int DruckStufe => ThermoTankDaten.DruckStufe;

	public Volumen TankVolumen => ThermoTankDaten.TankVolumen;

	public Volumen TankbodenVolumen => ThermoTankDaten.TankbodenVolumen;

	public Durchmesser Durchmesser => ThermoTankDaten.Durchmesser;

	public Länge ZylinderHöhe => ThermoTankDaten.ZylinderHöhe;

	public Länge KippMass => ThermoTankDaten.KippMass;

	public Länge BauhöheH => ThermoTankDaten.BauhöheH;

	public Länge BauhöheH1 => ThermoTankDaten.BauhöheH1;

	public Länge BauhöheH2 => ThermoTankDaten.BauhöheH2;

	public Länge BauhöheH3 => ThermoTankDaten.BauhöheH3;

	public Länge BauhöheH4 => ThermoTankDaten.BauhöheH4;

	public Länge AbstandUntersterAnschlussZuUntererSchweissnaht => ThermoTankDaten.AbstandUntersterAnschlussZuUntererSchweissnaht;

	public Länge AnschlussDurchmesserInnen => ThermoTankDaten.AnschlussDurchmesserInnen;

	public StrömungsGeschwindigkeit MaximaleStrömungsGeschwindigkeitNachladung => ThermoTankDaten.MaximaleStrömungsGeschwindigkeitNachladung;

	public StrömungsGeschwindigkeit MaximaleStrömungsGeschwindigkeitZirkulation => ThermoTankDaten.MaximaleStrömungsGeschwindigkeitZirkulation;

	public StrömungsGeschwindigkeit MaximaleStrömungsGeschwindigkeitZapfung => ThermoTankDaten.MaximaleStrömungsGeschwindigkeitZapfung;

	public ThermoTankAdapter(DatanormLink datanormLink, Kenngrößen kenngrößen, Blatt20ErweiterungsDaten vorlaufDaten)
		: base(datanormLink, kenngrößen, vorlaufDaten)
	{
	}

	protected ThermoTankDaten GetThermoTankDaten(DatanormLink datanormLink)
	{
		// Two records with the same article number make SingleOrDefault throw; no match throws
		// MissingDataException.
		ThermoTankDaten thermoTankDaten = VorlaufDaten.ThermoTankDaten.SingleOrDefault((ThermoTankDaten a) => datanormLink.ArtikelId == a.ArtikelNummer);
		if (thermoTankDaten == null)
		{
			throw new MissingDataException(Beschreibung, "ThermoTankDaten");
		}
		return thermoTankDaten;
	}

	public INennweitenUnabhängigerDruckverlust GetDruckverlustBerechnung(KvWert kvWert)
	{
		return new KonstanterKvWertDruckverlustBerechnungsService(kvWert);
	}

	public Temperatur? TryGetMaximaleBetriebsTemperatur(Medium medium)
	{
		// Always null, whatever the medium.
		return null;
	}

	public Druck? TryGetMaximalerBetriebsDruck(Medium medium)
	{
		// The pressure stage is read as bar for every medium; for example, DruckStufe 10 gives 10
		// bar.
		return Druck.FromBar(DruckStufe);
	}

	/// <summary>
	/// Wraps each connection from GetAnschlüsse in a
	/// TrinkwasserErwärmerGeometrieAnschlussDatenAdapter; the query runs lazily when the result is
	/// enumerated.
	/// </summary>
	protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
	{
		return from a in GetAnschlüsse()
			select new TrinkwasserErwärmerGeometrieAnschlussDatenAdapter(a);
	}

	/// <summary>
	/// The medium is ignored; the content is the tank volume plus the tank-bottom volume, so 300 l
	/// and 20 l give 320 l.
	/// </summary>
	public Volumen GetInhalt(Medium? medium = default(Medium?))
	{
		return TankVolumen + TankbodenVolumen;
	}
}
