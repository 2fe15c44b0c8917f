/*
 * Base class for static heating regulating valves. It holds actual and target Kv, valve-authority
 * values and a regulation difference, and computes pressure loss from the actual Kv. Subclasses
 * supply the valve setting, Kv range, maximum differential pressure and nominal size.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using System;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

[Serializable]
public abstract class StatischesHeizungsRegulierVentil : BauteilMitZweiAnschlüssen<BauteilMerkmale>, INennweitenUnabhängigerDruckverlust, IBerechneDruckverlustAble, IBauteilMitRegelDifferenz
{
	public virtual KvWert? KvIstWert { get; set; }

	public KvWert? KvSollWert { get; set; }

	public DruckVerlust? VentilautoritätsGesamtDruckVerlustSoll { get; set; }

	public Verhältnis? Ventilautorität { get; set; }

	public DruckVerlust? VentilautoritätsGesamtDruckVerlustIst { get; set; }

	public abstract VentilEinstellung VentilEinstellung { get; }

	public abstract KvWert KvMin { get; }

	public abstract KvWert KvMax { get; }

	public abstract DruckVerlust? MaximalerDifferenzDruck { get; }

	public abstract int? Nennweite { get; }

	public virtual DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
	{
		// Without an actual Kv the loss is zero. The loss depends only on KvIstWert and the flow,
		// not on regelDifferenz.
		if (!KvIstWert.HasValue)
		{
			return DruckVerlust.Zero;
		}
		return HydraulicCalculator.BerechneDruckverlust(KvIstWert.Value, auslegungsVolumenstrom);
	}

	public double? RegelDifferenz { get; set; }

	public virtual void SetRegelDifferenz(double defaultRegelDifferenz)
	{
		// The default ignores its argument and clears RegelDifferenz. Subclasses that use a
		// regulation difference override this method.
		RegelDifferenz = null;
	}
}
