/*
 * Contract for one Nutzungseinheit: its consumer data and the summed flow of its largest
 * consumers, all exposed read-only.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Bedarfsermittlung;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Model
{
	public interface INutzungseinheitVolumenstromNachDin1988
	{
		INutzungseinheit Nutzungseinheit { get; }
		IEnumerable<VerbraucherDaten> VerbraucherDaten { get; }
		Volumenstrom SummenVolumenstromDerGrößtenVerbraucher { get; }
	}
}
