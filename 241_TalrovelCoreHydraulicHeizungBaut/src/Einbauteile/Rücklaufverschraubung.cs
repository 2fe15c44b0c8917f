/*
 * Represents a heating lockshield valve: a two-port regulating valve that reads its Kv range,
 * maximum differential pressure, nominal size and connection geometry from the assigned product.
 * SetProdukt copies the product's two connection geometries onto the ports, and the inlet/outlet
 * automation hands that product to a shared extension. SetRegelDifferenz is inherited, so it
 * clears the regulation difference to null and the product's Kv curve is then queried with null.
 */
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
using Talrovel.Messages.Services;
using System;
using System.ComponentModel;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

[Serializable]
[BauteilRegistration]
[ComponentKind(componentTrade.Heating, componentKind.Lockshieldvalve)]
public class Rücklaufverschraubung : StatischesHeizungsRegulierVentil, IBauteilMitZuDimensionierendemProdukt, IBauteilMitProdukt, IMaterialListenBauteil, IRohrnetzBauteil, IBauteilMitDatanormLink, IAufKvWertEinstellbaresHeizungsVentil, IEinAusgangsAutomatik
{
	public Talrovel.Common.Domaintypes.DatanormLink DatanormLink { get => AusgelegterArtikel; set => AusgelegterArtikel = value; }
	public override string[] TypNamen => new string[1] { Properties.Resources.BauteilTyp_Rücklaufverschraubung };

	/// <summary>
	/// The assigned product must implement IAufKvWertEinstellbaresVentil, or this cast throws. With
	/// no product the result is null.
	/// </summary>
	public IAufKvWertEinstellbaresVentil Produkt => (IAufKvWertEinstellbaresVentil)base.Produkt;

	[ReadOnly(true)]
	public RücklaufverschraubungMerkmale Merkmale
	{
		get
		{
			return (RücklaufverschraubungMerkmale)base.Merkmale;
		}
		set
		{
			base.Merkmale = value;
		}
	}

	public override VentilEinstellung VentilEinstellung => this.TryGetVentilEinstellung();

	/// <summary>
	/// With no product the null-conditional chain ends in null, so both range bounds fall back to
	/// KvWert.Zero.
	/// </summary>
	public override KvWert KvMin => Produkt?.GetKvWertKennlinie(base.RegelDifferenz).MinimalerYWert ?? KvWert.Zero;

	public override KvWert KvMax => Produkt?.GetKvWertKennlinie(base.RegelDifferenz).MaximalerYWert ?? KvWert.Zero;

	public override DruckVerlust? MaximalerDifferenzDruck => Produkt?.GetMaximalerDruckVerlust(base.RegelDifferenz) ?? DruckVerlust.Zero;

	public override int? Nennweite => ((IArmaturMitNennweite)this.Produkt)?.Nennweite;

	public Rücklaufverschraubung()
	{
		// The typed Merkmale is created here so that the cast in the Merkmale getter succeeds.
		base.Merkmale = new RücklaufverschraubungMerkmale();
	}

	public override void SetProdukt(IProdukt? produkt)
	{
		// The base call must come first so that Produkt already returns the new product. A null
		// product sets both port geometries to null.
		base.SetProdukt(produkt);
		base.Anschluss1.GeometrieDaten = ((Talrovel.Material.TechnicalData.RohreFormstücke.IBauteilMitZweiAnschlüssen)Produkt)?.Anschluss1;
		base.Anschluss2.GeometrieDaten = ((Talrovel.Material.TechnicalData.RohreFormstücke.IBauteilMitZweiAnschlüssen)Produkt)?.Anschluss2;
	}

	public void SetzeGeometrieDatenFürEinUndAusgang(Teilstrecke teilstrecke)
	{
		EinAusgangsAutomatikExtensions.SetzeGeometrieDatenFürEinUndAusgang(this, Produkt, teilstrecke);
	}

	/// <summary>
	/// The interface view accepts any BauteilMerkmale. Assigning another subtype here makes the
	/// typed Merkmale getter throw.
	/// </summary>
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
