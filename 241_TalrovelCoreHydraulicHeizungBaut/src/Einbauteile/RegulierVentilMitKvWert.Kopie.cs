/*
 * Models a regulating valve whose pressure loss comes from one optional Kv value. With no Kv value
 * the valve adds no loss. With one, the loss is handed to HydraulicCalculator together with the
 * design volume flow.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Microsoft.Practices.Unity;
using System;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

[Serializable]
public class RegulierVentilMitKvWert : BauteilMitZweiAnschlüssen<BauteilMerkmale>, INennweitenUnabhängigerDruckverlust, IBerechneDruckverlustAble
{
	/// <summary>
	/// The Unity container uses this constructor. Passing null leaves the connections as the base
	/// class initialised them.
	/// </summary>
	[InjectionConstructor]
	public RegulierVentilMitKvWert()
		: this(null)
	{
	}
	public RegulierVentilMitKvWert(AnschlussCollection anschlussCollection)
	{
		if (anschlussCollection != null)
		{
			base.Anschlüsse = anschlussCollection;
		}
	}
	public KvWert? KvIstWert { get; set; }

	public override string[] TypNamen => new string[1] { Properties.Resources.BauteilTyp_Regulierventil };

	public DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
	{
		// An unset Kv gives zero loss rather than an error. The result depends only on KvIstWert
		// and the flow, not on regelDifferenz.
		if (!KvIstWert.HasValue)
		{
			return DruckVerlust.Zero;
		}
		return HydraulicCalculator.BerechneDruckverlust(KvIstWert.Value, auslegungsVolumenstrom);
	}
}
