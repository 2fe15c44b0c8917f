/*
 * Represents a heating branch regulating valve whose Kv range, maximum differential pressure and
 * nominal size are read from the assigned product. It inherits SetRegelDifferenz, which clears the
 * regulation difference, so the product's Kv curve is queried with null. Assigning a product
 * copies its two connection geometries onto the ports, and an optional partner shut-off valve can
 * be attached.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using System;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

[Serializable]
[BauteilRegistration]
[ComponentKind(componentTrade.Heating, componentKind.Strandlockvalve)]
public class Strangregulierventil : StatischesHeizungsRegulierVentil, IBauteilMitZuDimensionierendemProdukt, IBauteilMitProdukt, IMaterialListenBauteil, IRohrnetzBauteil, IBauteilMitDatanormLink, ITeilstreckenStartendesBauteil, IHeizungsStrangRegulierVentil, IEinfachesHeizungsStrangRegulierVentil, INennweitenUnabhängigerDruckverlust, IBerechneDruckverlustAble, IAufKvWertEinstellbaresHeizungsVentil
{
	public Talrovel.Common.Domaintypes.DatanormLink DatanormLink { get => AusgelegterArtikel; set => AusgelegterArtikel = value; }
	/// <summary>
	/// The cast requires an IAufKvWertEinstellbaresVentil product and throws for any other. With no
	/// product the result is null.
	/// </summary>
	public IAufKvWertEinstellbaresVentil Produkt => (IAufKvWertEinstellbaresVentil)base.Produkt;

	public override VentilEinstellung VentilEinstellung => this.TryGetVentilEinstellung();

	public override KvWert KvMin => Produkt?.GetKvWertKennlinie(base.RegelDifferenz).MinimalerYWert ?? KvWert.Zero;

	public override KvWert KvMax => Produkt?.GetKvWertKennlinie(base.RegelDifferenz).MaximalerYWert ?? KvWert.Zero;

	/// <summary>
	/// With no product the result is DruckVerlust.Zero, not null.
	/// </summary>
	public override DruckVerlust? MaximalerDifferenzDruck => Produkt?.GetMaximalerDruckVerlust(base.RegelDifferenz) ?? DruckVerlust.Zero;

	/// <summary>
	/// A product that does not implement IArmaturMitNennweite makes this cast throw. With no
	/// product the result is null.
	/// </summary>
	public override int? Nennweite => ((IArmaturMitNennweite)this.Produkt)?.Nennweite;

	public override string[] TypNamen => new string[1] { Properties.Resources.BauteilTyp_Strangregulierventil };

	public override void SetProdukt(IProdukt? produkt)
	{
		// Must run before the geometry copies so that Produkt already returns the new product.
		base.SetProdukt(produkt);
		base.Anschluss1.GeometrieDaten = ((Talrovel.Material.TechnicalData.RohreFormstücke.IBauteilMitZweiAnschlüssen)Produkt)?.Anschluss1;
		base.Anschluss2.GeometrieDaten = ((Talrovel.Material.TechnicalData.RohreFormstücke.IBauteilMitZweiAnschlüssen)Produkt)?.Anschluss2;
	}

	public AbsperrVentilTeilstreckentrennend? PartnerSymbol { get; set; }

	/// <summary>
	/// Interface view of the untyped Merkmale, for callers that only know IRohrnetzBauteil.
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
