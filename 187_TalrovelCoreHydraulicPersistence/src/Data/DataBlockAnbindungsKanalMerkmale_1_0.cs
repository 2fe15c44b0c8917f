/*
 * Defines version 1.0 of the persisted block named AnbindungsKanalMerkmale: one nullable Double
 * and three strings. Each value is kept in the DataBlock base under a literal key and read or
 * written only through GetValue and SetValue.
 */
using System;
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
	[DataBlockDefinition(1, 0, "AnbindungsKanalMerkmale")]
	public class DataBlockAnbindungsKanalMerkmale_1_0 : DataBlock
	{
		public Double? HöheRückstauEbene
		{
			get { return GetValue<Double?>("HöheRückstauEbene"); }
			set { SetValue("HöheRückstauEbene", value); }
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

		/// <summary>
		/// Each accessor's key must also be registered here with the same spelling and type, so
		/// renaming a key means changing it in the getter, the setter and this list.
		/// </summary>
		public DataBlockAnbindungsKanalMerkmale_1_0()
		{
			AddPropertyDefinition("HöheRückstauEbene", typeof(Double?));
			AddPropertyDefinition("FestgelegterDatanormLink", typeof(String));
			AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(String));
			AddPropertyDefinition("FestgelegteBauteilId", typeof(String));
		}
	}
}
