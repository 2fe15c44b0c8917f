/*
 * Represents a static thermostatic valve whose Kv range, maximum differential pressure and nominal
 * size come from the assigned product, read at the current regulation difference.
 * SetRegelDifferenz resolves that regulation difference from the user value in
 * ThermostatventilMerkmale or from a default given by the caller, and the curve queries depend on
 * it. An optional thermostat head link is kept on its own and exposed as the single accessory. The
 * user-fixed head link and product sequence id are stored in Merkmale.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Microsoft.Practices.Unity;
using System;
using System.ComponentModel;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

[Serializable]
[BauteilRegistration]
[ComponentKind(componentTrade.Heating, componentKind.Thermostaticvalve)]
public class StatischesThermostatventil : StatischesHeizungsRegulierVentil, IAufKvWertEinstellbaresHeizungsVentil, IBauteilMitProdukt, IMaterialListenBauteil, IRohrnetzBauteil, IBauteilMitDatanormLink, IThermostatventil, IBauteilMitZuDimensionierendemProdukt, INennweitenUnabhängigerDruckverlust, IBerechneDruckverlustAble, IHatThermostatKopf, IBauteilMitZubehör, IVentilMitAutorität, IEinAusgangsAutomatik
{
	public Talrovel.Common.Domaintypes.DatanormLink DatanormLink { get => AusgelegterArtikel; set => AusgelegterArtikel = value; }
	private DatanormLink? _thermostatKopf;

	/// <summary>
	/// Unity uses this constructor. Both constructors end in the second one, so Merkmale always
	/// starts as a ThermostatventilMerkmale.
	/// </summary>
	[InjectionConstructor]
	public StatischesThermostatventil()
		: this(null)
	{
	}

	public StatischesThermostatventil(AnschlussCollection anschlussCollection)
	{
		// Set before anything else so that the typed Merkmale getter and the forwarding properties
		// below can cast and dereference it.
		base.Merkmale = new ThermostatventilMerkmale();
		if (anschlussCollection != null)
		{
			base.Anschlüsse = anschlussCollection;
		}
	}

	public virtual IAufKvWertEinstellbaresVentil Produkt => (IAufKvWertEinstellbaresVentil)base.Produkt;

	[ReadOnly(true)]
	public ThermostatventilMerkmale Merkmale
	{
		get
		{
			return (ThermostatventilMerkmale)base.Merkmale;
		}
		set
		{
			base.Merkmale = value;
		}
	}

	public override VentilEinstellung VentilEinstellung => this.TryGetVentilEinstellung();

	/// <summary>
	/// With no product both bounds fall back to KvWert.Zero. With a product, the curve is chosen by
	/// base.RegelDifferenz, so SetRegelDifferenz has to run first.
	/// </summary>
	public override KvWert KvMin => Produkt?.GetKvWertKennlinie(base.RegelDifferenz).MinimalerYWert ?? KvWert.Zero;

	public override KvWert KvMax => Produkt?.GetKvWertKennlinie(base.RegelDifferenz).MaximalerYWert ?? KvWert.Zero;

	public override DruckVerlust? MaximalerDifferenzDruck => Produkt?.GetMaximalerDruckVerlust(base.RegelDifferenz) ?? DruckVerlust.Zero;

	public override int? Nennweite => ((IArmaturMitNennweite)this.Produkt)?.Nennweite;

	public override void SetRegelDifferenz(double defaultRegelDifferenz)
	{
		// A user value overrides the default. User value 1.5 with default 2.0 gives 1.5; no user
		// value with default 2.0 gives 2.0.
		base.RegelDifferenz = Merkmale.RegelDifferenz ?? defaultRegelDifferenz;
	}

	public override string[] TypNamen => new string[1] { Properties.Resources.BauteilTyp_Thermostatventil };

	public override void SetProdukt(IProdukt? produkt)
	{
		// The base call comes first so that Produkt returns the new product. The product must
		// implement the two-connection interface, and a null product clears both port geometries.
		base.SetProdukt(produkt);
		base.Anschluss1.GeometrieDaten = ((Talrovel.Material.TechnicalData.RohreFormstücke.IBauteilMitZweiAnschlüssen)Produkt)?.Anschluss1;
		base.Anschluss2.GeometrieDaten = ((Talrovel.Material.TechnicalData.RohreFormstücke.IBauteilMitZweiAnschlüssen)Produkt)?.Anschluss2;
	}

	public DatanormLink? ThermostatKopf
	{
		get
		{
			return _thermostatKopf;
		}
		set
		{
			_thermostatKopf = value;
		}
	}

	/// <summary>
	/// True only when the user has fixed a regulation difference, which SetRegelDifferenz then
	/// prefers over the default.
	/// </summary>
	public bool HatFestgelegteRegelDifferenz => Merkmale.RegelDifferenz.HasValue;

	public virtual DatanormLink? FestgelegterDatanormLinkThermostatKopf
	{
		get
		{
			return Merkmale.FestgelegterDatanormLinkThermostatKopf;
		}
		set
		{
			Merkmale.FestgelegterDatanormLinkThermostatKopf = value;
		}
	}

	public virtual string? FestgelegteProduktfolgeIdThermostatKopf
	{
		get
		{
			return Merkmale.FestgelegteProduktfolgeIdThermostatKopf;
		}
		set
		{
			Merkmale.FestgelegteProduktfolgeIdThermostatKopf = value;
		}
	}

	public void SetzeGeometrieDatenFürEinUndAusgang(Teilstrecke teilstrecke)
	{
		EinAusgangsAutomatikExtensions.SetzeGeometrieDatenFürEinUndAusgang(this, Produkt, teilstrecke);
	}

	public ZubehörLink[] Zubehör
	{
		get
		{
			// With no head set this returns an empty array. With a head set it returns one
			// accessory link with quantity 1.0.
			if (!(_thermostatKopf != null))
			{
				return Array.Empty<ZubehörLink>();
			}
			return new ZubehörLink[1] { new ZubehörLink(_thermostatKopf, 1.0) };
		}
	}

	BauteilMerkmale IRohrnetzBauteil.Merkmale
	{
		get
		{
			return base.Merkmale;
		}
		set
		{
			base.Merkmale = value;
		}
	}
}
