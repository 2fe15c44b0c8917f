/*
 * Holds one section's chosen pipe, liner pipe and sizing reasons, none of which can be reassigned
 * after construction.
 */
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus
{
	public class TeilstreckenDimensionierungsDaten
	{
		public IRohr Rohr { get; }
		public IRohr InlinerRohr { get; }
		public AuslegungsGründe AuslegungsGründe { get; } = new AuslegungsGründe();

		public TeilstreckenDimensionierungsDaten(IRohr rohr, IRohr inlinerRohr, AuslegungsGründe auslegungsGründe)
		{
			this.Rohr = rohr;
			this.InlinerRohr = inlinerRohr;
			// The field initializer runs before this body, so the instance's own AuslegungsGründe
			// already exists, and CopyTo writes into it; the passed-in object itself is never
			// stored.
			auslegungsGründe.CopyTo(AuslegungsGründe);
		}
	}
}
