/*
 * Holds one serializable labeling setting, with associative labeling enabled by default.
 */
using System.Runtime.Serialization;

namespace Talrovel.Core.Beschriftung.Panel.Configuration
{
	[DataContract]
	public class LabelingConfiguration
	{
		[DataMember]
		public bool AssociativeLabelingEnabled { get; set; } = true;
	}
}
