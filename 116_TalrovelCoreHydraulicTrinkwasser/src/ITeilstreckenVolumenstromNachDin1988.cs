/*
 * Contract for the flow result of one Teilstrecke, combining the details and result contracts. It
 * breaks the flow down by Nutzungsart and by Nutzungseinheit, and adds hydrants, consumers outside
 * any unit, continuous consumers, pressure boosting systems and the largest single consumer.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.Hydranten;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Model
{
	public interface ITeilstreckenVolumenstromNachDin1988 : ITeilstreckenVolumenstromDetails, ITeilstreckenErgebnis
	{
		IEnumerable<INutzungsartVolumenstromNachDin1988> VolumenstromProNutzungsart { get; }
		Volumenstrom SpitzenVolumenstromAllerNutzungsarten { get; }

		IEnumerable<INutzungseinheitVolumenstromNachDin1988> VolumenstromProNutzungseinheit { get; }
		/// <summary>
		/// Keying by Hydrant holds each hydrant at most once. The getter returns the mutable
		/// Dictionary itself, so callers can add or remove entries.
		/// </summary>
		Dictionary<Hydrant, Volumenstrom> AngeschlosseneHydranten { get; }
		Volumenstrom SummenVolumenstromAllerNutzungseinheiten { get; }
		Volumenstrom VolumenstromVonVerbrauchernOhneNutzungseinheit { get; }

		Volumenstrom VolumenstromDauerVerbraucherOhneDruckErhöhungsAnlagen { get; }
		Volumenstrom VolumenstromAllerDruckErhöhungsAnlagen { get; }
		IEinzelVerbraucher GrößterVerbraucher { get; }
	}
}
