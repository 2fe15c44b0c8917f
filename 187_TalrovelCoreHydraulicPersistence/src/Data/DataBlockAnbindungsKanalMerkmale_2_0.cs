/*
 * Defines version 2.0 of the AnbindungsKanalMerkmale block, using the same keyed layout as 1.0
 * plus one more nullable Double, RohrSohle.
 */
using System;
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
	/// <summary>
	/// Both version classes use the block name AnbindungsKanalMerkmale, so the major and minor
	/// numbers in this attribute are the only thing that tells them apart.
	/// </summary>
	[DataBlockDefinition(2, 0, "AnbindungsKanalMerkmale")]
	public class DataBlockAnbindungsKanalMerkmale_2_0 : DataBlock
	{
		public Double? HöheRückstauEbene
		{
			get { return GetValue<Double?>("HöheRückstauEbene"); }
			set { SetValue("HöheRückstauEbene", value); }
		}

		public Double? RohrSohle
		{
			get { return GetValue<Double?>("RohrSohle"); }
			set { SetValue("RohrSohle", value); }
		}

		public String FestgelegterDatanormLink
		{
			get { return GetValue<String>("FestgelegterDatanormLink"); }
			set { SetValue("FestgelegterDatanormLink", value); }
		}

		public String FestgelegteProduktfolgeId
		{
			get { return GetValue<String>("FestgelegteProduktfolgeId"); }
			set { SetValue("FestgelegteProduktfolgeId", value); }
		}

		public String FestgelegteBauteilId
		{
			get { return GetValue<String>("FestgelegteBauteilId"); }
			set { SetValue("FestgelegteBauteilId", value); }
		}

		public DataBlockAnbindungsKanalMerkmale_2_0()
		{
			AddPropertyDefinition("HöheRückstauEbene", typeof(Double?));
			// RohrSohle is the only definition not present in version 1.0; the other four keys and
			// types are unchanged.
			AddPropertyDefinition("RohrSohle", typeof(Double?));
			AddPropertyDefinition("FestgelegterDatanormLink", typeof(String));
			AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(String));
			AddPropertyDefinition("FestgelegteBauteilId", typeof(String));
		}
	}
}
