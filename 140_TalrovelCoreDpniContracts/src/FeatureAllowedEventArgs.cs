/*
 * IsAllowed starts true and stays settable, so a receiver can clear it to refuse the given
 * feature.
 */
namespace Talrovel.Core.Dpni.Contracts
{
	public class FeatureAllowedEventArgs
	{
		public DpniFeatures Feature { get; }

		public FeatureAllowedEventArgs(DpniFeatures feature)
		{
			Feature = feature;

			IsAllowed = true;
		}

		public bool IsAllowed { get; set; }
	}
}
