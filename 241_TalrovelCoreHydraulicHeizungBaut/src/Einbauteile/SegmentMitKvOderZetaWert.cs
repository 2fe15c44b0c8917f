/*
 * Computes the pressure loss of a two-port segment from either a zeta value or a Kv value taken
 * from an injected source, and zeta wins when both are present. When the loss comes from Kv, the
 * equivalent zeta is stored so that GetZetaWert can report it later. GetZetaWert therefore depends
 * on BerechneDruckverlust having run for the current source values.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Services;
using System;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

[Serializable]
public abstract class SegmentMitKvOderZetaWert : BauteilMitZweiAnschlüssen, IIstBauteilMitAuslegungsAbhängigerBeschreibung
{
	private readonly IDruckverlustDurchKvOderZetaWert _druckverlustDurchKvOderZetaWert;

	/// <summary>
	/// Holds the zeta derived in the last Kv-based calculation. It is null after any zeta-based
	/// calculation or one with neither value set.
	/// </summary>
	private ZetaWert? _zetaWertVonKvWert;

	protected SegmentMitKvOderZetaWert(IDruckverlustDurchKvOderZetaWert druckverlustDurchKvOderZetaWert, AnschlussCollection anschlüsse)
	{
		_druckverlustDurchKvOderZetaWert = druckverlustDurchKvOderZetaWert;
		base.Anschlüsse = anschlüsse;
	}

	public virtual string GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
	{
		return $"{_druckverlustDurchKvOderZetaWert.GetBeschreibung()} ({base.Anschluss1.Medium})";
	}

	public DruckVerlust BerechneDruckverlust(IFluid fluid, Volumenstrom auslegungsVolumenstrom, Temperatur temperatur, Durchmesser innenDurchMesser, Fließrichtung teilstreckenFließrichtung)
	{
		// Cleared first so that a zeta from an earlier Kv calculation is not reported once the
		// source has switched to zeta or to nothing.
		_zetaWertVonKvWert = null;
		if (_druckverlustDurchKvOderZetaWert.ZetaWert.HasValue)
		{
			// A zeta of exactly zero returns at once, without reading density or velocity, and any
			// Kv is ignored. For example, zeta 0 with Kv 2.5 gives zero loss.
			if (_druckverlustDurchKvOderZetaWert.ZetaWert == ZetaWert.Zero)
			{
				return DruckVerlust.Zero;
			}
			Dichte dichte = fluid.GetDichte(temperatur);
			StrömungsGeschwindigkeit strömungsGeschwindigkeit = auslegungsVolumenstrom.GetStrömungsGeschwindigkeit(innenDurchMesser.Querschnitt);
			return HydraulicCalculator.BerechneDruckverlust(_druckverlustDurchKvOderZetaWert.ZetaWert.Value, strömungsGeschwindigkeit, dichte);
		}
		if (_druckverlustDurchKvOderZetaWert.KvWert.HasValue)
		{
			// A Kv of zero or less is rejected with an exception whose message shows the value in
			// m³/h.
			if (_druckverlustDurchKvOderZetaWert.KvWert <= KvWert.Zero)
			{
				throw new InvalidBauteilExceptionWithoutDeleteQuickFix(this.HauptBauteil, Talrovel.Messages.Services.DitaTextFactory.HZ_UngueltigerKvWert(_druckverlustDurchKvOderZetaWert.KvWert.Value.GetGlobalDisplayStringInM3H()));
			}
			DruckVerlust result = HydraulicCalculator.BerechneDruckverlust(_druckverlustDurchKvOderZetaWert.KvWert.Value, auslegungsVolumenstrom);
			_zetaWertVonKvWert = HydraulicCalculator.BerechneZetaWert(_druckverlustDurchKvOderZetaWert.KvWert.Value, innenDurchMesser);
			return result;
		}
		return DruckVerlust.Zero;
	}

	public ZetaWert GetZetaWert(Fließrichtung teilstreckenFließrichtung)
	{
		return _druckverlustDurchKvOderZetaWert.ZetaWert ?? _zetaWertVonKvWert ?? ZetaWert.Zero;
	}
}
