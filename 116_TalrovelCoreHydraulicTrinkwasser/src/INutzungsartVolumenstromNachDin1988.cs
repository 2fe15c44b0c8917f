/*
 * Contract for the flow results of one Nutzungsart: read-only sum and peak flows, plus a factor.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Bedarfsermittlung;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Model
{
	public interface INutzungsartVolumenstromNachDin1988
	{
		INutzungsart Nutzungsart { get; }
		Volumenstrom SummenVolumenstrom { get; }
		Volumenstrom SpitzenVolumenstrom { get; }
		/// <summary>
		/// This is the only member with a setter, so callers can change the factor after the object
		/// is built.
		/// </summary>
		Verhältnis NutzungsArtenFaktor { get; set; }
	}
}
